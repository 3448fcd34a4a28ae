/*
 * Starts MainActivity when the system broadcasts that boot has completed, so the app's main screen
 * opens after the device restarts.
 */
using Android.App;
using Android.Content;

namespace TelbeVan.LoginScreen.V2
{
    [BroadcastReceiver(Name = "fi.dratanor.telbevan.loginscreen.v2.BootReceiver", Enabled = true)]
    [IntentFilter(new string[] { Intent.ActionBootCompleted })]
    public class BootReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            Intent i = new Intent(context, typeof(MainActivity));
            // A broadcast receiver's context is not an activity, so the NewTask flag is needed to
            // start an activity from it.
            i.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(i);
        }
    }
}
