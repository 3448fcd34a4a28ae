using Android.App;
using Android.OS;

namespace TelbeVan.LoginScreen.V2
{
    /// <summary>
    /// The front-desk screen, started after every boot.
    /// </summary>
    [Activity(Label = "LoginScreen", MainLauncher = true)]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_customer_layout);
        }
    }
}
