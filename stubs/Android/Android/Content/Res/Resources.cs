// Stand-in for Android.Content.Res (Resources, Configuration, AssetManager): values read from the app's resource files.
using System.Collections.Generic;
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

        /// <summary>
        /// The configuration here is fixed at portrait with font scale 1 and does not follow the
        /// device as Android's does.
        /// </summary>
        public Configuration Configuration { get; } = new Configuration();

        public string GetString(int id)
        {
            return (string)ResourceTable.GetValue("String", "string", id);
        }

        public string[] GetStringArray(int id)
        {
            return ((List<string>)ResourceTable.GetValue("Array", "array", id)).Select(ResourceTable.ResolveText).ToArray();
        }

        public Color GetColor(int id)
        {
            return Color.ParseColor((string)ResourceTable.GetValue("Color", "color", id));
        }
    }
}
