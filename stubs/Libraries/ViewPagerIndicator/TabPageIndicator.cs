// Stand-in for connect.Library.TabPageIndicator (view-pager indicator library): one tab per pager page, titled from the adapter, following the pager.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Widget;

namespace connect.Library
{
    public class TabPageIndicator : HorizontalScrollView
    {
        private ViewPager _viewPager;
        private int _selectedTabIndex;

        public TabPageIndicator(Context context) : this(context, null) { }

        public TabPageIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>Raised when the pager moves to another page (by swipe, by code or by selecting a tab).</summary>
        public event PageSelectedEventHandler PageSelected;

        /// <summary>The tab titles, one per page of the pager's adapter (empty before SetViewPager).</summary>
        public IReadOnlyList<string> Tabs
        {
            get
            {
                var tabs = new List<string>();
                var adapter = _viewPager?.Adapter;
                for (int i = 0; adapter != null && i < adapter.Count; i++)
                    tabs.Add(adapter.GetPageTitleFormatted(i)?.ToString() ?? string.Empty);
                return tabs;
            }
        }

        /// <summary>The selected tab; setting it (selecting a tab) moves the pager to that page.</summary>
        public int CurrentItem
        {
            get { return _selectedTabIndex; }
            set
            {
                if (_viewPager == null)
                    throw new InvalidOperationException("ViewPager has not been bound.");
                _viewPager.CurrentItem = value;
                _selectedTabIndex = _viewPager.CurrentItem;
            }
        }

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
            _selectedTabIndex = view.CurrentItem;
        }

        private void OnPagerPageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            _selectedTabIndex = e.Position;
            PageSelected?.Invoke(this, new PageSelectedEventArgs { Position = e.Position });
        }
    }
}
