// A stand-in for the Android platform (Mono.Android) so the app builds and runs on plain .NET:
// only the members that the app and examples/Host call, each doing the work Android does for them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Java.Lang
{
    public class Object
    {
        /// <summary>
        /// The int is discarded here, whereas Mono.Android converts it to a Java.Lang.Integer that
        /// holds the value.
        /// </summary>
        public static implicit operator Object(int value) => new Object();
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string ReceiveBootCompleted = "android.permission.RECEIVE_BOOT_COMPLETED";
        }
    }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Content.PM
{
    // Gives the namespace, which the app imports, a type.
    public enum ScreenOrientation { Unspecified = -1 }
}

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000 }

    public class Intent
    {
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public Intent(string action) { Action = action; }
        /// <summary>
        /// packageContext is ignored; only the target type is kept as the component.
        /// </summary>
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; }
        public Type Component { get; }
        public ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value : null;
    }

    public class Context : Java.Lang.Object
    {
        /// <summary>The activity that the last StartActivity from this context created.</summary>
        public Activity StartedActivity { get; private set; }

        public void StartActivity(Intent intent)
        {
            if (!(this is Activity) && !intent.Flags.HasFlag(ActivityFlags.NewTask))
                throw new InvalidOperationException("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag.");
            // The activity is created and its OnCreate runs before StartActivity returns, whereas
            // Android starts activities asynchronously.
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            activity.PerformCreate(null);
            StartedActivity = activity;
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class BroadcastReceiverAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; }
        /// <summary>The view tree that SetContentView inflated.</summary>
        public View ContentView { get; private set; }

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.From(this).Inflate(layoutResID, null);
        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly uint argb;
        Color(uint argb) { this.argb = argb; }

        /// <summary>Takes #RRGGBB (opaque) or #AARRGGBB and throws on anything else.</summary>
        public static Color ParseColor(string colorString)
        {
            // Android's parseColor also accepts colour names such as "red"; this stub throws on
            // them.
            var hex = colorString.Substring(1);
            if (colorString[0] != '#' || (hex.Length != 6 && hex.Length != 8)
                || !uint.TryParse(hex, NumberStyles.AllowHexSpecifier, null, out var value))
                throw new ArgumentException("Unknown color: " + colorString);
            return new Color(hex.Length == 6 ? 0xFF000000 | value : value);
        }

        public override string ToString() => "#" + argb.ToString("X8");
    }
}

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public int Id { get; set; }
        public bool Enabled { get; set; } = true;
        public Color? BackgroundColor { get; private set; }

        public void SetBackgroundColor(Color color) => BackgroundColor = color;

        public T FindViewById<T>(int id) where T : View
            => Id == id ? (T)this : (this as ViewGroup)?.Children.Select(c => c.FindViewById<T>(id)).FirstOrDefault(v => v != null);
    }

    public class ViewGroup : View
    {
        public List<View> Children { get; } = new List<View>();
    }

    /// <summary>Builds views from the layout XML that the app embeds as layout/NAME.xml, NAME being the
    /// Resource.Layout field of the id; android:id="@+id/NAME" takes its Resource.Id field.</summary>
    public class LayoutInflater
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Type resource;

        LayoutInflater(Context context)
        {
            resource = context.GetType().Assembly.GetTypes().Single(t => t.Name == "Resource");
        }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root)
        {
            var name = this.resource.GetNestedType("Layout").GetFields().Single(f => (int)f.GetValue(null) == resource).Name;
            using var stream = this.resource.Assembly.GetManifestResourceStream($"layout/{name}.xml");
            var view = Build(XElement.Load(stream));
            root?.Children.Add(view);
            return root ?? view;
        }

        View Build(XElement element)
        {
            var view = (View)Activator.CreateInstance(typeof(ListView).Assembly.GetType("Android.Widget." + element.Name.LocalName, true));
            // Only android:id is read; text, background and other attributes in the XML are
            // ignored, unlike Android's inflater. Tag names resolve only in Android.Widget, so a
            // plain View tag fails here, while Android resolves it from android.view.
            var id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = (int)resource.GetNestedType("Id").GetField(id.Substring(id.IndexOf('/') + 1)).GetValue(null);
            foreach (var child in element.Elements())
                ((ViewGroup)view).Children.Add(Build(child));
            return view;
        }
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        public string Text { get; set; }
    }

    public class LinearLayout : ViewGroup { }

    public class RelativeLayout : ViewGroup { }

    public class ListView : ViewGroup
    {
        public BaseAdapter Adapter { get; set; }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }
}
