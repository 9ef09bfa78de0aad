// Stand-in for Android.OS (Handler, Looper, Build): the main looper is the stand-in platform's main-thread queue.
using System;
using Android.App;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        private Looper() { }

        public static Looper MainLooper { get; } = new Looper();
    }

    public class Handler : Java.Lang.Object
    {
        public Handler() { }

        public Handler(Looper looper) { }

        /// <summary>Queues the action on the main thread; disposing the handler does not cancel it.</summary>
        public bool Post(Action action)
        {
            AndroidPlatform.Post(action);
            return true;
        }
    }

    public enum BuildVersionCodes
    {
        O = 26,
        P = 28
    }

    public static class Build
    {
        public static string Manufacturer => "Stand-in";

        public static string Product => "standin";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }
}
