/*
 * Hosts a swipeable pager of park pages for one site, with a tab indicator above it. OnCreate
 * looks up the site by id in the shared data holder, and OnCreateView passes its Plants list to
 * ParkFragmentAdapter. While this fragment is resumed, each page change reported by the indicator
 * deactivates the page recorded in _previousPosition and activates the newly selected one. If the
 * site or its plants are missing, the host is sent back to login.
 */
using System;
using System.Text;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using QuavaRel.MiScoutApp.Core.Holders;
using connect.Adapters;
using connect.CustomControls.CustomViewPager;
using connect.Library;

namespace connect.Fragments
{
    public class ParksViewFragment : Fragment
    {
        private int _siteHolderId;
        private int _parkPosition;
        private ParkFragmentAdapter _adapter;
        private SmartViewPager _pager;
        private TabPageIndicator _indicator;
        /// <summary>
        /// Index of the page last activated by a page change. It starts at the initial park
        /// position, so the first swipe deactivates the page shown on open.
        /// </summary>
        private int _previousPosition;

        private SiteHolder _currentSite;

        public static ParksViewFragment NewInstance(int siteHolderId)
        {
            var parksViewFragment = new ParksViewFragment();
            var bundle = new Bundle();
            bundle.PutInt("siteHolderId", siteHolderId);
            // The "parkID" key holds a page index, not an id; this overload opens on the first
            // page.
            bundle.PutInt("parkID", 0);
            parksViewFragment.Arguments = bundle;
            return parksViewFragment;
        }

        public static ParksViewFragment NewInstance(int siteHolderId, int parkPosition)
        {
            var parksViewFragment = new ParksViewFragment();
            var bundle = new Bundle();
            bundle.PutInt("siteHolderId", siteHolderId);
            bundle.PutInt("parkID", parkPosition);
            parksViewFragment.Arguments = bundle;
            return parksViewFragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without arguments both values fall back to 0, so the lookup below searches for
            // holder id 0.
            _siteHolderId = Arguments != null ? Arguments.GetInt("siteHolderId") : 0;
            _parkPosition = Arguments != null ? Arguments.GetInt("parkID") : 0;
            _currentSite = (SiteHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(_siteHolderId);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflating through a themed clone applies PagerTheme to the layout's views without
            // changing the activity's theme.
            Context contextThemeWrapper = new ContextThemeWrapper(Activity, Resource.Style.PagerTheme);
            View view = inflater.CloneInContext(contextThemeWrapper).Inflate(Resource.Layout.fragment_parks_view, container, false);
            view.SetBackgroundColor(Android.Graphics.Color.Black);
            _pager = view.FindViewById<SmartViewPager>(Resource.Id.parksView_Pager);
            _indicator = view.FindViewById<TabPageIndicator>(Resource.Id.parksView_Indicator);
            _indicator.SetBackgroundColor(Resources.GetColor(Resource.Color.tabPageIndicatorColor));

            if (_currentSite != null && _currentSite.Plants != null)
            {
                this._previousPosition = this._parkPosition;
                _adapter = new ParkFragmentAdapter(ChildFragmentManager, _currentSite.Plants, _parkPosition);
                _pager.Adapter = _adapter;
                _indicator.SetViewPager(_pager);
                _indicator.CurrentItem = _parkPosition;
            }
            else
            {
                // The returned view then has no adapter, and if the host is not a MainActivity
                // nothing else happens.
                this.ReturnToLoginActivity();
            }

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The title combines the park label and the site name; it is left when no site was
            // found in OnCreate.
            if (_currentSite != null)
                Activity.ActionBar.Title = string.Format("{0}-{1}", Resources.GetString(Resource.String.park), _currentSite.SiteData.Name);
            // Subscribed only while resumed and removed in OnPause, so page changes are not
            // handled in the background. Removing with a new delegate matches because delegates
            // compare equal by target and method.
            _indicator.PageSelected += new PageSelectedEventHandler(_indicator_PageSelected);
        }

        public override void OnPause()
        {
            base.OnPause();
            _indicator.PageSelected -= new PageSelectedEventHandler(_indicator_PageSelected);
        }

        private async void _indicator_PageSelected(object sender, PageSelectedEventArgs args)
        {
            // The previous page is deactivated with isActive false, so its own OnResume will not
            // reactivate it.
            SingleParkFragment previousFragment = _adapter.GetFragment(_previousPosition);
            if (previousFragment != null)
            {
                previousFragment.Deactivate(false);
            }
            SingleParkFragment selectedFragment = _adapter.GetFragment(args.Position);
            if (selectedFragment != null)
            {
                // The position is recorded only when a fragment exists there; otherwise the old
                // index stays and that page is deactivated again on the next change.
                this._previousPosition = args.Position;
                await selectedFragment.Activate();
            }
        }

        private void ReturnToLoginActivity()
        {
            MainActivity mainActivity = this.Activity as MainActivity;
            if (mainActivity != null)
            {
                mainActivity.ReturnToLoginactivity();
            }
        }
    }
}
