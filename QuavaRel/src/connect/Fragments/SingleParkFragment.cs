/*
 * Shows one park inside the site pager: power and wind gauges, a status line, rows of aggregated
 * status counts and a nested pager of detail pages. OnCreate resolves the park from the shared
 * data holder, and OnCreateView builds the views with placeholder values. Activate fetches the
 * park's maximum power, then subscribes UpdateUI and UpdateUIStatistic to the park's two live data
 * loaders, alongside the button and state-reload handlers. Deactivate removes all of these
 * handlers. The parent pager calls Activate and Deactivate on page changes, and this fragment's
 * own OnResume and OnPause call them while _isActive is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Core.Holders;
using Core.Holders.Results;
using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.Exceptions;
using QuavaRel.MiScoutApp.Core.Holders;
using static QuavaRel.MiScoutApp.Core.Holders.LiveDataLoader;
using QuavaRel.MiScoutApp.Core.Holders.Results;
using connect.Adapters;
using connect.CustomControls.CustomProgressBar;
using connect.CustomControls.CustomViewPager;
using connect.Fragments.PagerFragments;
using connect.Library;
using connect.Utility;

namespace connect.Fragments
{
    public class SingleParkFragment : Fragment
    {
        /// <summary>
        /// Shared by all instances and incremented on each view creation, so nested pagers in
        /// different park pages do not share a view id.
        /// </summary>
        private static int _singleParkFragmentId;
        private int _parkHolderId;
        /// <summary>
        /// Maximum active power from Activate, used as the power gauge's 100% mark; it stays 0
        /// until fetched.
        /// </summary>
        private double _parkMaxpower;
        private PlantHolder _currentPark;
        private ProgressBar _progressBar;
        private CustomProgressBar _windProgressBar;
        private CustomProgressBar _powerProgressBar;
        private TextView _statusCodeData;
        private TextView _textProductionTitle;
        private Button _showUnitsButton;
        /// <summary>
        /// Whether this page should receive live data. OnResume and OnPause only activate or
        /// deactivate the page when this is set.
        /// </summary>
        private bool _isActive;
        /// <summary>
        /// Rows shown in _statisticBox, kept in the same order as that box's children so they can
        /// be reused by index.
        /// </summary>
        private List<StatisticViewWrapper> _viewElements = new List<StatisticViewWrapper>();
        private LinearLayout _statisticBox;

        public static SingleParkFragment NewInstance(bool isActive, int parkHolderId)
        {
            var singleParkFragment = new SingleParkFragment();
            Bundle bundle = new Bundle();
            bundle.PutInt("parkHolderID", parkHolderId);
            // isActive marks the page that should subscribe to live data as soon as it resumes.
            bundle.PutBoolean("isActive", isActive);
            singleParkFragment.Arguments = bundle;
            return singleParkFragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _parkHolderId = Arguments != null ? Arguments.GetInt("parkHolderID") : 0;
            _isActive = Arguments != null ? Arguments.GetBoolean("isActive") : false;
            _currentPark = (PlantHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(_parkHolderId);

            // Each page sets the shared current item when created, so the most recently created
            // park page wins, not necessarily the visible one.
            MainActivity.CurrentItem = _currentPark;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _singleParkFragmentId++;
            View view = inflater.Inflate(Resource.Layout.fragment_singlePark, container, false);
            float density = this.Resources.DisplayMetrics.Density;
            float fontScale = this.Resources.Configuration.FontScale;
            // At a font scale of 1 or less the large base height is used, otherwise the default
            // one; both are multiplied by density and font scale. For example, with density 2 and
            // fontScale 1 the pager is LargeFragmentHeight * 2 pixels tall.
            int height = (fontScale <= 1f ? (int)(Constants.LargeFragmentHeight * density * fontScale) : (int)(Constants.DefaultFragmentHeight * density * fontScale));
            LinearLayout pagerWrapper = view.FindViewById<LinearLayout>(Resource.Id.singlePark_pagerWrapper);
            SmartViewPager viewPager = view.FindViewById<SmartViewPager>(Resource.Id.singlePark_pager);
            _textProductionTitle = view.FindViewById<TextView>(Resource.Id.singlePark_userProductionTitle);
            TextView userWind = view.FindViewById<TextView>(Resource.Id.singlePark_userWind);
            TextView userStatus = view.FindViewById<TextView>(Resource.Id.singlePark_userStatus);
            _statusCodeData = view.FindViewById<TextView>(Resource.Id.singlePark_statusCodeData);
            _windProgressBar = view.FindViewById<CustomProgressBar>(Resource.Id.singlePark_windProgressBar);
            _powerProgressBar = view.FindViewById<CustomProgressBar>(Resource.Id.singlePark_powerProgressBar);
            _showUnitsButton = view.FindViewById<Button>(Resource.Id.singlePark_button);
            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.singlePark_progress);
            // The spinner stays visible until live data or a failure hides it through
            // DisableProgreBar.
            _progressBar.Visibility = ViewStates.Visible;
            Typeface font = FontCache.Get("fonts/calibri.otf");
            _textProductionTitle.SetTypeface(font, TypefaceStyle.Normal);
            userWind.SetTypeface(font, TypefaceStyle.Normal);
            userStatus.SetTypeface(font, TypefaceStyle.Normal);
            _statusCodeData.SetTypeface(font, TypefaceStyle.Normal);
            view.FindViewById<TextView>(Resource.Id.singlePark_alarmsButton).SetTypeface(font, TypefaceStyle.Normal);

            _statisticBox = view.FindViewById<LinearLayout>(Resource.Id.statisticBox);
            _powerProgressBar.ProgressBarText = "-";
            _windProgressBar.ProgressBarText = "-";
            _windProgressBar.Progress = 0;
            _powerProgressBar.Progress = 0;

            if (_currentPark != null)
            {
                // The third detail page is only offered when alarms are permitted.
                int pageCount = ConnectionManager.Instance.Permissions.alarmsAllowed ? 3 : 2;
                viewPager.Adapter = new ParkPagerFragmentAdapter(ChildFragmentManager, pageCount, _parkHolderId);
                viewPager.Id = _singleParkFragmentId;
                viewPager.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, height);
                var indicator = new CirclePageIndicator(Activity, null);
                indicator.SetRadius(3 * density);
                indicator.SetFillColor(Resources.GetColor(Resource.Color.paginatorInactiveImage));
                indicator.SetStrokeWidth(1 * density);
                indicator.SetSnap(false);
                // Adding 0.5 before the int cast rounds to the nearest pixel: density 1.5 gives
                // 2.0, so 2 pixels.
                indicator.SetPadding(0, (int)((1 * density) + 0.5f), 0, 0);
                indicator.SetViewPager(viewPager);
                pagerWrapper.AddView(indicator);
                SetDefaultData();
                _statusCodeData.Text = string.Empty;
            }
            else
            {
                this.ReturnToLoginActivity();
            }
            return view;
        }

        public override async void OnResume()
        {
            base.OnResume();
            if (_isActive && _currentPark != null)
            {
                // Only the page that was active is reactivated, including one paused with
                // Deactivate(true).
                await Activate();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            if (_isActive && _currentPark != null)
            {
                // Passing true keeps the page marked active, so the next OnResume subscribes it
                // again.
                Deactivate(true);
            }
        }

        void _showUnitsButton_Click(object sender, EventArgs e)
        {
            // Navigation happens only from a MainActivity host and only when the park has a units
            // list.
            if (Activity is MainActivity && _currentPark.Units != null)
            {
                (Activity as MainActivity).SwitchScreens(UnitsViewFragment.NewInstance(_parkHolderId), true);
            }
        }

        void StatisticsReloaded(object sender, EventArgs e)
        {
            this.ChangeStatusTextColor();
        }

        void UpdateUIStatistic(object sender, LiveDataEventArgs e)
        {
            // The result is looked up before the IsAdded check, but views are only touched while
            // the fragment is attached.
            LiveDataResult liveDataResult = e.GetResultByTarget(this._currentPark.Id);
            if (IsAdded)
            {
                LiveDownloadingResult result = e.Result;
                if (result == LiveDownloadingResult.ConnectionLost || result == LiveDownloadingResult.DataNotAvaible)
                {
                    // A lost connection or missing data removes every status row instead of
                    // leaving stale counts.
                    CleatStatisticData();
                }
                else if (result == LiveDownloadingResult.Done
                         && liveDataResult != null
                         && liveDataResult.TurbineStatusDetailedAggregated != null)
                {
                    // Entries are grouped by name. Each group becomes one row showing the summed
                    // Count and the colour of the group's first entry.
                    IEnumerable<IGrouping<string, SitesAggregated>> groups = from el in liveDataResult.TurbineStatusDetailedAggregated
                                                                             group el by el.Name;
                    int groupCount = 0;
                    foreach (IGrouping<string, SitesAggregated> group in groups)
                    {
                        groupCount++;
                        // Rows are reused by position and only created when there are more groups
                        // than rows. For example, 3 groups with 5 existing rows update rows 0 to
                        // 2, and the loop below removes the last 2.
                        if (this._viewElements.Count < groupCount)
                        {
                            StatisticViewWrapper newWrapper = StatisticViewWrapper.Create(this);
                            this._viewElements.Add(newWrapper);
                            this._statisticBox.AddView(newWrapper.View);
                        }
                        int count = group.Sum((SitesAggregated el) => el.Count);
                        string color = group.FirstOrDefault<SitesAggregated>().Color;
                        StatisticViewWrapper wrapper = this._viewElements[groupCount - 1];
                        wrapper.SetLabel(group.Key);
                        wrapper.SetValue(count.ToString());
                        wrapper.SetColor(DrawingUtils.CreateColorFromDrawingsColor(MiScoutWebColors.GetColor(color)));
                    }
                    while (this._viewElements.Count > groupCount)
                    {
                        StatisticViewWrapper lastWrapper = this._viewElements[this._viewElements.Count - 1];
                        this._statisticBox.RemoveView(lastWrapper.View);
                        this._viewElements.Remove(lastWrapper);
                    }
                }
            }
        }

        private void CleatStatisticData()
        {
            // Rows are removed from the end, so the list and the box keep the same order.
            while (_viewElements.Count > 0)
            {
                StatisticViewWrapper statisticViewWrapper = this._viewElements[this._viewElements.Count - 1];
                _statisticBox.RemoveView(statisticViewWrapper.View);
                _viewElements.Remove(statisticViewWrapper);
            }
        }

        void UpdateUI(object sender, LiveDataEventArgs e)
        {
            LiveDataResult liveDataResult = e.GetResultByTarget(this._currentPark.Id);
            if (IsAdded)
            {
                LiveDownloadingResult result = e.Result;
                if (result == LiveDownloadingResult.ConnectionLost || result == LiveDownloadingResult.DataNotAvaible)
                {
                    // Both gauges reset and the spinner is hidden.
                    UpdateUIwithDataNotAvailable();
                }
                else if (result == LiveDownloadingResult.Done && liveDataResult != null)
                {
                    _statusCodeData.Text = liveDataResult.TurbineStatus;
                    // A non-empty status string alone counts as data for hiding the spinner.
                    bool hasData = !string.IsNullOrEmpty(liveDataResult.TurbineStatus);
                    double? power = liveDataResult.Power;
                    double? windSpeed;
                    if (power.HasValue)
                    {
                        double powerValue = power.GetValueOrDefault();
                        // Values whose kilowatt figure reaches int.MaxValue are skipped and leave
                        // the power gauge unchanged.
                        if (powerValue / Constants.KiloWatt < int.MaxValue)
                        {
                            _textProductionTitle.Text = string.Format("{0}, {1}", Resources.GetString(Resource.String.text_production), ConvertMethods.SizeSuffixW(power.Value));
                            // The result is a percent of the park's maximum, scaled by KiloWatt to
                            // match the raw power: a power of half of _parkMaxpower * KiloWatt
                            // gives 50. A maximum of 0 or below, as before Activate has fetched
                            // it, gives 0 instead of dividing by zero.
                            _powerProgressBar.Progress = _parkMaxpower > 0 ? Convert.ToInt32(powerValue / (_parkMaxpower * Constants.KiloWatt) * 100.0) : 0;
                            _powerProgressBar.ProgressBarText = ConvertMethods.SizeSuffixValue(power.Value).ToString("N2");
                            hasData = true;
                        }
                    }
                    else
                    {
                        // Missing power resets both gauges and hides the spinner; a wind value
                        // below can still fill the wind gauge afterwards.
                        this.UpdateUIwithDataNotAvailable();
                    }
                    windSpeed = liveDataResult.WindSpeed;
                    if (windSpeed.HasValue)
                    {
                        double windValue = windSpeed.GetValueOrDefault();
                        if (windValue < int.MaxValue)
                        {
                            // The result is a percent of MaxWindSpeed, so half of it gives 50.
                            _windProgressBar.Progress = Convert.ToInt32(windValue / Constants.MaxWindSpeed * 100.0);
                            _windProgressBar.ProgressBarText = windSpeed.Value.ToString("N2");
                            hasData = true;
                        }
                    }
                    else
                    {
                        // A missing wind value resets the wind gauge only.
                        this._windProgressBar.ProgressBarText = "-";
                        this._windProgressBar.Progress = 0;
                    }
                    if (hasData)
                    {
                        // Without a status, power or wind value the spinner stays up.
                        DisableProgreBar();
                    }
                }
            }
        }

        private void UpdateUIwithDataNotAvailable()
        {
            // Used by every failure path: placeholders are shown and the spinner is hidden.
            this.SetDefaultData();
            this.DisableProgreBar();
        }

        private void SetDefaultData()
        {
            this._powerProgressBar.ProgressBarText = "-";
            this._windProgressBar.ProgressBarText = "-";
            this._windProgressBar.Progress = 0;
            this._powerProgressBar.Progress = 0;
        }

        private void DisableProgreBar()
        {
            _progressBar.Visibility = ViewStates.Gone;
        }

        private void ChangeStatusTextColor()
        {
            // The colour comes from the park's current state and is refreshed on Activate and on
            // each StateReloaded event.
            this._statusCodeData.SetTextColor(DrawingUtils.CreateColorFromDrawingsColor(this._currentPark.CurrentColor));
        }

        public async Task Activate()
        {
            this._isActive = true;
            ChangeStatusTextColor();
            // The click and state-reload handlers are attached before the await, so they are live
            // even if the max power request fails.
            _showUnitsButton.Click += new EventHandler(_showUnitsButton_Click);
            DataHolderSingleton.Instance.StateReloaded += new EventHandler(StatisticsReloaded);
            try
            {
                // The spinner and placeholder values stay up while the maximum power is fetched
                // and until the first live update arrives.
                EnableProgressBar();
                SetDefaultData();
                _parkMaxpower = await _currentPark.GetMaxActivePower();
                // A page paused or deactivated while awaiting is not subscribed; its next
                // Activate subscribes it.
                if (IsResumed && _isActive)
                {
                    _currentPark.PlantLiveDataLoader.AddHandler(new EventHandler<LiveDataEventArgs>(UpdateUI));
                    _currentPark.PlantLiveDataLoaderAggregated.AddHandler(new EventHandler<LiveDataEventArgs>(UpdateUIStatistic));
                }
            }
            catch (ConnectionNotAvaible)
            {
                if (IsAdded)
                {
                    UpdateUIwithDataNotAvailable();
                }
            }
            catch (DataNotAvaible)
            {
                if (IsAdded)
                {
                    UpdateUIwithDataNotAvailable();
                }
            }
            catch (RequestIsCancelledException)
            {
                if (IsAdded)
                {
                    UpdateUIwithDataNotAvailable();
                }
            }
        }

        public void Deactivate(bool isActive = false)
        {
            // isActive decides the state left behind: true from OnPause so OnResume reactivates
            // the page, false from the parent pager so this page stays idle.
            this._isActive = isActive;
            _showUnitsButton.Click -= new EventHandler(_showUnitsButton_Click);
            // The freshly built delegates compare equal to the added ones by target and method.
            this._currentPark.PlantLiveDataLoader.RemoveHandler(new EventHandler<LiveDataEventArgs>(UpdateUI));
            this._currentPark.PlantLiveDataLoaderAggregated.RemoveHandler(new EventHandler<LiveDataEventArgs>(UpdateUIStatistic));
            DataHolderSingleton.Instance.StateReloaded -= new EventHandler(StatisticsReloaded);
        }

        private void EnableProgressBar()
        {
            this._progressBar.Visibility = ViewStates.Visible;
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
