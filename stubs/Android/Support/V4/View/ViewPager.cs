// Stand-in for the v4 ViewPager and PagerAdapter: pages are instantiated for CurrentItem ± OffscreenPageLimit on the
// first main-loop turn after the adapter is set (Android's first layout pass), then on every page change or notify.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        internal event Action Changed;

        public abstract int Count { get; }

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            throw new NotSupportedException("Required method instantiateItem was not overridden");
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            throw new NotSupportedException("Required method destroyItem was not overridden");
        }

        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object) { }

        public virtual void StartUpdate(ViewGroup container) { }

        public virtual void FinishUpdate(ViewGroup container) { }

        public virtual bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object) => view == @object;

        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;

        public string GetPageTitle(int position) => GetPageTitleFormatted(position)?.ToString();

        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public class ViewPager : ViewGroup
    {
        private PagerAdapter _adapter;
        private int _currentItem;
        private int _offscreenPageLimit = 1;
        private bool _populated;
        private bool _populatePosted;
        private readonly SortedDictionary<int, Java.Lang.Object> _items = new SortedDictionary<int, Java.Lang.Object>();

        public ViewPager(Context context) : base(context) { }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null)
                {
                    _adapter.Changed -= DataSetChanged;
                    DestroyAll();
                }
                _adapter = value;
                _populated = false;
                _currentItem = 0;
                if (value != null)
                {
                    value.Changed += DataSetChanged;
                    RequestPopulate();
                }
            }
        }

        public int CurrentItem
        {
            get => _currentItem;
            set => SetCurrentItem(value, true);
        }

        public int OffscreenPageLimit
        {
            get => _offscreenPageLimit;
            set
            {
                _offscreenPageLimit = Math.Max(1, value);
                if (_populated)
                    Populate();
            }
        }

        /// <summary>Stand-in: the object of the current page, or null.</summary>
        public Java.Lang.Object CurrentPage => _items.TryGetValue(_currentItem, out var page) ? page : null;

        /// <summary>
        /// smoothScroll is ignored: the page changes at once, where Android animates the scroll
        /// when it is true.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            // With no adapter or no pages, Android's ViewPager ignores the call; this stub still
            // stores the item and raises a negative one to 0.
            if (_adapter != null && _adapter.Count > 0)
                item = Math.Max(0, Math.Min(item, _adapter.Count - 1));
            else if (item < 0)
                item = 0;
            bool changed = item != _currentItem;
            _currentItem = item;
            if (_populated)
                Populate();
            if (changed)
                PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        /// <summary>
        /// Touches never change the page here; Android's ViewPager turns drags into page swipes.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e) => false;

        public override bool OnInterceptTouchEvent(MotionEvent ev) => false;

        private void RequestPopulate()
        {
            if (_populatePosted)
                return;
            _populatePosted = true;
            AndroidPlatform.Post(() =>
            {
                _populatePosted = false;
                if (_adapter != null && !_populated)
                    Populate();
            });
        }

        private void DataSetChanged()
        {
            if (!_populated)
                return;
            _adapter.StartUpdate(this);
            foreach (var pair in _items.ToList())
            {
                // Only PositionNone is acted on; a page whose position changed keeps its old key,
                // where Android's ViewPager moves it to the new position.
                if (_adapter.GetItemPosition(pair.Value) == PagerAdapter.PositionNone)
                {
                    _items.Remove(pair.Key);
                    _adapter.DestroyItem(this, pair.Key, pair.Value);
                }
            }
            _adapter.FinishUpdate(this);
            if (_currentItem >= _adapter.Count)
                _currentItem = Math.Max(0, _adapter.Count - 1);
            Populate();
        }

        private void DestroyAll()
        {
            if (_items.Count == 0)
                return;
            _adapter.StartUpdate(this);
            foreach (var pair in _items.ToList())
            {
                _items.Remove(pair.Key);
                _adapter.DestroyItem(this, pair.Key, pair.Value);
            }
            _adapter.FinishUpdate(this);
        }

        /// <summary>Makes the pages CurrentItem ± OffscreenPageLimit live and the current one primary (Android's populate).</summary>
        internal void Populate()
        {
            if (_adapter == null)
                return;
            _populated = true;
            int count = _adapter.Count;
            if (count > 0)
                _currentItem = Math.Max(0, Math.Min(_currentItem, count - 1));
            int first = Math.Max(0, _currentItem - _offscreenPageLimit);
            int last = Math.Min(count - 1, _currentItem + _offscreenPageLimit);
            _adapter.StartUpdate(this);
            foreach (var pair in _items.Where(p => p.Key < first || p.Key > last).ToList())
            {
                _items.Remove(pair.Key);
                _adapter.DestroyItem(this, pair.Key, pair.Value);
            }
            // The current page first, then its left neighbours outwards, then its right ones, as Android does.
            var order = new[] { _currentItem }.Concat(Enumerable.Range(first, _currentItem - first).Reverse())
                .Concat(Enumerable.Range(_currentItem + 1, Math.Max(0, last - _currentItem)));
            foreach (int position in count > 0 ? order : Enumerable.Empty<int>())
            {
                if (_items.ContainsKey(position))
                    continue;
                var item = _adapter.InstantiateItem(this, position);
                if (item != null)
                    _items[position] = item;
            }
            if (_items.TryGetValue(_currentItem, out var primary))
                _adapter.SetPrimaryItem(this, _currentItem, primary);
            _adapter.FinishUpdate(this);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }

            public int Position { get; }
        }
    }
}
