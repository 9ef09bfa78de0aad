using System.Collections.Generic;
using Android.App;
using Android.Graphics;

namespace connect.Utility
{
    /// <summary>
    /// Decodes each drawable once, so list rows and cards share the bitmap.
    /// </summary>
    public static class BitmapCache
    {
        private static readonly Dictionary<int, Bitmap> Bitmaps = new Dictionary<int, Bitmap>();

        public static Bitmap DecodeResource(int drawableResId)
        {
            if (!Bitmaps.TryGetValue(drawableResId, out var bitmap))
            {
                bitmap = BitmapFactory.DecodeResource(Application.Context.Resources, drawableResId);
                Bitmaps[drawableResId] = bitmap;
            }
            return bitmap;
        }
    }
}
