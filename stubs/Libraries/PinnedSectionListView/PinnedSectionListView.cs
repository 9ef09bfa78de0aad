// Stand-in for com.hb.views.PinnedSectionListView (PinnedSectionListView library): a ListView whose adapter marks the view types that stay pinned at the top; no drawing.
using Android.Content;
using Android.Util;
using Android.Widget;

namespace com.hb.views
{
    public interface IPinnedSectionListAdapter : IListAdapter
    {
        bool IsItemViewTypePinned(int viewType);
    }

    public class PinnedSectionListView : ListView
    {
        public PinnedSectionListView(Context context) : this(context, null) { }

        public PinnedSectionListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
