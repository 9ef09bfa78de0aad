// Stand-in for the v4 DrawerLayout and SlidingPaneLayout: a drawer is a child with android:layout_gravity; opening
// and closing report to the listener and the Drawer* events on the next main-loop turn (after the slide, as on a phone).
using System;
using System.Collections.Generic;
using System.Linq;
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

        public event EventHandler<DrawerOpenedEventArgs> DrawerOpened;

        public void SetDrawerShadow(int resId, int gravity) { }

        public void SetDrawerListener(IDrawerListener listener) => _listener = listener;

        public void AddDrawerListener(IDrawerListener listener) => _listener = listener;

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

        private View DrawerFor(int gravity)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (!IsDrawerView(child))
                    continue;
                var side = child.LayoutGravity;
                bool end = side.Contains("end") || side.Contains("right");
                bool wantEnd = gravity == (int)GravityFlags.End || gravity == (int)GravityFlags.Right;
                if (end == wantEnd)
                    return child;
            }
            return null;
        }

        public bool IsDrawerOpen(View drawer) => _open.Contains(drawer);

        public bool IsDrawerOpen(int gravity) => DrawerFor(gravity) is View v && _open.Contains(v);

        public bool IsDrawerVisible(View drawer) => IsDrawerOpen(drawer);

        public void OpenDrawer(View drawerView)
        {
            if (!IsDrawerView(drawerView))
                throw new Java.Lang.IllegalArgumentException("View " + drawerView + " is not a sliding drawer");
            if (!_open.Add(drawerView))
                return;
            AndroidPlatform.Post(() =>
            {
                _listener?.OnDrawerOpened(drawerView);
                DrawerOpened?.Invoke(this, new DrawerOpenedEventArgs(drawerView));
            });
        }

        public void OpenDrawer(int gravity)
        {
            var drawer = DrawerFor(gravity) ?? throw new Java.Lang.IllegalArgumentException("No drawer view found with gravity " + gravity);
            OpenDrawer(drawer);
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

        public void CloseDrawer(int gravity)
        {
            var drawer = DrawerFor(gravity);
            if (drawer != null)
                CloseDrawer(drawer);
        }

        public void CloseDrawers()
        {
            foreach (var drawer in _open.ToList())
                CloseDrawer(drawer);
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

        public class DrawerOpenedEventArgs : EventArgs
        {
            public DrawerOpenedEventArgs(View drawerView) { DrawerView = drawerView; }

            public View DrawerView { get; }
        }
    }

    public class SlidingPaneLayout : ViewGroup
    {
        public SlidingPaneLayout(Context context) : base(context) { }

        public SlidingPaneLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool IsOpen { get; private set; }

        public bool OpenPane() => IsOpen = true;

        public bool ClosePane() => !(IsOpen = false);

        public override bool OnInterceptTouchEvent(MotionEvent ev) => false;
    }
}
