using Android.Views;
using Android.Views.Animations;

namespace connect.Utility
{
    public static class AnimationHelpers
    {
        /// <summary>
        /// Starts a repeating fade; a view that already blinks keeps its animation.
        /// </summary>
        public static void Blink(View view)
        {
            if (view.Animation != null)
                return;
            var animation = new AlphaAnimation(1f, 0f)
            {
                Duration = 500,
                RepeatMode = RepeatMode.Reverse,
                RepeatCount = Animation.Infinite
            };
            view.StartAnimation(animation);
        }

        public static void Stop(View view)
        {
            view.ClearAnimation();
        }
    }
}
