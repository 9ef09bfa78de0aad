// Stand-in for Android.Views.Animations: animations are not played; a started one reports start and (on the next
// main-loop turn) end to its listener.
using Android.App;
using Android.Content;

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        public const int Infinite = -1;

        private IAnimationListener _listener;

        public long Duration { get; set; }

        public int RepeatCount { get; set; }

        public RepeatMode RepeatMode { get; set; }

        public long StartOffset { get; set; }

        public bool FillAfter { get; set; }

        public void SetAnimationListener(IAnimationListener listener) => _listener = listener;

        /// <summary>
        /// Does nothing; Android's cancel stops the animation and reports its end to the listener.
        /// </summary>
        public void Cancel() { }

        internal void Run()
        {
            var listener = _listener;
            if (listener == null)
                return;
            listener.OnAnimationStart(this);
            // A repeating animation never reports a repeat or an end here.
            if (RepeatCount == 0)
                AndroidPlatform.Post(() => listener.OnAnimationEnd(this));
        }

        public interface IAnimationListener
        {
            void OnAnimationEnd(Animation animation);
            void OnAnimationRepeat(Animation animation);
            void OnAnimationStart(Animation animation);
        }
    }

    public enum RepeatMode
    {
        Restart = 1,
        Reverse = 2
    }

    public class AlphaAnimation : Animation
    {
        public AlphaAnimation(float fromAlpha, float toAlpha) { }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id) => new Animation();
    }
}
