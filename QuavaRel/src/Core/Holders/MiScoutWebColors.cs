/*
 * Maps a colour name or a hex code such as "#ff8000" to a System.Drawing.Color, falling back to
 * gray when the input is unknown or malformed. GetColor first looks in a cache of built Color
 * values, then in a table of red, green, blue and alpha integers that starts with the named web
 * colours; a hex code not yet in that table is parsed by TryParseHexWebColor and added to it. Each
 * successful lookup is then stored in the Color cache, so later calls with the same string return
 * at once. Both tables are concurrent dictionaries shared by all callers, and entries are only
 * ever added, never removed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Core.Holders
{
    /// <summary>
    /// Keys are compared case-sensitively and the named entries are all lowercase, so "Red" or "
    /// red" finds nothing and yields the default gray, while "red" gives 255, 0, 0. Each int array
    /// holds red, green, blue, alpha in that order, and every named entry is fully opaque; hex
    /// codes added later go into the same table.
    /// </summary>
    public static class MiScoutWebColors
    {
        // Color Name and Corresponding r,g,b,a Value
        private static ConcurrentDictionary<string, int[]> _namedColorsRGBA = new ConcurrentDictionary<string, int[]>(new Dictionary<string, int[]>()
        {
            { "aliceblue", new[] { 240, 248, 255, 255 }},
            { "antiquewhite", new[] { 250, 235, 215, 255 }},
            { "aqua", new[] { 0, 255, 255, 255 }},
            { "aquamarine", new[] { 127, 255, 212, 255 }},
            { "azure", new[] { 240, 255, 255, 255 }},
            { "beige", new[] { 245, 245, 220, 255 }},
            { "bisque", new[] { 255, 228, 196, 255 }},
            { "black", new[] { 0, 0, 0, 255 }},
            { "blanchedalmond", new[] { 255, 235, 205, 255 }},
            { "blue", new[] { 0, 0, 255, 255 }},
            { "blueviolet", new[] { 138, 43, 226, 255 }},
            { "brown", new[] { 165, 42, 42, 255 }},
            { "burlywood", new[] { 222, 184, 135, 255 }},
            { "cadetblue", new[] { 95, 158, 160, 255 }},
            { "chartreuse", new[] { 127, 255, 0, 255 }},
            { "chocolate", new[] { 210, 105, 30, 255 }},
            { "coral", new[] { 255, 127, 80, 255 }},
            { "cornflowerblue", new[] { 100, 149, 237, 255 }},
            { "cornsilk", new[] { 255, 248, 220, 255 }},
            { "crimson", new[] { 220, 20, 60, 255 }},
            { "cyan", new[] { 0, 255, 255, 255 }},
            { "darkblue", new[] { 0, 0, 139, 255 }},
            { "darkcyan", new[] { 0, 139, 139, 255 }},
            { "darkgoldenrod", new[] { 184, 134, 11, 255 }},
            { "darkgray", new[] { 169, 169, 169, 255 }},
            { "darkgreen", new[] { 0, 100, 0, 255 }},
            { "darkgrey", new[] { 169, 169, 169, 255 }},
            { "darkkhaki", new[] { 189, 183, 107, 255 }},
            { "darkmagenta", new[] { 139, 0, 139, 255 }},
            { "darkolivegreen", new[] { 85, 107, 47, 255 }},
            { "darkorange", new[] { 255, 140, 0, 255 }},
            { "darkorchid", new[] { 153, 50, 204, 255 }},
            { "darkred", new[] { 139, 0, 0, 255 }},
            { "darksalmon", new[] { 233, 150, 122, 255 }},
            { "darkseagreen", new[] { 143, 188, 143, 255 }},
            { "darkslateblue", new[] { 72, 61, 139, 255 }},
            { "darkslategray", new[] { 47, 79, 79, 255 }},
            { "darkslategrey", new[] { 47, 79, 79, 255 }},
            { "darkturquoise", new[] { 0, 206, 209, 255 }},
            { "darkviolet", new[] { 148, 0, 211, 255 }},
            { "deeppink", new[] { 255, 20, 147, 255 }},
            { "deepskyblue", new[] { 0, 191, 255, 255 }},
            { "dimgray", new[] { 105, 105, 105, 255 }},
            { "dimgrey", new[] { 105, 105, 105, 255 }},
            { "dodgerblue", new[] { 30, 144, 255, 255 }},
            { "firebrick", new[] { 178, 34, 34, 255 }},
            { "floralwhite", new[] { 255, 250, 240, 255 }},
            { "forestgreen", new[] { 34, 139, 34, 255 }},
            { "fuchsia", new[] { 255, 0, 255, 255 }},
            { "gainsboro", new[] { 220, 220, 220, 255 }},
            { "ghostwhite", new[] { 248, 248, 255, 255 }},
            { "gold", new[] { 255, 215, 0, 255 }},
            { "goldenrod", new[] { 218, 165, 32, 255 }},
            { "gray", new[] { 128, 128, 128, 255 }},
            { "grey", new[] { 128, 128, 128, 255 }},
            { "green", new[] { 0, 128, 0, 255 }},
            { "greenyellow", new[] { 173, 255, 47, 255 }},
            { "honeydew", new[] { 240, 255, 240, 255 }},
            { "hotpink", new[] { 255, 105, 180, 255 }},
            { "indianred", new[] { 205, 92, 92, 255 }},
            { "indigo", new[] { 75, 0, 130, 255 }},
            { "ivory", new[] { 255, 255, 240, 255 }},
            { "khaki", new[] { 240, 230, 140, 255 }},
            { "lavender", new[] { 230, 230, 250, 255 }},
            { "lavenderblush", new[] { 255, 240, 245, 255 }},
            { "lawngreen", new[] { 124, 252, 0, 255 }},
            { "lemonchiffon", new[] { 255, 250, 205, 255 }},
            { "lightblue", new[] { 173, 216, 230, 255 }},
            { "lightcoral", new[] { 240, 128, 128, 255 }},
            { "lightcyan", new[] { 224, 255, 255, 255 }},
            { "lightgoldenrodyellow", new[] { 250, 250, 210, 255 }},
            { "lightgray", new[] { 211, 211, 211, 255 }},
            { "lightgreen", new[] { 144, 238, 144, 255 }},
            { "lightgrey", new[] { 211, 211, 211, 255 }},
            { "lightpink", new[] { 255, 182, 193, 255 }},
            { "lightsalmon", new[] { 255, 160, 122, 255 }},
            { "lightseagreen", new[] { 32, 178, 170, 255 }},
            { "lightskyblue", new[] { 135, 206, 250, 255 }},
            { "lightslategray", new[] { 119, 136, 153, 255 }},
            { "lightslategrey", new[] { 119, 136, 153, 255 }},
            { "lightsteelblue", new[] { 176, 196, 222, 255 }},
            { "lightyellow", new[] { 255, 255, 224, 255 }},
            { "lime", new[] { 0, 255, 0, 255 }},
            { "limegreen", new[] { 50, 205, 50, 255 }},
            { "linen", new[] { 250, 240, 230, 255 }},
            { "magenta", new[] { 255, 0, 255, 255 }},
            { "maroon", new[] { 128, 0, 0, 255 }},
            { "mediumaquamarine", new[] { 102, 205, 170, 255 }},
            { "mediumblue", new[] { 0, 0, 205, 255 }},
            { "mediumorchid", new[] { 186, 85, 211, 255 }},
            { "mediumpurple", new[] { 147, 112, 219, 255 }},
            { "mediumseagreen", new[] { 60, 179, 113, 255 }},
            { "mediumslateblue", new[] { 123, 104, 238, 255 }},
            { "mediumspringgreen", new[] { 0, 250, 154, 255 }},
            { "mediumturquoise", new[] { 72, 209, 204, 255 }},
            { "mediumvioletred", new[] { 199, 21, 133, 255 }},
            { "midnightblue", new[] { 25, 25, 112, 255 }},
            { "mintcream", new[] { 245, 255, 250, 255 }},
            { "mistyrose", new[] { 255, 228, 225, 255 }},
            { "moccasin", new[] { 255, 228, 181, 255 }},
            { "navajowhite", new[] { 255, 222, 173, 255 }},
            { "navy", new[] { 0, 0, 128, 255 }},
            { "oldlace", new[] { 253, 245, 230, 255 }},
            { "olive", new[] { 128, 128, 0, 255 }},
            { "olivedrab", new[] { 107, 142, 35, 255 }},
            { "orange", new[] { 255, 165, 0, 255 }},
            { "orangered", new[] { 255, 69, 0, 255 }},
            { "orchid", new[] { 218, 112, 214, 255 }},
            { "palegoldenrod", new[] { 238, 232, 170, 255 }},
            { "palegreen", new[] { 152, 251, 152, 255 }},
            { "paleturquoise", new[] { 175, 238, 238, 255 }},
            { "palevioletred", new[] { 219, 112, 147, 255 }},
            { "papayawhip", new[] { 255, 239, 213, 255 }},
            { "peachpuff", new[] { 255, 218, 185, 255 }},
            { "peru", new[] { 205, 133, 63, 255 }},
            { "pink", new[] { 255, 192, 203, 255 }},
            { "plum", new[] { 221, 160, 221, 255 }},
            { "powderblue", new[] { 176, 224, 230, 255 }},
            { "purple", new[] { 128, 0, 128, 255 }},
            { "red", new[] { 255, 0, 0, 255 }},
            { "rosybrown", new[] { 188, 143, 143, 255 }},
            { "royalblue", new[] { 65, 105, 225, 255 }},
            { "saddlebrown", new[] { 139, 69, 19, 255 }},
            { "salmon", new[] { 250, 128, 114, 255 }},
            { "sandybrown", new[] { 244, 164, 96, 255 }},
            { "seagreen", new[] { 46, 139, 87, 255 }},
            { "seashell", new[] { 255, 245, 238, 255 }},
            { "sienna", new[] { 160, 82, 45, 255 }},
            { "silver", new[] { 192, 192, 192, 255 }},
            { "skyblue", new[] { 135, 206, 235, 255 }},
            { "slateblue", new[] { 106, 90, 205, 255 }},
            { "slategray", new[] { 112, 128, 144, 255 }},
            { "slategrey", new[] { 112, 128, 144, 255 }},
            { "snow", new[] { 255, 250, 250, 255 }},
            { "springgreen", new[] { 0, 255, 127, 255 }},
            { "steelblue", new[] { 70, 130, 180, 255 }},
            { "tan", new[] { 210, 180, 140, 255 }},
            { "teal", new[] { 0, 128, 128, 255 }},
            { "thistle", new[] { 216, 191, 216, 255 }},
            { "tomato", new[] { 255, 99, 71, 255 }},
            { "turquoise", new[] { 64, 224, 208, 255 }},
            { "violet", new[] { 238, 130, 238, 255 }},
            { "wheat", new[] { 245, 222, 179, 255 }},
            { "white", new[] { 255, 255, 255, 255 }},
            { "whitesmoke", new[] { 245, 245, 245, 255 }},
            { "yellow", new[] { 255, 255, 0, 255 }},
            { "yellowgreen", new[] { 154, 205, 50, 255 }}
        });

        /// <summary>
        /// Second-level cache keyed by the exact input string, including the leading "#" for hex
        /// codes; filled lazily by GetColor and read before anything else.
        /// </summary>
        private static ConcurrentDictionary<string, Color> _namedColors = new ConcurrentDictionary<string, Color>();

        //Default color Gray
        //This Color with white text presents pretty visibly
        private static Color DEFAULT_COLOR = Color.Gray;

        /// <summary>
        /// Unknown names and failed hex parses are not cached anywhere, so they are looked up (and
        /// re-parsed) on every call and return DEFAULT_COLOR each time. A null name throws
        /// ArgumentNullException from the first dictionary lookup.
        /// </summary>
        public static Color GetColor(string name)
        {
            Color result;
            // Fast path: a colour already built once, named or hex, comes straight from the Color
            // cache.
            if (_namedColors.TryGetValue(name, out result))
                return result;

            // Parses only strings that start with "#" and are not yet in the integer table; a hex
            // code already in that table but not yet in the Color cache skips re-parsing and goes
            // on to build the Color below.
            if (name.StartsWith("#") && !_namedColorsRGBA.ContainsKey(name))
            {
                int r, g, b, a;
                // A malformed code such as "#12345" (five digits) or "#zzz" returns gray at once,
                // leaving both tables unchanged.
                if (!TryParseHexWebColor(name, out r, out g, out b, out a))
                    return DEFAULT_COLOR;

                // Concurrent callers with the same new hex code may both parse it; the first value
                // is kept, and both are equal anyway.
                _namedColorsRGBA.TryAdd(name, new int[] { r, g, b, a });
            }

            // Reached by plain names and by freshly added hex codes; a name that is neither a
            // listed web colour nor a parsed hex code ends here with gray.
            if (!_namedColorsRGBA.ContainsKey(name))
                return DEFAULT_COLOR;

            // Entries are only ever added, so the key found just above is still present for the
            // indexer.
            var value = _namedColorsRGBA[name];
            // Color.FromArgb takes alpha first, so the stored r, g, b, a array is reordered:
            // "#ff000080" becomes FromArgb(128, 255, 0, 0).
            var colorResult = Color.FromArgb(value[3], value[0], value[1], value[2]);
            // If another caller added the same name meanwhile, its equal value stays and this call
            // still returns its own local copy.
            _namedColors.TryAdd(name, colorResult);
            return colorResult;
        }

        /// <summary>
        /// Called by GetColor only for strings beginning with "#"; returns true only when every
        /// channel it reads parses as hex, and the out values are meaningful only in that case.
        /// </summary>
        private static bool TryParseHexWebColor(string name, out int r, out int g, out int b, out int a)
        {
            // Channels start opaque white; a length not handled below returns false.
            r = g = b = a = 255;

            // Flags start true so a channel a branch does not read, such as alpha in a three- or
            // six-digit code, never makes the result fail.
            bool resultR, resultG, resultB, resultA;
            resultR = resultG = resultB = resultA = true;

            if (name.StartsWith('#'))
            {
                // TrimStart removes every leading "#", so "##fff" is handled like "#fff".
                name = name.TrimStart('#');
                // Short form: each single digit stands for a whole channel.
                if (name.Length == 3 || name.Length == 4)
                {
                    resultR = Int32.TryParse(name[0].ToString(), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out r);
                    resultG = Int32.TryParse(name[1].ToString(), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out g);
                    resultB = Int32.TryParse(name[2].ToString(), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b);
                    // Multiplying by 17 repeats the digit, since 0xN * 17 equals 0xNN: "#f80"
                    // gives 15*17 = 255, 8*17 = 136 and 0, the same as "#ff8800".
                    r *= 17;
                    g *= 17;
                    b *= 17;

                    // A fourth digit is alpha, scaled the same way, so "#f808" gives alpha 136;
                    // without it alpha stays 255.
                    if (name.Length == 4)
                    {
                        resultA = Int32.TryParse(name[3].ToString(), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out a);
                        a *= 17;
                    }
                }
                else if (name.Length == 6 || name.Length == 8)
                {
                    // Long form: two hex digits per channel, so "#ff8000" gives 255, 128, 0 with
                    // alpha left at 255.
                    resultR = Int32.TryParse(name.Substring(0, 2), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out r);
                    resultG = Int32.TryParse(name.Substring(2, 2), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out g);
                    resultB = Int32.TryParse(name.Substring(4, 2), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b);

                    // The last pair is alpha, so "#ff800080" gives alpha 128, about half
                    // transparent.
                    if (name.Length == 8)
                        resultA = Int32.TryParse(name.Substring(6, 2), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out a);
                }
                else
                    return false;
            }

            // A failed TryParse sets its channel to 0 and its flag to false; the caller then
            // discards all four values and uses the default colour.
            return resultR && resultG && resultB && resultA;
        }
    }
}
