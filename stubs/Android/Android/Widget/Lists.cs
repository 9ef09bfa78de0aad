// Stand-in for the Android.Widget adapters and adapter views (ListView, Spinner): rows come from the adapter's
// GetView on the next main-loop turn after the adapter is set or changes, as Android's layout pass does.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter
    {
        int Count { get; }
        bool HasStableIds { get; }
        bool IsEmpty { get; }
        int ViewTypeCount { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        int GetItemViewType(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        void RegisterDataSetObserver(DataSetObserver observer);
        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    public interface IListAdapter : IAdapter
    {
        bool AreAllItemsEnabled();
        bool IsEnabled(int position);
    }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        private readonly List<DataSetObserver> _observers = new List<DataSetObserver>();

        protected BaseAdapter() { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual bool HasStableIds => false;
        public virtual bool IsEmpty => Count == 0;
        public virtual int ViewTypeCount => 1;
        public virtual int GetItemViewType(int position) => 0;
        public virtual bool AreAllItemsEnabled() => true;
        public virtual bool IsEnabled(int position) => true;
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);

        public virtual void RegisterDataSetObserver(DataSetObserver observer)
        {
            lock (_observers)
                _observers.Add(observer);
        }

        public virtual void UnregisterDataSetObserver(DataSetObserver observer)
        {
            lock (_observers)
                _observers.Remove(observer);
        }

        public virtual void NotifyDataSetChanged()
        {
            DataSetObserver[] observers;
            lock (_observers)
                observers = _observers.ToArray();
            foreach (var observer in observers)
                observer.OnChanged();
        }

        public virtual void NotifyDataSetInvalidated()
        {
            DataSetObserver[] observers;
            lock (_observers)
                observers = _observers.ToArray();
            foreach (var observer in observers)
                observer.OnInvalidated();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        protected BaseAdapter() { }

        public abstract T this[int position] { get; }

        public sealed override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object;
    }

    public class ArrayAdapter : BaseAdapter
    {
        private readonly int _resource;
        private readonly int _textViewResourceId;
        internal readonly List<object> Items;

        public ArrayAdapter(Context context, int resource, int textViewResourceId, System.Collections.IEnumerable objects)
        {
            Context = context;
            _resource = resource;
            _textViewResourceId = textViewResourceId;
            Items = objects == null ? new List<object>() : objects.Cast<object>().ToList();
        }

        public Context Context { get; }

        public override int Count => Items.Count;

        public override Java.Lang.Object GetItem(int position) => Items[position] as Java.Lang.Object ?? new Java.Lang.String(Items[position]?.ToString());

        public override long GetItemId(int position) => position;

        /// <summary>Inflates the row layout and puts the item's text in its TextView.</summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? new LayoutInflater(Context).Inflate(_resource, parent, false);
            var text = _textViewResourceId != 0 ? view.FindViewById<TextView>(_textViewResourceId) : view as TextView;
            if (text != null)
                text.Text = Items[position]?.ToString();
            return view;
        }

        public void SetDropDownViewResource(int resource) { }

        public void Clear()
        {
            Items.Clear();
            NotifyDataSetChanged();
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource) : base(context, resource, 0, new List<T>()) { }

        public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource, 0, objects) { }

        public ArrayAdapter(Context context, int resource, T[] objects) : base(context, resource, 0, objects) { }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects) : base(context, resource, textViewResourceId, objects) { }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, T[] objects) : base(context, resource, textViewResourceId, objects) { }

        public new T GetItem(int position) => (T)Items[position];

        public int GetPosition(T item) => Items.IndexOf(item);

        public void Add(T item)
        {
            Items.Add(item);
            NotifyDataSetChanged();
        }

        public void AddAll(IEnumerable<T> items)
        {
            Items.AddRange(items.Cast<object>());
            NotifyDataSetChanged();
        }

        public void Insert(T item, int index)
        {
            Items.Insert(index, item);
            NotifyDataSetChanged();
        }

        public void Remove(T item)
        {
            Items.Remove(item);
            NotifyDataSetChanged();
        }
    }

    public enum ChoiceMode
    {
        None = 0,
        Single = 1,
        Multiple = 2
    }

    public abstract class AdapterView : ViewGroup
    {
        private readonly Observer _observer;
        private bool _refreshPosted;

        protected AdapterView(Context context) : base(context) { _observer = new Observer(this); }

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { _observer = new Observer(this); }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public event EventHandler<NothingSelectedEventArgs> NothingSelected;

        /// <summary>The adapter behind the view (whatever the subclass types it as).</summary>
        public abstract IAdapter RawAdapter { get; }

        public int Count => RawAdapter?.Count ?? 0;

        public Java.Lang.Object GetItemAtPosition(int position) => RawAdapter?.GetItem(position);

        /// <summary>Raises ItemClick as a tap on row <paramref name="position"/> does; false if nobody listens.</summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            var handler = ItemClick;
            if (handler == null)
                return false;
            handler(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        internal void RaiseItemSelected(int position)
        {
            if (position < 0)
                NothingSelected?.Invoke(this, new NothingSelectedEventArgs(this));
            else
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(0), position, RawAdapter?.GetItemId(position) ?? position));
        }

        internal void Observe(IAdapter oldAdapter, IAdapter newAdapter)
        {
            oldAdapter?.UnregisterDataSetObserver(_observer);
            newAdapter?.RegisterDataSetObserver(_observer);
            RequestRefresh();
        }

        /// <summary>Rebuilds the rows on the next main-loop turn (one rebuild for many changes).</summary>
        internal void RequestRefresh()
        {
            if (_refreshPosted)
                return;
            _refreshPosted = true;
            AndroidPlatform.Post(() =>
            {
                _refreshPosted = false;
                Refresh();
            });
        }

        /// <summary>Builds the row views from the adapter now (Android does this in its layout pass).</summary>
        public virtual void Refresh()
        {
            RemoveAllViews();
            var adapter = RawAdapter;
            if (adapter == null)
                return;
            for (int i = 0; i < adapter.Count; i++)
            {
                var row = adapter.GetView(i, null, this);
                if (row != null)
                    AddView(row);
            }
        }

        private sealed class Observer : DataSetObserver
        {
            private readonly AdapterView _owner;

            public Observer(AdapterView owner) { _owner = owner; }

            public override void OnChanged() => _owner.RequestRefresh();

            public override void OnInvalidated() => _owner.RequestRefresh();
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemLongClickEventArgs : ItemClickEventArgs
        {
            public ItemLongClickEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }

            public bool Handled { get; set; } = true;
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }

        public class NothingSelectedEventArgs : EventArgs
        {
            public NothingSelectedEventArgs(AdapterView parent) { Parent = parent; }

            public AdapterView Parent { get; }
        }
    }

    public abstract class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context) { }

        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool FastScrollEnabled { get; set; }

        public ChoiceMode ChoiceMode { get; set; }

        public void SetSelection(int position) { }

        public void SmoothScrollToPosition(int position) { }
    }

    public class ListView : AbsListView
    {
        private IListAdapter _adapter;

        public ListView(Context context) : base(context) { }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public ListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }

        public virtual IListAdapter Adapter
        {
            get => _adapter;
            set
            {
                var old = _adapter;
                _adapter = value;
                Observe(old, value);
            }
        }

        public override IAdapter RawAdapter => _adapter;

        internal override void ApplyAttributes(XmlAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            var entries = attrs.Android("entries");
            if (entries != null)
                Adapter = new ArrayAdapter<string>(Context, Android.Resource.Layout.SimpleListItem1, Context.Resources.GetStringArray(Content.Res.ResourceTable.ResolveReference(entries)));
        }
    }

    public class GridView : ListView
    {
        public GridView(Context context) : base(context) { }

        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Spinner : AdapterView
    {
        private ISpinnerAdapter _adapter;
        private int _selected = -1;

        public Spinner(Context context) : base(context) { }

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public ISpinnerAdapter Adapter
        {
            get => _adapter;
            set
            {
                var old = _adapter;
                _adapter = value;
                _selected = value != null && value.Count > 0 ? 0 : -1;
                Observe(old, value);
                int selected = _selected;
                AndroidPlatform.Post(() => RaiseItemSelected(selected));
            }
        }

        public override IAdapter RawAdapter => _adapter;

        public int SelectedItemPosition => _selected;

        public Java.Lang.Object SelectedItem => _selected >= 0 ? _adapter.GetItem(_selected) : null;

        /// <summary>Selects a row as the user does; raises ItemSelected if it changed.</summary>
        public void SetSelection(int position)
        {
            if (_adapter == null || position < 0 || position >= _adapter.Count || position == _selected)
                return;
            _selected = position;
            Refresh();
            RaiseItemSelected(position);
        }

        /// <summary>Shows the selected row only.</summary>
        public override void Refresh()
        {
            RemoveAllViews();
            if (_adapter != null && _selected >= 0 && _selected < _adapter.Count)
                AddView(_adapter.GetView(_selected, null, this));
        }

        internal override void ApplyAttributes(XmlAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            var entries = attrs.Android("entries");
            if (entries != null)
                Adapter = new ArrayAdapter<string>(Context, Android.Resource.Layout.SimpleSpinnerItem, Context.Resources.GetStringArray(Content.Res.ResourceTable.ResolveReference(entries)));
        }
    }
}

namespace Android.Database
{
    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }

        public virtual void OnInvalidated() { }
    }
}
