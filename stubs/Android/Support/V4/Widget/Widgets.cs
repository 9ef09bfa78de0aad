// Stand-in for the v4 DrawerLayout and SlidingPaneLayout: a drawer is a child with android:layout_gravity; opening
// and closing report to the listener (and DrawerClosed) on the next main-loop turn (after the slide, as on a phone).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.Widget
{
    using View = Android.Views.View;

    public class DrawerLayout : ViewGroup
    {
        private readonly HashSet<View> _open = new HashSet<View>();
        private IDrawerListener _listener;

        public DrawerLayout(Context context) : base(context) { }

        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<DrawerClosedEventArgs> DrawerClosed;

        public void SetDrawerShadow(int resId, int gravity) { }

        public void SetDrawerListener(IDrawerListener listener) => _listener = listener;

        /// <summary>Stand-in: a child with a layout_gravity (start, left, end, right) is a drawer.</summary>
        public bool IsDrawerView(View child) => child != null && child.Parent == this && !string.IsNullOrEmpty(child.LayoutGravity);

        internal View FirstDrawer
        {
            get
            {
                for (int i = 0; i < ChildCount; i++)
                {
                    if (IsDrawerView(GetChildAt(i)))
                        return GetChildAt(i);
                }
                return null;
            }
        }

        /// <summary>
        /// A view that is not a drawer gives false here, where Android's DrawerLayout throws
        /// IllegalArgumentException.
        /// </summary>
        public bool IsDrawerOpen(View drawer) => _open.Contains(drawer);

        public void OpenDrawer(View drawerView)
        {
            if (!IsDrawerView(drawerView))
                throw new Java.Lang.IllegalArgumentException("View " + drawerView + " is not a sliding drawer");
            if (!_open.Add(drawerView))
                return;
            // Only the opened call is made; Android also calls OnDrawerSlide and
            // OnDrawerStateChanged while the drawer moves.
            AndroidPlatform.Post(() => _listener?.OnDrawerOpened(drawerView));
        }

        public void CloseDrawer(View drawerView)
        {
            if (!IsDrawerView(drawerView))
                throw new Java.Lang.IllegalArgumentException("View " + drawerView + " is not a sliding drawer");
            if (!_open.Remove(drawerView))
                return;
            AndroidPlatform.Post(() =>
            {
                _listener?.OnDrawerClosed(drawerView);
                DrawerClosed?.Invoke(this, new DrawerClosedEventArgs(drawerView));
            });
        }

        public interface IDrawerListener
        {
            void OnDrawerClosed(View drawerView);
            void OnDrawerOpened(View drawerView);
            void OnDrawerSlide(View drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }

        public class DrawerClosedEventArgs : EventArgs
        {
            public DrawerClosedEventArgs(View drawerView) { DrawerView = drawerView; }

            public View DrawerView { get; }
        }
    }

    public class SlidingPaneLayout : ViewGroup
    {
        public SlidingPaneLayout(Context context) : base(context) { }

        public SlidingPaneLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public override bool OnInterceptTouchEvent(MotionEvent ev) => false;
    }
}
