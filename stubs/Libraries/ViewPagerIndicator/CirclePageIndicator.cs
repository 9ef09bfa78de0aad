// Stand-in for connect.Library.CirclePageIndicator (view-pager indicator library): one dot per pager page, the current one filled, following the pager; no drawing.
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace connect.Library
{
    public class CirclePageIndicator : View
    {
        private ViewPager _viewPager;
        private int _currentPage;

        public CirclePageIndicator(Context context) : this(context, null) { }

        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public float Radius { get; private set; } = 3;
        public Color FillColor { get; private set; } = Color.White;
        public float StrokeWidth { get; private set; } = 1;
        public bool Snap { get; private set; }

        /// <summary>The number of dots: the page count of the pager's adapter.</summary>
        public int PageCount => _viewPager?.Adapter?.Count ?? 0;

        /// <summary>The filled dot; setting it moves the pager to that page.</summary>
        public int CurrentItem
        {
            get { return _currentPage; }
            set
            {
                if (_viewPager == null)
                    throw new InvalidOperationException("ViewPager has not been bound.");
                _viewPager.CurrentItem = value;
                _currentPage = _viewPager.CurrentItem;
            }
        }

        public void SetRadius(float radius) => Radius = radius;
        public void SetFillColor(Color fillColor) => FillColor = fillColor;
        public void SetStrokeWidth(float strokeWidth) => StrokeWidth = strokeWidth;
        public void SetSnap(bool snap) => Snap = snap;

        public void SetViewPager(ViewPager view)
        {
            if (_viewPager == view)
                return;
            if (view.Adapter == null)
                throw new InvalidOperationException("ViewPager does not have adapter instance.");
            if (_viewPager != null)
                _viewPager.PageSelected -= OnPagerPageSelected;
            _viewPager = view;
            _viewPager.PageSelected += OnPagerPageSelected;
            _currentPage = view.CurrentItem;
        }

        /// <summary>The dots as text, the current page filled: "○●○".</summary>
        public override string ToString()
        {
            return string.Concat(Enumerable.Range(0, PageCount).Select(i => i == _currentPage ? "\u25CF" : "\u25CB"));
        }

        private void OnPagerPageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            _currentPage = e.Position;
        }
    }
}
