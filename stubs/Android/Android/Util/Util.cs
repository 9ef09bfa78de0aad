// Stand-in for Android.Util (Log, DisplayMetrics, AndroidRuntimeException) of Mono.Android.
using System;

namespace Android.Util
{
    public static class Log
    {
        /// <summary>Where log lines go (the host may point it at a file or stderr); null drops them.</summary>
        public static Action<string> Writer { get; set; }

        private static int Write(string level, string tag, string msg)
        {
            Writer?.Invoke(level + "/" + tag + ": " + msg);
            // Always 0; Android returns the bytes written.
            return 0;
        }

        public static int Verbose(string tag, string msg) => Write("V", tag, msg);
        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Info(string tag, string msg) => Write("I", tag, msg);
        public static int Warn(string tag, string msg) => Write("W", tag, msg);
        public static int Error(string tag, string msg) => Write("E", tag, msg);
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// These fixed defaults differ from a new Android DisplayMetrics, whose fields start at
        /// zero.
        /// </summary>
        public float Density { get; set; } = 1f;

        public float ScaledDensity { get; set; } = 1f;

        public int WidthPixels { get; set; } = 1080;

        public int HeightPixels { get; set; } = 1920;
    }

    public class AndroidRuntimeException : Java.Lang.RuntimeException
    {
        public AndroidRuntimeException() { }
        public AndroidRuntimeException(string message) : base(message) { }
        public AndroidRuntimeException(string message, System.Exception cause) : base(message, cause) { }
    }
}
