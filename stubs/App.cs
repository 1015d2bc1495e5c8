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
        // The back stack, the top activity last; the host's lock also keeps it.
        static readonly List<Activity> stack = new();

        internal static readonly object Host = new();

        /// <summary>The app's context.</summary>
        public static Content.Context Context { get; } = new Application();

        /// <summary>The activity on top of the stand-in device's screen, or null when none is open.</summary>
        public static Activity? TopActivity
        {
            get { lock (Host) return stack.LastOrDefault(); }
        }

        /// <summary>Raised, on the thread that brought it there, when an activity has opened or come back on top.</summary>
        public static event Action<Activity>? ActivityStarted;

        internal static void Opened(Activity activity)
        {
            stack.Remove(activity);
            stack.Add(activity);
            ActivityStarted?.Invoke(activity);
        }

        /// <summary>An intent with ClearTop finishes the activities above the newest of its kind; with SingleTop as well, that one is reused.</summary>
        internal static bool ClearTop(Content.Intent intent)
        {
            var flags = Content.ActivityFlags.ClearTop | Content.ActivityFlags.SingleTop;
            int index = stack.FindLastIndex(a => a.GetType() == intent.Component);
            if ((intent.Flags & flags) != flags || index < 0)
                return false;
            stack.RemoveRange(index + 1, stack.Count - index - 1);
            stack[index].Resume();
            Opened(stack[index]);
            return true;
        }

        internal static void Finished(Activity activity)
        {
            lock (Host)
            {
                bool wasTop = stack.LastOrDefault() == activity;
                stack.Remove(activity);
                if (wasTop && stack.LastOrDefault() is Activity below)
                {
                    below.Resume();
                    Opened(below);
                }
            }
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

        internal void Resume() => OnResume();

        /// <summary>Closes this activity; when it was on top, the one below comes back and is resumed.</summary>
        public void Finish() => Application.Finished(this);

        /// <summary>The device's Back key: finishes this activity.</summary>
        public virtual void OnBackPressed() => Finish();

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
        public Resources Resources => Resources.System;

        public AssetManager Assets { get; } = new();

        /// <summary>Creates the activity that the intent names, runs OnCreate and OnResume, and puts it on top (see ClearTop).</summary>
        public void StartActivity(Intent intent)
        {
            lock (App.Application.Host)
            {
                if (App.Application.ClearTop(intent))
                    return;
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

        internal ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            extras[name] = value;
            return this;
        }

        public int GetIntExtra(string name, int defaultValue) =>
            extras.TryGetValue(name, out var value) ? (int)value : defaultValue;
    }

    [Flags]
    public enum ActivityFlags { ClearTop = 0x4000000, SingleTop = 0x20000000 }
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
        /// <summary>Opens an asset by its file name; a test may set another in its place.</summary>
        public static Func<string, Stream> Opener { get; set; } =
            fileName => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));

        public Stream Open(string fileName) => Opener(fileName);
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
