// Stand-in for Android.Graphics (Typeface, Bitmap) and Android.Graphics.Drawables: value objects, nothing is drawn.
using Android.Content.Res;

namespace Android.Graphics
{
    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1
    }

    public class Typeface : Java.Lang.Object
    {
        private Typeface() { }

        public static Typeface CreateFromAsset(AssetManager mgr, string path) => new Typeface();
    }

    public class Bitmap : Java.Lang.Object
    {
        /// <summary>The drawable's resource name, so the host can show which image a view holds.</summary>
        public string Name { get; internal set; }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeResource(Resources res, int id) => new Bitmap { Name = Content.Res.ResourceTable.GetName("Drawable", id) };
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

}
