/*
 * Shows three availability readings (today, month, total) for one park or one unit as progress
 * bars, fed by live updates. OnCreate resolves the holder from the shared data tree using the id
 * and type passed through NewInstance's bundle. OnCreateView shows a spinner and sets every bar to
 * "-". OnResume and OnPause attach and detach UpdateUI on the matching live-data loader. UpdateUI
 * fills the bars from the result for this holder, and the spinner is hidden once a value, a
 * missing value or a failure arrives.
 */
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using connect.CustomControls.CustomProgressBar;
using connect.Utility;
using QuavaRel.MiScoutApp.Core.Holders;
using static QuavaRel.MiScoutApp.Core.Holders.LiveDataLoader;
using QuavaRel.MiScoutApp.Core.Holders.Results;

namespace connect.Fragments.PagerFragments
{
    public class AvailabilityFragment : Android.Support.V4.App.Fragment
    {
        #region Members

        /// <summary>
        /// Loading spinner, made visible in OnCreateView; after that it is only ever hidden, by
        /// DisableProgreBar.
        /// </summary>
        private Android.Widget.ProgressBar _progressBar;
        private CustomProgressBar _progressBarToday;
        private CustomProgressBar _progressBarMonth;
        private CustomProgressBar _progressBarTotal;
        /// <summary>
        /// The park or unit holder whose Id picks this fragment's entry out of each live-data
        /// result; it is null when the lookup finds nothing or the type is neither Park nor Unit.
        /// </summary>
        private TreeHolderBase _item;
        private FragmentType _fragmentType;

        #endregion

        #region Event Handlers
        /// <summary>
        /// Packs the holder id and the type, converted by FragmentTypeToInt, into the arguments
        /// bundle so OnCreate can rebuild them when the system recreates the fragment.
        /// </summary>
        public static AvailabilityFragment NewInstance(FragmentType fragmentType, int holderId)
        {
            AvailabilityFragment fragment = new AvailabilityFragment();
            Bundle bundle = new Bundle();

            bundle.PutInt("holderId", holderId);
            bundle.PutInt("fragmentType", fragmentType.FragmentTypeToInt());
            fragment.Arguments = bundle;

            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Without arguments the holder id is 0 and the type integer is 1, which
            // IntToFragmentType then maps.
            int holderId = Arguments != null ? Arguments.GetInt("holderId") : 0;
            int fragmentType = Arguments != null ? Arguments.GetInt("fragmentType") : 1;
            _fragmentType = fragmentType.IntToFragmentType();
            // Must run before OnResume, which uses _item's runtime type to decide whether to
            // subscribe at all.
            _item = SelectCurrentFragmentTypeItem(_fragmentType, holderId);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.AvailabilityFragment, container, false);

            Android.Widget.TextView textView7 = view.FindViewById<Android.Widget.TextView>(Resource.Id.textView7);
            Android.Widget.TextView textView9 = view.FindViewById<Android.Widget.TextView>(Resource.Id.textView9);
            Android.Widget.TextView textView13 = view.FindViewById<Android.Widget.TextView>(Resource.Id.textView13);
            Android.Widget.TextView textView15 = view.FindViewById<Android.Widget.TextView>(Resource.Id.textView15);

            // The bars must be found before SetDefaultControlValues below, which writes to all
            // three.
            _progressBarToday = view.FindViewById<CustomProgressBar>(Resource.Id.progressBar1);
            _progressBarMonth = view.FindViewById<CustomProgressBar>(Resource.Id.progressBar2);
            _progressBarTotal = view.FindViewById<CustomProgressBar>(Resource.Id.progressBar3);

            _progressBar = view.FindViewById<Android.Widget.ProgressBar>(Resource.Id.progressbar);
            _progressBar.Visibility = ViewStates.Visible;

            Android.Graphics.Typeface tf = FontCache.Get("fonts/calibri.otf");
            textView7.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);
            textView9.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);
            textView13.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);
            textView15.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);

            // Bars read "-" with progress 0 until the first live result arrives.
            SetDefaultControlValues();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The loader is chosen by _fragmentType, and the handler is attached only when _item
            // really is the matching holder type, so UpdateUI never runs with a null _item.
            if (_fragmentType == FragmentType.Park)
            {
                if (_item is PlantHolder plant)
                {
                    plant.PlantLiveDataLoader.AddHandler(UpdateUI);
                }
            }
            else
            {
                if (_item is UnitHolder unit)
                {
                    unit.UnitLiveDataLoader.AddHandler(UpdateUI);
                }
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            // Mirrors OnResume: the same test picks the same loader, so the handler attached there
            // is removed here.
            if (_fragmentType == FragmentType.Park)
            {
                if (_item is PlantHolder plant)
                {
                    plant.PlantLiveDataLoader.RemoveHandler(UpdateUI);
                }
            }
            else
            {
                if (_item is UnitHolder unit)
                {
                    unit.UnitLiveDataLoader.RemoveHandler(UpdateUI);
                }
            }
        }

        /// <summary>
        /// Runs for each live-data event; the entry for this holder is looked up first, and
        /// e.Result decides what is shown. Connection loss and unavailable data reset all three
        /// bars and hide the spinner, while a cancelled request changes nothing.
        /// </summary>
        private void UpdateUI(object sender, LiveDataEventArgs e)
        {
            var result = e.GetResultByTarget(_item.Id);
            switch (e.Result)
            {
                case LiveDownloadingResult.ConnectionLost:
                    UpdateUIwithDataNotAvailable();
                    break;
                case LiveDownloadingResult.DataNotAvaible:
                    UpdateUIwithDataNotAvailable();
                    break;
                case LiveDownloadingResult.Done:
                    if (result == null)
                    {
                        // No entry for this holder: the bars keep their old values and the spinner
                        // stays.
                        return;
                    }
                    // Becomes true when any of the three bars receives a value; otherwise the
                    // final hide below is skipped.
                    var isAtLeastOneValueDone = false;
                    if (result.AvailabilityToday.HasValue)
                    {
                        // Values at or above int.MaxValue are ignored and leave the bar as it was.
                        // Example: 97.456 gives progress 97, because Convert.ToInt32 rounds to the
                        // nearest integer, and the text "97.46" from the N2 format, with
                        // separators set by the current culture.
                        if (result.AvailabilityToday.Value < int.MaxValue)
                        {
                            _progressBarToday.Progress = System.Convert.ToInt32(result.AvailabilityToday.Value);
                            _progressBarToday.ProgressBarText = result.AvailabilityToday.Value.ToString("N2");
                            isAtLeastOneValueDone = true;
                        }
                    }
                    else
                    {
                        // A missing value resets its own bar only, and hides the spinner.
                        _progressBarToday.Progress = 0;
                        _progressBarToday.ProgressBarText = "-";
                        DisableProgreBar();
                    }

                    // Month follows the same rule as today: a value below int.MaxValue fills the
                    // bar, and a missing one shows "-" and hides the spinner.
                    if (result.AvailabilityMonth.HasValue)
                    {
                        if (result.AvailabilityMonth.Value < int.MaxValue)
                        {
                            _progressBarMonth.Progress = System.Convert.ToInt32(result.AvailabilityMonth);
                            _progressBarMonth.ProgressBarText = result.AvailabilityMonth.Value.ToString("N2");
                            isAtLeastOneValueDone = true;
                        }
                    }
                    else
                    {
                        _progressBarMonth.Progress = 0;
                        _progressBarMonth.ProgressBarText = "-";
                        DisableProgreBar();
                    }

                    // Total uses the same mapping, so a reading of 99.5 becomes progress 100 with
                    // the text "99.50".
                    if (result.TotalAvailability.HasValue)
                    {
                        if (result.TotalAvailability.Value < int.MaxValue)
                        {
                            _progressBarTotal.Progress = System.Convert.ToInt32(result.TotalAvailability);
                            _progressBarTotal.ProgressBarText = result.TotalAvailability.Value.ToString("N2");
                            isAtLeastOneValueDone = true;
                        }
                    }
                    else
                    {
                        _progressBarTotal.Progress = 0;
                        _progressBarTotal.ProgressBarText = "-";
                        DisableProgreBar();
                    }

                    // If every present value was too large and none was missing, the spinner stays
                    // visible.
                    if (!isAtLeastOneValueDone)
                    {
                        return;
                    }
                    DisableProgreBar();
                    break;
                case LiveDownloadingResult.RequestIsCancelled:
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Used for connection loss and for unavailable data: clears all three bars and hides the
        /// spinner.
        /// </summary>
        private void UpdateUIwithDataNotAvailable()
        {
            SetDefaultControlValues();
            DisableProgreBar();
        }

        private void SetDefaultControlValues()
        {
            _progressBarToday.Progress = 0;
            _progressBarToday.ProgressBarText = "-";
            _progressBarMonth.Progress = 0;
            _progressBarMonth.ProgressBarText = "-";
            _progressBarTotal.Progress = 0;
            _progressBarTotal.ProgressBarText = "-";
        }

        /// <summary>
        /// Only hides the spinner; the early return skips setting a visibility that is already
        /// Gone.
        /// </summary>
        private void DisableProgreBar()
        {
            if (_progressBar.Visibility == ViewStates.Gone)
                return;
            _progressBar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Looks the id up in the shared tree and casts it to the holder type for this fragment
        /// type. A holder of the other type raises InvalidCastException, a null lookup passes
        /// through as null, and any other fragment type yields null.
        /// </summary>
        private TreeHolderBase SelectCurrentFragmentTypeItem(FragmentType fragmentType, int holderId)
        {
            TreeHolderBase item = null;
            switch (fragmentType)
            {
                case FragmentType.Park:
                    item = (PlantHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(holderId);
                    break;
                case FragmentType.Unit:
                    item = (UnitHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(holderId);
                    break;
            }
            return item;
        }
        #endregion
    }
}
