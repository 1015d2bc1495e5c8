// Stand-in for Android's views and widgets (Android.Views, Android.Widget in Xamarin's Mono.Android):
// the layout files are inflated into plain objects that keep what the code sets, so that a screen can
// be read back. Nothing is measured or drawn, so Width and Height stay 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Gms.Ads;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    /// <summary>
    /// Whatever unit is passed, the size is stored as given, unlike Android, where the unit is
    /// converted and TextSize reads back in pixels.
    /// </summary>
    public enum TextAlignment { Center = 4 }

    [Flags]
    public enum GravityFlags { Center = 17 }

    public class View
    {
        public View(Context context) => Context = context;

        public Context Context { get; }
        public int Id { get; set; }
        public object? Tag { get; set; }
        public Drawable? Background { get; set; }
        public bool VerticalScrollBarEnabled { get; set; }
        public int Width => 0;
        public int Height => 0;
        public float Y { get; private set; }

        public event EventHandler? Click;

        public void SetY(float y) => Y = y;

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        /// <summary>Sets the app's drawable, which must be a file in its Resources/drawable.</summary>
        public void SetBackgroundResource(int resid)
        {
            string name = ResourceIdManager.NameOf(Context, "Drawable", resid);
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", "drawable");
            if (!Directory.EnumerateFiles(folder, name + ".*").Any())
                throw new FileNotFoundException($"No drawable file for {name} in {folder}");
            Background = new Drawable(name);
        }

        internal virtual View? Find(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => children.Count;

        public void AddView(View child) => children.Add(child);

        public View? GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        internal override View? Find(int id) =>
            base.Find(id) ?? children.Select(child => child.Find(id)).FirstOrDefault(found => found != null);
    }

    /// <summary>Reads Resources/layout/NAME.axml beside the build, NAME being the layout's name in the app's Resource.Layout.</summary>
    static class LayoutInflater
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        internal static View Inflate(Context context, int layoutId)
        {
            string name = ResourceIdManager.NameOf(context, "Layout", layoutId);
            return Create(context, XElement.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name + ".axml")));
        }

        static View Create(Context context, XElement element)
        {
            View view = element.Name.LocalName switch
            {
                "LinearLayout" => new LinearLayout(context),
                "ScrollView" => new ScrollView(context),
                "TextView" => new TextView(context),
                "Button" => new Button(context),
                "com.google.android.gms.ads.AdView" => new AdView(context),
                var other => throw new InvalidOperationException($"The stand-in has no view {other}"),
            };
            if ((string?)element.Attribute(android + "id") is string id)
                view.Id = ResourceIdManager.IdOf(context, "Id", id.Substring(id.IndexOf('/') + 1));
            if (view is TextView textView && (string?)element.Attribute(android + "text") is string text)
                textView.Text = text;
            if (view is ViewGroup group)
                foreach (var child in element.Elements())
                    group.AddView(Create(context, child));
            return view;
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
    }

    public class ScrollView : ViewGroup
    {
        public ScrollView(Context context) : base(context) { }

        public int ScrollX { get; private set; }
        public int ScrollY { get; private set; }

        /// <summary>
        /// The offsets are stored unclamped, unlike Android's ScrollView, which clamps them to its
        /// child's bounds.
        /// </summary>
        public void ScrollTo(int x, int y) => (ScrollX, ScrollY) = (x, y);
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public string Text { get; set; } = "";
        public Typeface? Typeface { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public GravityFlags Gravity { get; set; }
        public Color TextColor { get; private set; }
        public int MinHeight { get; private set; }

        /// <summary>The size as the code set it, in sp; 14 sp until set, as on Android.</summary>
        public float TextSize { get; private set; } = 14;

        public void SetTextColor(Color color) => TextColor = color;

        /// <summary>
        /// Whatever unit is passed, the size is stored as given, unlike Android, where the unit is
        /// converted and TextSize reads back in pixels.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;

        /// <summary>
        /// Only the minimum is kept here, unlike Android, where SetHeight fixes both the minimum
        /// and the maximum height.
        /// </summary>
        public void SetHeight(int pixels) => MinHeight = pixels;
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }
}
