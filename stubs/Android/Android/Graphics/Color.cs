// Stand-in for Android.Graphics.Color of the Android platform: an ARGB colour value.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        public byte R, G, B, A;

        public Color(int r, int g, int b) : this(r, g, b, 255) { }

        public Color(int r, int g, int b, int a)
        {
            R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a;
        }

        public Color(int argb) : this((argb >> 16) & 0xff, (argb >> 8) & 0xff, argb & 0xff, (argb >> 24) & 0xff) { }

        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;

        public static readonly Color Transparent = new Color(0, 0, 0, 0);
        public static readonly Color Black = new Color(0, 0, 0);
        public static readonly Color White = new Color(255, 255, 255);
        public static readonly Color LightGray = new Color(0xcc, 0xcc, 0xcc);
        public static readonly Color Gray = new Color(0x88, 0x88, 0x88);
        public static readonly Color DarkGray = new Color(0x44, 0x44, 0x44);
        public static readonly Color Red = new Color(255, 0, 0);
        public static readonly Color Green = new Color(0, 255, 0);
        public static readonly Color Blue = new Color(0, 0, 255);

        /// <summary>Parses "#RRGGBB" or "#AARRGGBB", as Android does.</summary>
        public static Color ParseColor(string colorString)
        {
            // Only the hex forms parse here; colour names such as "red" or "gray", which Android's
            // parseColor also accepts, throw.
            if (colorString != null && colorString.StartsWith("#")
                && (colorString.Length == 7 || colorString.Length == 9)
                && uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint value))
            {
                if (colorString.Length == 7)
                    value |= 0xff000000;
                return new Color((int)value);
            }
            throw new Java.Lang.IllegalArgumentException("Unknown color");
        }

        public override string ToString() => string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B);
    }
}
