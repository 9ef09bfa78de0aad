using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Math = System.Math;

namespace connect.CustomControls.CustomViewPager
{
    /// <summary>
    /// Very short definition of this class is this : listens for scrolls and decides whether you intended to scroll vertically and the children should get those events or you intended to scroll
    /// horizontally and the ViewPager should slide to the left/right
    /// </summary>
    public class SmartViewPager : ViewPager
    {
        /// <summary>
        /// Set once a drag is judged horizontal, and held until the finger lifts, so a gesture is
        /// not re-judged partway through.
        /// </summary>
        readonly GestureDetector _mGestureDetector;
        bool _mIsLockOnHorizontalAxis = false;

        public SmartViewPager(Context context) : base(context)
        {
            _mGestureDetector = new GestureDetector(context, new XScrollDetector());
        }
        public SmartViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _mGestureDetector = new GestureDetector(context, new XScrollDetector());
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (!_mIsLockOnHorizontalAxis)
            {
                // The detector returns true only from OnScroll, and only when the move is wider
                // than it is tall.
                _mIsLockOnHorizontalAxis = _mGestureDetector.OnTouchEvent(e);
            }

            // Releasing the lock on Up lets the next gesture be judged fresh.
            if (e.Action == MotionEventActions.Up)
            {
                _mIsLockOnHorizontalAxis = false;
            }

            // While locked, the parent may not intercept, so the pager keeps the horizontal swipe.
            Parent.RequestDisallowInterceptTouchEvent(_mIsLockOnHorizontalAxis);
            return base.OnTouchEvent(e);
        }

        class XScrollDetector : GestureDetector.SimpleOnGestureListener
        {
            public override bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
            {
                // Ties count as vertical, since the comparison is strictly greater.
                return Math.Abs(distanceX) > Math.Abs(distanceY);
            }
        }
    }
}
