// Stand-in for the Android.Widget images, progress bars, layouts, scroll views and Toast; nothing is drawn.
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>The image last set.</summary>
        public Bitmap Image { get; private set; }

        public void SetImageBitmap(Bitmap bm) { Image = bm; }
        public void SetImageResource(int resId) { Image = BitmapFactory.DecodeResource(null, resId); }
        /// <summary>
        /// The drawable is ignored and Image stays as it was, unlike Android, which shows the
        /// drawable.
        /// </summary>
        public void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable) { }
        /// <summary>The tint last set, so the host can show a status colour.</summary>
        public Color? ColorFilter { get; private set; }

        public void SetColorFilter(Color color) { ColorFilter = color; }
        /// <summary>
        /// Alpha is ignored in this stub, while Android changes the image's opacity.
        /// </summary>
        public void SetAlpha(int alpha) { }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }

        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool Indeterminate { get; set; } = true;

        public int Progress { get; set; }

        public int Max { get; set; } = 100;
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Orientation Orientation { get; set; }

        internal override void ApplyAttributes(XmlAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            if (attrs.Android("orientation") == "vertical")
                Orientation = Orientation.Vertical;
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }

        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }

        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Does nothing here, while Android scrolls the content to that position.
        /// </summary>
        public void SmoothScrollTo(int x, int y) { }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }

        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Does nothing here, while Android scrolls the content to that position.
        /// </summary>
        public void SmoothScrollTo(int x, int y) { }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        private Toast(Context context, string text, ToastLength duration)
        {
            Text = text;
            Duration = duration;
            View = new TextView(context) { Text = text };
        }

        /// <summary>Stand-in: the toast's text.</summary>
        public string Text { get; }

        public ToastLength Duration { get; set; }

        public View View { get; set; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            if (!AndroidPlatform.IsMainThread)
                throw new Java.Lang.RuntimeException("Can't toast on a thread that has not called Looper.prepare()");
            return new Toast(context, text, duration);
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration) => MakeText(context, context.Resources.GetString(resId), duration);

        /// <summary>
        /// Gravity and offsets are ignored here, while Android places the toast by them.
        /// </summary>
        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }

        public void Show() => AndroidPlatform.Toasted(this);
    }
}
