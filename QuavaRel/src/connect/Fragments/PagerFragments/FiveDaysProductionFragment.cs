/*
 * Shows a bar chart of recent daily production for a site, park or unit holder, under a title that
 * carries the largest value. NewInstance packs the holder id and fragment type, and OnCreate uses
 * them to look the holder up in the shared DataHolderSingleton tree. OnCreateView finds the views
 * and computes the caption font size. SetMenuVisibility fetches the data asynchronously each time
 * the page is shown. It then filters the two arrays together, scales every value to the maximum's
 * suffix index, reverses them into bar models and puts the chart in the box. Empty data and
 * handled failures instead show a no-data message and hide the progress bar.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using System;
using System.Drawing;
using System.Linq;
using connect.CustomControls.CustomChartBar;
using connect.Fragments.DialogFragments;
using connect.Utility;
using QuavaRel.MiScoutApp.Core.Exceptions;
using QuavaRel.MiScoutApp.Core.Holders;
using QuavaRel.MiScoutApp.Core.Holders.Results;

namespace connect.Fragments.PagerFragments
{
    public class FiveDaysProductionFragment : Android.Support.V4.App.Fragment
    {
        private TextView _txtNoData;
        private ProgressBar _progressBar;
        private LinearLayout _box;
        private TextView _textSite;

        /// <summary>
        /// ScaledDensity of the display, set in OnCreateView; _fontSize is the caption size from
        /// Constants converted to pixels with it.
        /// </summary>
        private float _scale;
        private int _fontSize;

        /// <summary>
        /// Set once in OnCreate and read by SetMenuVisibility on every visibility change.
        /// </summary>
        private TreeHolderBase _item;

        public static FiveDaysProductionFragment NewInstance(FragmentType fragmentType, int holderId)
        {
            FiveDaysProductionFragment fragment = new FiveDaysProductionFragment();
            Bundle b = new Bundle();
            b.PutInt("holderId", holderId);
            // The type is stored as an int through FragmentTypeToInt and turned back with
            // IntToFragmentType in OnCreate.
            b.PutInt("fragmentType", fragmentType.FragmentTypeToInt());
            fragment.Arguments = b;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // With no arguments, holder id 0 and type code 1 are used.
            int holderId = Arguments != null ? Arguments.GetInt("holderId") : 0;
            FragmentType fragmentType = (Arguments != null ? Arguments.GetInt("fragmentType") : 1).IntToFragmentType();
            // Returns null for any fragment type other than Site, Park or Unit; SetMenuVisibility
            // then loads nothing.
            _item = SelectCurrentFragmentTypeItem(fragmentType, holderId);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Android.Views.View view = inflater.Inflate(Resource.Layout.detail_item_five_days_production, container, false);

            Android.Graphics.Typeface tf = FontCache.Get("fonts/calibri.otf");

            _textSite = view.FindViewById<TextView>(Resource.Id.textSite);
            _textSite.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);

            _txtNoData = view.FindViewById<TextView>(Resource.Id.txtNoData);
            _txtNoData.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);

            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressbar);

            _box = view.FindViewById<LinearLayout>(Resource.Id.box);

            // The spinner starts visible and is hidden only by a finished load or by one of the
            // failure paths.
            _progressBar.Visibility = ViewStates.Visible;

            _scale = Resources.DisplayMetrics.ScaledDensity;
            // Adding 0.5 before the int cast rounds a positive size to the nearest pixel: for
            // example, a size of 12 at scale 2.625 gives 31.5 + 0.5 = 32.
            _fontSize = (int)(Constants.FiveDaysProductionFontSize * _scale + 0.5f);

            return view;
        }

        private TreeHolderBase SelectCurrentFragmentTypeItem(FragmentType fragmentType, int holderId)
        {
            TreeHolderBase item = null;

            switch (fragmentType)
            {
                case FragmentType.Site:
                    // Each cast throws InvalidCastException when the holder found is of another
                    // class; a null result passes through the cast unchanged.
                    item = (SiteHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(holderId);
                    break;
                case FragmentType.Park:
                    item = (PlantHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(holderId);
                    break;
                case FragmentType.Unit:
                    item = (UnitHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(holderId);
                    break;
            }
            return item;
        }

        /// <summary>
        /// Shows _txtNoData with whatever text the caller set just before, and hides the spinner.
        /// </summary>
        private void UpdateUIwithDataNotAvailable()
        {
            _txtNoData.Visibility = ViewStates.Visible;

            DisableProgreBar();
        }

        private void DisableProgreBar()
        {
            _progressBar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The pager calls this when the page is shown or hidden, so the load runs each time the
        /// page becomes visible, once OnCreate has found the item. Each successful load replaces
        /// the chart in the box.
        /// </summary>
        public override async void SetMenuVisibility(bool menuVisible)
        {
            base.SetMenuVisibility(menuVisible);

            if (menuVisible && _item != null)
            {
                try
                {
                    FiveDaysProductionResult fiveDaysProduction = await _item.GetFiveDaysProduction();

                    // The await can finish after the fragment has been detached, so the views and
                    // Resources are touched only while IsAdded is true.
                    if (IsAdded)
                    {
                        if (fiveDaysProduction == null)
                        {
                            _txtNoData.Text = Resources.GetString(Resource.String.ErrorDataNotAvaible);
                            UpdateUIwithDataNotAvailable();
                            return;
                        }
                        if (fiveDaysProduction.Data == null)
                        {
                            _txtNoData.Text = Resources.GetString(Resource.String.ErrorDataNotAvaible);
                            UpdateUIwithDataNotAvailable();
                            return;
                        }

                        // Used only as the lower bound for valid label dates.
                        DateTime unixEpoch = new DateTime(1970, 1, 1);

                        // A day is dropped when its value is null or its date is before the Unix
                        // epoch, from both arrays together, so the legend lookup below, which
                        // indexes dates by bar position, finds a date for every value.
                        var days = Enumerable.Range(0, Math.Min(fiveDaysProduction.Data.Length, fiveDaysProduction.LabelsDate.Length)).Where(i => fiveDaysProduction.Data[i].HasValue && fiveDaysProduction.LabelsDate[i] >= unixEpoch).ToArray();
                        // For example, Data [5, null, 7] with dates [d1, d2, d3] keeps indices 0
                        // and 2, giving Data [5, 7] and dates [d1, d3]. Entries beyond the shorter
                        // array's length are dropped as well.
                        fiveDaysProduction.Data = days.Select(i => fiveDaysProduction.Data[i]).ToArray();
                        fiveDaysProduction.LabelsDate = days.Select(i => fiveDaysProduction.LabelsDate[i]).ToArray();

                        // Max over nullable doubles skips nulls and returns null for an empty
                        // list, which is the case when every day was filtered out.
                        double? max = fiveDaysProduction.Data.ToList().Max();

                        if (!max.HasValue)
                        {
                            _txtNoData.Text = Resources.GetString(Resource.String.ErrorDataNotAvaible);
                            UpdateUIwithDataNotAvailable();
                            return;
                        }

                        int siSuffixIndex = 0;
                        // Returns the maximum in scaled form and sets siSuffixIndex; every bar is
                        // later scaled with SizeSuffixValueByIndex using this same index, so all
                        // bars share the maximum's scale.
                        double siSuffixMax = max.Value.SizeSuffixValueWithIndex(out siSuffixIndex);
                        // The title uses the unscaled maximum formatted by SizeSuffixWh, not the
                        // scaled siSuffixMax.
                        _textSite.Text = string.Format("{0} - {1}, {2}", _item.Title, Resources.GetString(Resource.String.LastFiveDays), ConvertMethods.SizeSuffixWh(max.Value));
                        _txtNoData.Visibility = ViewStates.Invisible;
                        CustomBarChartView chart;

                        // When the scaled maximum is 0, a fixed 0 to 4 axis with five manual level
                        // lines is used, because an axis top derived from 0 would also be 0.
                        if (siSuffixMax == 0)
                        {
                            // legendIndex is advanced inside the ConvertAll lambda, so bar n gets
                            // the nth date of the reversed date array. Both arrays were filtered
                            // together and are reversed the same way, so each value stays with its
                            // date, and the last entry becomes the first bar. Each bar value is
                            // rounded to two decimals before the float conversion.
                            int legendIndex = 0;
                            chart = new CustomBarChartView(Activity)
                            {
                                AutoLevelsEnabled = false,
                                MinimumValue = 0f,
                                MaximumValue = 4,
                                BarColor = Resources.GetColor(Resource.Color.tyroagreen),
                                BarCaptionInnerColor = new Android.Graphics.Color(255, 255, 255),
                                BarCaptionOuterColor = new Android.Graphics.Color(255, 255, 255),
                                BarCaptionFontSize = _fontSize,
                                HorizontalScrollBarEnabled = false,
                                BarBorderColor = Android.Graphics.Color.Transparent,
                                DrawOnlyOuterCaption = true,

                                ItemsSource = Array.ConvertAll(fiveDaysProduction.Data.Where(x => x.HasValue).Reverse().ToArray(), k => new BarChart.BarModel { Value = Convert.ToSingle(Math.Round(k.GetValueOrDefault().SizeSuffixValueByIndex(siSuffixIndex), 2)), Legend = fiveDaysProduction.LabelsDate.Reverse().ToArray()[legendIndex++].ToString("dd/MM") })
                            };
                            chart.AddLevelIndicator(0);
                            chart.AddLevelIndicator(1);
                            chart.AddLevelIndicator(2);
                            chart.AddLevelIndicator(3);
                            chart.AddLevelIndicator(4);
                        }
                        else
                        {
                            int legendIndex = 0;

                            // The axis top is the scaled maximum plus a quarter, rounded up: 3.2
                            // gives Ceiling(4.0) = 4, and 7 gives Ceiling(8.75) = 9. Bars are
                            // built the same way as in the zero branch.
                            chart = new CustomBarChartView(Activity)
                            {

                                AutoLevelsEnabled = true,
                                MinimumValue = 0f,
                                MaximumValue = Convert.ToSingle(Math.Ceiling(siSuffixMax + siSuffixMax / 4)),
                                BarColor = Resources.GetColor(Resource.Color.tyroagreen),
                                BarCaptionInnerColor = new Android.Graphics.Color(255, 255, 255),
                                BarCaptionOuterColor = new Android.Graphics.Color(255, 255, 255),
                                BarCaptionFontSize = _fontSize,
                                HorizontalScrollBarEnabled = false,
                                BarBorderColor = Android.Graphics.Color.Transparent,
                                DrawOnlyOuterCaption = true,

                                ItemsSource =
                                    Array.ConvertAll(fiveDaysProduction.Data.Where(x => x.HasValue).Reverse().ToArray(), k => new BarChart.BarModel
                                    {
                                        Value = Convert.ToSingle(Math.Round(k.GetValueOrDefault().SizeSuffixValueByIndex(siSuffixIndex), 2)),
                                        Legend = fiveDaysProduction.LabelsDate.Reverse().ToArray()[legendIndex++].ToString("dd/MM")
                                    })
                            };
                        }

                        // Clearing the box first leaves exactly one chart when the page is shown
                        // again and reloads.
                        _box.RemoveAllViews();
                        _box.AddView(chart, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

                        DisableProgreBar();
                        _txtNoData.Visibility = ViewStates.Gone;
                    }
                }
                catch (ConnectionNotAvaible)
                {
                    // Each handled failure ends in the same no-data state, with a message matching
                    // the failure.
                    if (IsAdded)
                    {
                        _txtNoData.Text = Resources.GetString(Resource.String.ErrorConnectionNotAvaible);
                        UpdateUIwithDataNotAvailable();
                    }
                }
                catch (DataNotAvaible)
                {
                    if (IsAdded)
                    {
                        _txtNoData.Text = Resources.GetString(Resource.String.ErrorDataNotAvaible);
                        UpdateUIwithDataNotAvailable();
                    }
                }
                catch (RequestIsCancelledException)
                {
                    if (IsAdded)
                    {
                        // On cancellation, _txtNoData is shown with the text it already holds.
                        UpdateUIwithDataNotAvailable();
                    }
                }
            }
        }
    }
}
