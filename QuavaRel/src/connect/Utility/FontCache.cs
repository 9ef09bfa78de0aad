/*
 * Loads each font asset through Application.Context the first time its path is asked for; later
 * Get calls with that path return the same Typeface from the static dictionary.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;

namespace connect.Utility
{
    public static class FontCache
    {
        private static readonly Dictionary<string, Typeface> Fonts = new Dictionary<string, Typeface>();

        public static Typeface Get(string assetPath)
        {
            if (!Fonts.TryGetValue(assetPath, out var typeface))
            {
                typeface = Typeface.CreateFromAsset(Application.Context.Assets, assetPath);
                Fonts[assetPath] = typeface;
            }
            return typeface;
        }
    }
}
