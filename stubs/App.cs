// Stand-in for Android's app model (Android.App, Android.Content, Android.OS, Android.Runtime in
// Xamarin's Mono.Android). It does the host's part: starts activities, holds the top one, opens the
// app's assets and its resource ids. No Android device or emulator runs here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Content = 16908290;
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string? Label { get; set; }
        public bool MainLauncher { get; set; }
        public string? Icon { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Content.Context
    {
        static volatile Activity? top;

        /// <summary>The app's context.</summary>
        public static Content.Context Context { get; } = new Application();

        /// <summary>The activity on top of the stand-in device's screen.</summary>
        public static Activity? TopActivity => top;

        /// <summary>Raised, on the thread that started it, when an activity has opened and is on top.</summary>
        public static event Action<Activity>? ActivityStarted;

        internal static void Opened(Activity activity)
        {
            top = activity;
            ActivityStarted?.Invoke(activity);
        }
    }

    public class Activity : Content.Context
    {
        ViewGroup? content;

        public Content.Intent Intent { get; private set; } = null!;

        protected virtual void OnCreate(Bundle? savedInstanceState) { }

        protected virtual void OnResume() { }

        internal void Launch(Content.Intent intent)
        {
            Intent = intent;
            OnCreate(null);
            OnResume();
        }

        public void SetContentView(int layoutResID)
        {
            var frame = new ViewGroup(this) { Id = Android.Resource.Id.Content };
            frame.AddView(LayoutInflater.Inflate(this, layoutResID));
            content = frame;
        }

        public View? FindViewById(int id) => content?.Find(id);

        public T? FindViewById<T>(int id) where T : View => (T?)FindViewById(id);
    }
}

namespace Android.Content
{
    public abstract class Context
    {
        static readonly object host = new();

        public Resources Resources => Resources.System;

        public AssetManager Assets { get; } = new();

        /// <summary>Creates the activity that the intent names, runs OnCreate and OnResume, and puts it on top.</summary>
        public void StartActivity(Intent intent)
        {
            lock (host)
            {
                // The app's personal folder is $HOME, as on Android; .NET on Linux looks it up here.
                Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Environment.GetEnvironmentVariable("HOME"));
                var activity = (App.Activity)Activator.CreateInstance(intent.Component)!;
                activity.Launch(intent);
                App.Application.Opened(activity);
            }
        }
    }

    public class Intent
    {
        readonly Dictionary<string, object> extras = new();

        public Intent(Context packageContext, Type type) => Component = type;

        internal Type Component { get; }

        public Intent PutExtra(string name, int value)
        {
            extras[name] = value;
            return this;
        }

        public int GetIntExtra(string name, int defaultValue) =>
            extras.TryGetValue(name, out var value) ? (int)value : defaultValue;
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.Content.Res
{
    public class Resources
    {
        /// <summary>The stand-in device's resources: one device for the process.</summary>
        public static Resources System { get; } = new();

        public Util.DisplayMetrics DisplayMetrics { get; } = new();
    }

    /// <summary>The app's Assets folder, copied beside the build.</summary>
    public class AssetManager
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
    }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>A single-assembly app has nothing to renumber: the ids in its Resource class are final.</summary>
        public static void UpdateIdValues() { }

        // The app's own Resource class (Resource.Designer.cs) maps names to ids, kind by kind.
        static IEnumerable<FieldInfo> Fields(Content.Context context, string kind) =>
            context.GetType().Assembly.GetType(context.GetType().Namespace + ".Resource+" + kind)?.GetFields()
            ?? throw new InvalidOperationException($"The app has no Resource.{kind} class");

        internal static string NameOf(Content.Context context, string kind, int id) =>
            Fields(context, kind).FirstOrDefault(f => f.GetValue(null) is int value && value == id)?.Name
            ?? throw new InvalidOperationException($"No Resource.{kind} has the id {id}");

        internal static int IdOf(Content.Context context, string kind, string name) =>
            Fields(context, kind).FirstOrDefault(f => f.Name == name)?.GetValue(null) as int?
            ?? throw new InvalidOperationException($"Resource.{kind} has no {name}");
    }
}
