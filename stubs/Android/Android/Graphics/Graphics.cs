// Stand-in for Android.Graphics (Typeface, Bitmap) and Android.Graphics.Drawables: value objects, nothing is drawn.
using Android.Content.Res;

namespace Android.Graphics
{
    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3
    }

    public class Typeface : Java.Lang.Object
    {
        private Typeface(string name) { Name = name; }

        public string Name { get; }

        public static readonly Typeface Default = new Typeface("default");
        public static readonly Typeface DefaultBold = new Typeface("default-bold");

        public static Typeface CreateFromAsset(AssetManager mgr, string path) => new Typeface(path);

        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName);
    }

    public class Bitmap : Java.Lang.Object
    {
        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>Stand-in: the drawable resource id it was decoded from (0 if none).</summary>
        public int ResourceId { get; set; }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeResource(Resources res, int id) => new Bitmap { ResourceId = id };
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }

        public Color Color { get; set; }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) { Bitmap = bitmap; }

        public Bitmap Bitmap { get; }
    }
}

namespace Android.Graphics
{
    /// <summary>Stand-in for Android.Graphics.Canvas: views get one to draw on, and nothing is drawn.</summary>
    public class Canvas : Java.Lang.Object
    {
    }
}
