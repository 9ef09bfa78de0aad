// Stand-in for connect.Library's PageSelectedEventHandler/PageSelectedEventArgs (view-pager indicator library): the page a pager moved to.
using System;

namespace connect.Library
{
    public delegate void PageSelectedEventHandler(object sender, PageSelectedEventArgs args);

    public class PageSelectedEventArgs : EventArgs
    {
        public int Position { get; set; }
    }
}
