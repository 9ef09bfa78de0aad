using Android.Content;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;

namespace connect.CustomControls.CustomSlidingPanel
{
    public class CustomSlidingPaneLayout:SlidingPaneLayout
    {
        //InterceptTouchEvent is disabled because conflict occurs if viewpager present on the left page.
        public CustomSlidingPaneLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Always false, so touches always go to the children and the pane is never dragged open by
        /// intercepting.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev){
            return false;
        }
    }
}
