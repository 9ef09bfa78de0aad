// Stand-in for Android.Content.Res (Resources, Configuration, AssetManager): values read from the app's resource files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Graphics;
using Android.Util;

namespace Android.Content.Res
{
    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2
    }

    public class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; } = Orientation.Portrait;

        public float FontScale { get; set; } = 1f;
    }

    public class AssetManager : Java.Lang.Object
    {
    }

    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Android.Util.AndroidRuntimeException
        {
            public NotFoundException() { }
            public NotFoundException(string message) : base(message) { }
        }

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public Configuration Configuration { get; } = new Configuration();

        public string GetString(int id)
        {
            return (string)ResourceTable.GetValue("String", "string", id);
        }

        public string GetString(int id, params object[] formatArgs)
        {
            return string.Format(CultureInfo.InvariantCulture, JavaFormat(GetString(id)), formatArgs);
        }

        /// <summary>Turns Java's "%1$s"/"%s"/"%d" placeholders into .NET's "{0}".</summary>
        internal static string JavaFormat(string format)
        {
            int next = 0;
            var result = new System.Text.StringBuilder();
            for (int i = 0; i < format.Length; i++)
            {
                if (format[i] == '%' && i + 1 < format.Length)
                {
                    if (format[i + 1] == '%')
                    {
                        result.Append('%');
                        i++;
                        continue;
                    }
                    int j = i + 1;
                    int index = -1;
                    int start = j;
                    while (j < format.Length && char.IsDigit(format[j]))
                        j++;
                    if (j < format.Length && format[j] == '$' && j > start)
                    {
                        index = int.Parse(format.Substring(start, j - start)) - 1;
                        j++;
                    }
                    else
                    {
                        j = start;
                    }
                    while (j < format.Length && (char.IsDigit(format[j]) || format[j] == '.' || format[j] == '-'))
                        j++;
                    if (j < format.Length && char.IsLetter(format[j]))
                    {
                        result.Append('{').Append(index >= 0 ? index : next++).Append('}');
                        i = j;
                        continue;
                    }
                }
                result.Append(format[i] == '{' ? "{{" : format[i] == '}' ? "}}" : format[i].ToString());
            }
            return result.ToString();
        }

        public string[] GetStringArray(int id)
        {
            return ((List<string>)ResourceTable.GetValue("Array", "array", id)).Select(ResourceTable.ResolveText).ToArray();
        }

        public int[] GetIntArray(int id)
        {
            return GetStringArray(id).Select(s => int.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        }

        public Color GetColor(int id)
        {
            return Color.ParseColor((string)ResourceTable.GetValue("Color", "color", id));
        }

        public Color GetColor(int id, Theme theme) => GetColor(id);

        public bool GetBoolean(int id)
        {
            return bool.Parse((string)ResourceTable.GetValue("Boolean", "bool", id));
        }

        public int GetInteger(int id)
        {
            return int.Parse((string)ResourceTable.GetValue("Integer", "integer", id), CultureInfo.InvariantCulture);
        }

        public class Theme : Java.Lang.Object
        {
        }
    }
}
