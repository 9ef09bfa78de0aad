// Stand-in for Android.OS (Handler, Looper, Build): the main looper is the stand-in platform's main-thread queue.
using System;
using Android.App;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        private Looper() { }

        public static Looper MainLooper { get; } = new Looper();

        /// <summary>The main looper on the main thread, else null (no other thread has a looper).</summary>
        public static Looper MyLooper() => AndroidPlatform.IsMainThread ? MainLooper : null;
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

        public bool PostDelayed(Action action, long delayMillis)
        {
            AndroidPlatform.PostDelayed(action, TimeSpan.FromMilliseconds(delayMillis));
            return true;
        }

        public void RemoveCallbacks(Action action) => AndroidPlatform.RemoveDelayed(action);
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29
    }

    public static class Build
    {
        public static string Manufacturer => "Stand-in";

        public static string Model => "Stand-in phone";

        public static string Product => "standin";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;

            public static string Release => "9";
        }
    }
}
