/*
 * Lists every site from the shared data tree as a column of swipeable pagers inside a scroll view,
 * each pager followed by a dot indicator. NewInstance(sitePosition) marks one site to be scrolled
 * to and opened on page index 3, and the parameterless NewInstance marks none.
 * SetPagerItemPosition relies on each site adding exactly two children to the column, pager first,
 * so site i's pager sits at child i × 2.
 */
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using connect.Adapters;
using connect.CustomControls.CustomViewPager;
using connect.Utility;
using connect.Library;
using QuavaRel.MiScoutApp.Core.Holders;
using System;
using QuavaRel.MiScoutApp.Core.Communication;

namespace connect.Fragments
{
    public class StartSiteViewFragment : Android.Support.V4.App.Fragment
    {
        #region Members

        /// <summary>
        /// Array index of the site to open; -1 means none.
        /// </summary>
        private int _sitePosition = -1;
        private int _currentPagerFragment = -1;
        private int _sitesCount = 0;
        /// <summary>
        /// Static counter shared by every instance, giving each pager a distinct view Id across
        /// fragment recreations.
        /// </summary>
        private static int _uniquePagerId;
        private ScrollView _scroll;
        private LinearLayout _linearLayout;
        private SmartViewPager _previouslySelectedPager;
        private float _density;
        private int _height;

        #endregion

        #region Event Handlers

        public static StartSiteViewFragment NewInstance(int sitePosition)
        {
            StartSiteViewFragment fragment = new StartSiteViewFragment();
            Bundle bundle = new Bundle();

            bundle.PutInt("siteID", sitePosition);
            bundle.PutInt("currentPager", 3);
            fragment.Arguments = bundle;

            return fragment;
        }

        public static StartSiteViewFragment NewInstance()
        {
            StartSiteViewFragment fragment = new StartSiteViewFragment();

            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without arguments both values stay at -1, so no site is preselected.
            _sitePosition = Arguments != null ? Arguments.GetInt("siteID") : -1;
            _currentPagerFragment = Arguments != null ? Arguments.GetInt("parkID") : -1;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use this to return your custom view for this Fragment
            View view = inflater.Inflate(Resource.Layout.StartSitesView, container, false);

            _density = Resources.DisplayMetrics.Density;
            float fontscale = Resources.Configuration.FontScale;
            // Same height rule as the unit page: at or below font scale 1 the large base height is
            // used, above it the default one, each multiplied by density and font scale.
            if (fontscale <= 1)
            {
                _height = (int)(Constants.LargeFragmentHeight * _density * fontscale);
            }
            else
            {
                _height = (int)(Constants.DefaultFragmentHeight * _density * fontscale);
            }
            try
            {
                SmartViewPager previouslySelectedViewPager = null;
                SiteHolder[] sites = DataHolderSingleton.Instance.TreeHolderProp.Sites;
                _sitesCount = sites.Length;

                _linearLayout = view.FindViewById<LinearLayout>(Resource.Id.linearLayout);
                _scroll = view.FindViewById<ScrollView>(Resource.Id.scrollStartSiteFragment);
                // Each site pager has 4 pages when alarms are allowed and 3 otherwise.
                var numberOfELements = ConnectionManager.Instance.Permissions.alarmsAllowed ? 4 : 3;
                for (int i = 0; i < _sitesCount; i++)
                {
                    _uniquePagerId++;
                    // Each pager takes a fresh Id from the static counter, and an
                    // OffscreenPageLimit of 1 keeps only the neighbouring pages alive.
                    SmartViewPager pager = new SmartViewPager(Activity)
                    {
                        OffscreenPageLimit = 1,
                        Adapter = new SitePagerFragmentAdapter(ChildFragmentManager, numberOfELements, sites[i].Id),
                        LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, _height),
                        Id = _uniquePagerId
                    };

                    CirclePageIndicator cpi = new CirclePageIndicator(Activity, null);
                    cpi.SetRadius(3 * _density);
                    cpi.SetFillColor(Resources.GetColor(Resource.Color.ASection));
                    cpi.SetStrokeWidth(1 * _density);
                    cpi.SetSnap(false);
                    // The top padding adds .75 before truncating, so density 1.5 gives (int)2.25 =
                    // 2; the bottom padding is seven dp, truncated.
                    cpi.SetPadding(0, (int)(1 * _density + .75f), 0, (int)(7 * _density));
                    cpi.SetViewPager(pager);

                    // _sitePosition is compared to the array index, not to the site's Id.
                    if (_sitePosition == i)
                    {
                        cpi.CurrentItem = _currentPagerFragment;

                        previouslySelectedViewPager = pager;
                    }
                    // Adding the pager before its indicator fixes the child-index arithmetic in
                    // SetPagerItemPosition.
                    _linearLayout.AddView(pager);
                    _linearLayout.AddView(cpi);
                }

                // Preselection needs both a position and a matching array index; a position past
                // the last site leaves nothing selected.
                if (_sitePosition > -1)
                {
                    if (previouslySelectedViewPager != null)
                    {
                        SetPagerItemPosition(_sitePosition);
                        previouslySelectedViewPager.CurrentItem = 3;
                        _previouslySelectedPager = previouslySelectedViewPager;
                    }
                }
            }
            catch (Exception)
            {
                // A failure while building sends the user back to login; the view is still
                // returned, possibly only partly filled.
                if (Activity is MainActivity mainActivity)
                {
                    mainActivity.ReturnToLoginactivity();
                }
            }
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The title shows the site count computed in OnCreateView.
            Activity.ActionBar.Title = $"{Resources.GetString(Resource.String.Action_bar_title_your_sites)} {_sitesCount}";
        }

        /// <summary>
        /// Scrolls to the pager of the given site index, opens its page index 3 and remembers that
        /// pager. Calls made before the view exists or with a negative index are ignored, and the
        /// index must be below the site count. On every call that passes the guard, the
        /// selected-by-pager flag ends up true.
        /// </summary>
        public void SetPagerItemPosition(int position)
        {
            if (position <= -1 || _linearLayout == null)
            {
                return;
            }
            if (_previouslySelectedPager != null)
            {
                MainActivity.StatisticFragmentSelectedByPager = false;
            }
            SmartViewPager pager = (SmartViewPager)_linearLayout.GetChildAt(position * 2);
            _scroll.SmoothScrollTo(0, pager.Top);
            MainActivity.StatisticFragmentSelectedByPager = true;
            pager.CurrentItem = 3;
            _previouslySelectedPager = pager;
        }

        #endregion
    }
}
