/*
 * Shows aggregated turbine status counts for one site as label/value rows, whose number follows
 * the latest live data. StatisticViewWrapper inflates one row and offers text and color setters,
 * and SiteStaticticsFragment keeps a list of these wrappers whose views are children of
 * _statisticBox. UpdateUI is registered with the parent holder's SiteLiveDataLoader between
 * OnResume and OnPause. It groups results by name, reuses or creates wrappers, periodically
 * rotates their order and removes surplus rows. Tapping switches MainActivity to the parks view,
 * and the end of the enter animation scrolls the pager to a pending position.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using connect.Utility;
using Core.Holders.Results;
using System;
using System.Collections.Generic;
using System.Linq;
using QuavaRel.MiScoutApp.Core.Holders;
using QuavaRel.MiScoutApp.Core.Holders.Results;
using Android.Content;

namespace connect.Fragments.PagerFragments
{
    /// <summary>
    /// Only Create builds instances, and it binds LabelView and ValueView before returning the
    /// wrapper.
    /// </summary>
    public class StatisticViewWrapper
    {
        private StatisticViewWrapper()
        { }

        public View View { get; set; }

        private TextView LabelView { get; set; }

        private TextView ValueView { get; set; }

        public void SetLabel(string text)
        {
            LabelView.Text = text;
        }

        public void SetValue(string text)
        {
            ValueView.Text = text;
        }

        /// <summary>
        /// Applies the same color to both the label and the value.
        /// </summary>
        public void SetColor(Android.Graphics.Color color)
        {
            LabelView.SetTextColor(color);
            ValueView.SetTextColor(color);
        }

        public static StatisticViewWrapper Create(Android.Support.V4.App.Fragment fragment)
        {
            // The row is inflated with a null root, so it is not attached anywhere; the caller
            // adds View to its container itself.
            StatisticViewWrapper wrapper = new StatisticViewWrapper
            {
                View = fragment.LayoutInflater.Inflate(Resource.Layout.AggregatedStatisticsRow, null)
            };
            wrapper.LabelView = wrapper.View.FindViewById<TextView>(Resource.Id.txtLabel);
            wrapper.ValueView = wrapper.View.FindViewById<TextView>(Resource.Id.txtValue);
            Typeface fontType = FontCache.Get("fonts/calibri.otf");
            wrapper.LabelView.SetTypeface(fontType, TypefaceStyle.Normal);
            wrapper.ValueView.SetTypeface(fontType, TypefaceStyle.Normal);
            return wrapper;
        }
    }

    public class SiteStaticticsFragment : Fragment, Android.Views.Animations.Animation.IAnimationListener
    {
        /// <summary>
        /// Holds the wrappers in the order UpdateUI fills them; each wrapper's View is also a child
        /// of _statisticBox.
        /// </summary>
        List<StatisticViewWrapper> _viewElements = new List<StatisticViewWrapper>();
        int _siteHolderId;
        SiteHolder _currentSite;
        /// <summary>
        /// Holds the time of the last rotation in UpdateUI; it starts at construction, so the first
        /// rotation needs more than one second after that.
        /// </summary>
        DateTime _lastUpdated = DateTime.Now;
        private TextView _txtStatistics;
        private LinearLayout _statisticBox;
        private LinearLayout _rootBox;

        public static SiteStaticticsFragment NewInstance(int siteHolderId)
        {
            var siteStaticticsFragment = new SiteStaticticsFragment();
            var args = new Bundle();
            args.PutInt("siteHolderID", siteHolderId);
            siteStaticticsFragment.Arguments = args;
            return siteStaticticsFragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Falls back to 0 when Arguments is missing.
            _siteHolderId = Arguments?.GetInt("siteHolderID") ?? 0;
            // The explicit cast throws if the holder with this id is not a SiteHolder.
            _currentSite = (SiteHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(_siteHolderId);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.SiteStatistics, container, false);
            _statisticBox = view.FindViewById<LinearLayout>(Resource.Id.LinearLayoutSiteFindingWrapper);
            _rootBox = view.FindViewById<LinearLayout>(Resource.Id.RootLayout);
            Typeface fontType = FontCache.Get("fonts/calibri.otf");
            _txtStatistics = view.FindViewById<TextView>(Resource.Id.txtStatistics);
            _txtStatistics.SetTypeface(fontType, TypefaceStyle.Normal);
           
            // Highlights the border when the pager selected the statistics fragment and the
            // current pager position equals this site's position in its parent.
            if (MainActivity.StatisticFragmentSelectedByPager && MainActivity.CurrentPosition == _currentSite.PositionInParent)
            {
                _rootBox.SetBackgroundResource(Resource.Drawable.border_white_clicked);
            }
            
            return view;
        }

        void UpdateUI(object sender, LiveDataEventArgs e)
        {
            // Picks this site's entry out of the shared live-data event.
            LiveDataResult data = e.GetResultByTarget(_currentSite.Id);
            _txtStatistics.Text = $"{_currentSite.SiteData.Name} {Resources.GetString(Resource.String.SiteFindingSubTitle)}";
            switch (e.Result)
            {
                case QuavaRel.MiScoutApp.Core.Holders.LiveDataLoader.LiveDownloadingResult.Done:

                    // Without aggregated data the rows from the previous update stay as they are.
                    if (data?.TurbineStatusDetailedAggregated == null)
                    {
                        break;
                    }
                    var grouped = data.TurbineStatusDetailedAggregated.GroupBy(el => el.Name);

                    //remove the last element and move to top
                    if ((DateTime.Now - _lastUpdated).TotalMilliseconds > 1000 && _viewElements.Count >= 5)
                    {
                        // Only the list order moves, not the child views in _statisticBox. For
                        // example, with five rows V1..V5 the list becomes V5,V1..V4, so the next
                        // fill writes group 1 into the bottom view. Each shown entry then moves up
                        // one place, at most once per second.
                        var viewProvider = _viewElements[_viewElements.Count -1];
                        _viewElements.Remove(viewProvider);
                        _viewElements.Insert(0, viewProvider);
                        _lastUpdated = DateTime.Now;
                    }

                    // idx counts the groups, and a new row is appended whenever there are more
                    // groups than wrappers.
                    int idx = 0;
                    foreach (var row in grouped)
                    {
                        idx++;
                        if (_viewElements.Count < idx)
                        {
                            var viewProvider = StatisticViewWrapper.Create(this);
                            _viewElements.Add(viewProvider);
                            _statisticBox.AddView(viewProvider.View);
                        }

                        // Sums Count over all entries that share a Name; the color is taken from
                        // the first entry of the group.
                        var count = row.Sum(el => el.Count);
                        var color = row.FirstOrDefault().Color;

                        var wrapper = _viewElements[idx - 1];
                        wrapper.SetLabel(row.Key);
                        wrapper.SetValue(count.ToString());
                        wrapper.SetColor(DrawingUtils.CreateColorFromDrawingsColor(Core.Holders.MiScoutWebColors.GetColor(color)));
                    }
                    // Drops wrappers beyond the group count from the end of the list and removes
                    // their views from the box.
                    while (_viewElements.Count > idx)
                    {
                        var viewProvider = _viewElements[_viewElements.Count - 1];
                        _statisticBox.RemoveView(viewProvider.View);
                        _viewElements.Remove(viewProvider);
                    }
                    break;
                case QuavaRel.MiScoutApp.Core.Holders.LiveDataLoader.LiveDownloadingResult.DataNotAvaible:
                case QuavaRel.MiScoutApp.Core.Holders.LiveDataLoader.LiveDownloadingResult.ConnectionLost:
                    // A lost connection or missing data clears every row while the fragment is
                    // attached; a cancelled request keeps them.
                    if (IsAdded)
                    {
                        UpdateUIwithDataNotAvailable();
                    }
                    break;
                case QuavaRel.MiScoutApp.Core.Holders.LiveDataLoader.LiveDownloadingResult.RequestIsCancelled:
                    break;
            }
        }

        /// <summary>
        /// Removes every row from both the list and the box; the title text is left unchanged.
        /// </summary>
        private void UpdateUIwithDataNotAvailable()
        {
            while (_viewElements.Count > 0)
            {
                var viewProvider = _viewElements[_viewElements.Count - 1];
                _statisticBox.RemoveView(viewProvider.View);
                _viewElements.Remove(viewProvider);
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            _rootBox.Click += _box_Click;
            _statisticBox.Click += _box_Click;
            // The handler goes to the parent TreeHolder's SiteLiveDataLoader and is removed again
            // in OnPause.
            if (IsAdded)
            {
                ((TreeHolder)_currentSite.ParentHolder).SiteLiveDataLoader.AddHandler(UpdateUI);
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            _rootBox.Click -= _box_Click;
            _statisticBox.Click -= _box_Click;
            ((TreeHolder)_currentSite.ParentHolder).SiteLiveDataLoader.RemoveHandler(UpdateUI);
        }

        private void _box_Click(object sender, EventArgs e)
        {
            // Switching needs MainActivity as the host and a site whose Plants is not null.
            if (!(Activity is MainActivity mainActivity) || _currentSite.Plants == null)
            {
                return;
            }
            mainActivity.SwitchScreens(ParksViewFragment.NewInstance(_siteHolderId), true);
        }

        public override Animation OnCreateAnimation(int transit, bool enter, int nextAnim)
        {
            // Fades in when entering and out when leaving; only the enter animation gets this
            // fragment as its listener.
            var animator = AnimationUtils.LoadAnimation(Activity, enter ? Android.Resource.Animation.FadeIn : Android.Resource.Animation.FadeOut);
            if (animator != null && enter)
            {
                animator.SetAnimationListener(this);
            }
            return animator;
        }

        public void OnAnimationEnd(Animation animation)
        {
            // A pending position above 0 is applied once and then reset to -1; position 0 never
            // triggers the scroll.
            if (MainActivity.CurrentPosition > 0)
            {
                MainActivity.SwitchScrollerToCurrentPager(MainActivity.CurrentPosition);
                MainActivity.CurrentPosition = -1;
            }
        }

        public void OnAnimationRepeat(Animation animation) { }

        public void OnAnimationStart(Animation animation)
        { }
    }
}
