// Stand-in for the Android.Widget adapters and adapter views (ListView): rows come from the adapter's
// GetView on the next main-loop turn after the adapter is set or changes, as Android's layout pass does.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter
    {
        int Count { get; }
        int ViewTypeCount { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        int GetItemViewType(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        /// <summary>Raised by NotifyDataSetChanged (the adapter views listen).</summary>
        internal event Action Changed;

        protected BaseAdapter() { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual int ViewTypeCount => 1;
        public virtual int GetItemViewType(int position) => 0;

        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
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
            // A missing TextView just leaves the row's text unset here, unlike Android's
            // ArrayAdapter, which throws IllegalStateException when the row or the given id is not
            // a TextView.
            var text = _textViewResourceId != 0 ? view.FindViewById<TextView>(_textViewResourceId) : view as TextView;
            if (text != null)
                text.Text = Items[position]?.ToString();
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource, 0, objects) { }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects) : base(context, resource, textViewResourceId, objects) { }

        public new T GetItem(int position) => (T)Items[position];
    }

    public enum ChoiceMode
    {
        None = 0,
        Single = 1,
        Multiple = 2
    }

    public abstract class AdapterView : ViewGroup
    {
        private bool _refreshPosted;

        protected AdapterView(Context context) : base(context) { }

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>The adapter behind the view (whatever the subclass types it as).</summary>
        public abstract IAdapter RawAdapter { get; }

        public int Count => RawAdapter?.Count ?? 0;

        /// <summary>Raises ItemClick as a tap on row <paramref name="position"/> does; false if nobody listens.</summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            var handler = ItemClick;
            if (handler == null)
                return false;
            handler(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        internal void Observe(IAdapter oldAdapter, IAdapter newAdapter)
        {
            // Only BaseAdapter subclasses are watched for changes, so an adapter that implements
            // IAdapter directly is drawn once, unlike Android, which registers an observer on any
            // adapter.
            if (oldAdapter is BaseAdapter oldBase)
                oldBase.Changed -= RequestRefresh;
            if (newAdapter is BaseAdapter newBase)
                newBase.Changed += RequestRefresh;
            RequestRefresh();
        }

        /// <summary>Rebuilds the rows on the next main-loop turn (one rebuild for many changes).</summary>
        private void RequestRefresh()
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

        /// <summary>Builds a row view per adapter item (Android does this in its layout pass).</summary>
        private void Refresh()
        {
            // The rows are ordinary children here, while Android's AdapterView refuses AddView and
            // RemoveAllViews from callers and lays out its rows itself.
            RemoveAllViews();
            var adapter = RawAdapter;
            if (adapter == null)
                return;
            for (int i = 0; i < adapter.Count; i++)
            {
                // Every item gets a new row, with convertView null, unlike Android, which makes
                // rows only for visible positions and passes recycled views back.
                var row = adapter.GetView(i, null, this);
                if (row != null)
                    AddView(row);
            }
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
    }

    public abstract class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context) { }

        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool FastScrollEnabled { get; set; }

        public ChoiceMode ChoiceMode { get; set; }
    }

    public class ListView : AbsListView
    {
        private IListAdapter _adapter;

        public ListView(Context context) : base(context) { }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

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
}
