// Stand-in for connect.Library.TabPageIndicator (view-pager indicator library): one tab (a TextView) per pager page, titled from the adapter, following the pager; no drawing.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Widget;

namespace connect.Library
{
    public class TabPageIndicator : HorizontalScrollView
    {
        private readonly LinearLayout _tabLayout;
        private ViewPager _viewPager;
        private int _selectedTabIndex;

        public TabPageIndicator(Context context) : this(context, null) { }

        public TabPageIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _tabLayout = new LinearLayout(context);
            AddView(_tabLayout);
        }

        /// <summary>Raised when the pager moves to another page (by swipe, by code or by a tab click).</summary>
        public event PageSelectedEventHandler PageSelected;

        /// <summary>The tabs, one per page; the selected one has Selected set, and clicking one moves the pager.</summary>
        public IReadOnlyList<TextView> Tabs => Enumerable.Range(0, _tabLayout.ChildCount).Select(i => (TextView)_tabLayout.GetChildAt(i)).ToList();

        /// <summary>The selected tab; setting it moves the pager to that page.</summary>
        public int CurrentItem
        {
            get { return _selectedTabIndex; }
            set
            {
                if (_viewPager == null)
                    throw new InvalidOperationException("ViewPager has not been bound.");
                _viewPager.CurrentItem = value;
                Select(_viewPager.CurrentItem);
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
            NotifyDataSetChanged();
        }

        /// <summary>Rebuilds the tabs from the pager's adapter.</summary>
        public void NotifyDataSetChanged()
        {
            _tabLayout.RemoveAllViews();
            var adapter = _viewPager.Adapter;
            for (int i = 0; i < adapter.Count; i++)
            {
                int index = i;
                var tab = new TextView(Context) { Text = adapter.GetPageTitle(i) ?? string.Empty, Focusable = true, Clickable = true };
                tab.Click += (sender, e) => CurrentItem = index;
                _tabLayout.AddView(tab);
            }
            Select(_viewPager.CurrentItem);
        }

        private void Select(int index)
        {
            _selectedTabIndex = index;
            for (int i = 0; i < _tabLayout.ChildCount; i++)
                _tabLayout.GetChildAt(i).Selected = i == index;
        }

        private void OnPagerPageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            Select(e.Position);
            PageSelected?.Invoke(this, new PageSelectedEventArgs { Position = e.Position });
        }
    }
}
