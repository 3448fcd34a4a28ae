// Plays the device for the front-desk app: `boot` delivers BOOT_COMPLETED, `ActivityName [customer.json]`
// starts that activity with the file's text as the "customer" extra; then prints the screen shown.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using TelbeVan.LoginScreen.V2;

var context = args[0] == "boot"
    ? Device.Boot()
    : Device.Start(args[0], args.Length > 1 ? File.ReadAllText(args[1]) : null);
var activity = context.StartedActivity ?? throw new InvalidOperationException("No activity was started");
Console.WriteLine(activity.GetType().Name);
Device.Print(activity.ContentView, "  ");

public static class Device
{
    static readonly Assembly App = typeof(BootReceiver).Assembly;

    /// <summary>Delivers BOOT_COMPLETED to each receiver whose [IntentFilter] names it, provided the
    /// manifest asks for RECEIVE_BOOT_COMPLETED.</summary>
    public static Context Boot()
    {
        var context = new Context();
        var intent = new Intent(Intent.ActionBootCompleted);
        XNamespace android = "http://schemas.android.com/apk/res/android";
        var manifest = XDocument.Load(App.GetManifestResourceStream("AndroidManifest.xml"));
        if (!manifest.Root.Elements("uses-permission").Any(p => (string)p.Attribute(android + "name") == Manifest.Permission.ReceiveBootCompleted))
            return context;
        foreach (var type in App.GetTypes().Where(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action))))
            ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(context, intent);
        return context;
    }

    /// <summary>Starts the named activity as the launcher does, in a new task.</summary>
    public static Context Start(string activity, string customerJson)
    {
        var context = new Context();
        var intent = new Intent(context, App.GetType(typeof(BootReceiver).Namespace + "." + activity, true)).AddFlags(ActivityFlags.NewTask);
        if (customerJson != null)
            intent.PutExtra("customer", customerJson);
        context.StartActivity(intent);
        return context;
    }

    /// <summary>Prints each view with its id, text, colour and enabled state, and a ListView's rows.</summary>
    public static void Print(View view, string indent)
    {
        var id = typeof(Resource.Id).GetFields().FirstOrDefault(f => (int)f.GetValue(null) == view.Id)?.Name;
        Console.WriteLine($"{indent}{view.GetType().Name} {id} {(view as TextView)?.Text} {view.BackgroundColor}{(view.Enabled ? "" : " (disabled)")}".TrimEnd());
        var rows = (view as ListView)?.Adapter;
        for (int i = 0; i < (rows?.Count ?? 0); i++)
            Print(rows.GetView(i, null, (ViewGroup)view), indent + "    ");
        foreach (var child in (view as ViewGroup)?.Children ?? new())
            Print(child, indent + "  ");
    }
}
