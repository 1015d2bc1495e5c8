// Stand-in for Android's graphics and display types (Android.Graphics, Android.Util in Xamarin's
// Mono.Android): values are kept, nothing is drawn.
using Android.Content.Res;

namespace Android.Graphics
{
    public readonly record struct Color(uint Argb)
    {
        public static Color Cyan => new(0xFF00FFFF);
        public static Color White => new(0xFFFFFFFF);
        public static Color Orange => new(0xFFFFA500);
    }

    public class Typeface
    {
        Typeface() { }

        /// <summary>Opens the font asset, so a missing one throws, as on a device.</summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            using (mgr.Open(path)) { }
            return new Typeface();
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable
    {
        internal Drawable(string name) => Name = name;

        /// <summary>The app's drawable resource name, or the drawable's kind.</summary>
        public string Name { get; }
    }

    public class PaintDrawable : Drawable
    {
        public PaintDrawable(Color color) : base(nameof(PaintDrawable)) => Color = color;

        public Color Color { get; }
        public float CornerRadius { get; private set; }

        public void SetCornerRadius(float radius) => CornerRadius = radius;
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Sp = 2 }

    /// <summary>The stand-in device's screen: a phone (1080 x 1920 px at 480 dpi) unless the start or a test sets another.</summary>
    public class DisplayMetrics
    {
        public int WidthPixels = 1080;
        public int HeightPixels = 1920;
        public float Xdpi = 480;
        public float Ydpi = 480;
    }
}
