/*
 * Offers start, stop and reset buttons for one turbine unit, and each sends its command only after
 * the user confirms in a ConfirmationDialogFragment. OnCreate looks the unit up in the shared
 * DataHolderSingleton tree, and OnCreateView finds the buttons and labels. OnResume enables or
 * greys the buttons from the unit's turbine state and attaches the click handlers, and OnPause
 * detaches them. A command that returns true shows a centred toast.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using System;
using connect.Fragments.DialogFragments;
using QuavaRel.MiScoutApp.Core.Holders;
using QuavaRel.MiScoutApp.Core.Holders.Results;
using QuavaRel.MiScoutApp.Core.Exceptions;

namespace connect.Fragments.PagerFragments
{
    public class RemoteTurbineControlFragment : Android.Support.V4.App.Fragment
    {
        private UnitHolder _currentUnit;

        private ImageButton _btnStart, _btnStop, _btnReset;
        private TextView _labelStartTurbine, _labelStopTurbine, _labelResetTurbine;

        public static RemoteTurbineControlFragment NewInstance(int holderId)
        {
            RemoteTurbineControlFragment fragment = new RemoteTurbineControlFragment();
            Bundle b = new Bundle();
            b.PutInt("holderId", holderId);
            fragment.Arguments = b;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            int holderId = Arguments != null ? Arguments.GetInt("holderId") : 0;
            // Holder id 0 is used when there are no arguments; the cast throws
            // InvalidCastException if the holder found is not a UnitHolder.
            _currentUnit = (UnitHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(holderId);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Android.Views.View view = inflater.Inflate(Resource.Layout.fragment_turbine_remote_control, container, false);

            _btnStart = view.FindViewById<ImageButton>(Resource.Id.btnStart);
            _btnStop = view.FindViewById<ImageButton>(Resource.Id.btnStop);
            _btnReset = view.FindViewById<ImageButton>(Resource.Id.btnReset);

            _labelStartTurbine = view.FindViewById<TextView>(Resource.Id.labelStart);
            _labelStopTurbine = view.FindViewById<TextView>(Resource.Id.labelStop);
            _labelResetTurbine = view.FindViewById<TextView>(Resource.Id.labelReset);

            return view;
       }

        public override void OnResume()
        {
            base.OnResume();

            // A turbine state of None disables all three buttons; any other state enables them.
            if (_currentUnit.CurrentTurbineState == TurbineState.None)
            {
                EnableDisableRemoteControls(false);
            }
            else
            {
                EnableDisableRemoteControls(true);
            }

            // Attached here and detached in OnPause, so each resume adds the handlers exactly
            // once.
            _btnStart.Click += btnStart_Click;
            _btnStop.Click += btnStop_Click;
            _btnReset.Click += btnReset_Click;
        }

        public override void OnPause()
        {
            base.OnPause();

            _btnStart.Click -= btnStart_Click;
            _btnStop.Click -= btnStop_Click;
            _btnReset.Click -= btnReset_Click;
        }

        /// <summary>
        /// The command is sent from the dialog callback. A false result, a page left meanwhile or
        /// one of the caught failures ends silently, without a toast.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            ConfirmationDialogFragment.NewInstance(Resources.GetString(Resource.String.questStart), Resources.GetString(Resource.String.DialogTitleStart), 
                new Action<bool>(async dlgResult =>
                {
                    if (!dlgResult)
                    {
                        return;
                    }

                    try
                    {
                        // A false result shows no toast.
                        var result = await _currentUnit.StartCommand();

                        // Resources needs an attached fragment, so the toast text is read only
                        // after the IsAdded check.
                        if (!result || !IsAdded)
                        {
                            return;
                        }

                        ShowToast(Resources.GetString(Resource.String.CommandStart));
                    }
                    catch (ConnectionNotAvaible)
                    {
                    }
                    catch (DataNotAvaible)
                    {
                    }
                    catch (RequestIsCancelledException)
                    {
                    }
                })).Show(FragmentManager, "dialog_fragment");
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Follows the same flow as start, with the stop command and its own texts.
            ConfirmationDialogFragment.NewInstance(Resources.GetString(Resource.String.questStop), Resources.GetString(Resource.String.DialogTitleStop),
                new Action<bool>(async dlgResult =>
                {
                    if (!dlgResult)
                    {
                        return;
                    }

                    try
                    {
                        var result = await _currentUnit.StopCommand();

                        if (!result || !IsAdded)
                        {
                            return;
                        }

                        ShowToast(Resources.GetString(Resource.String.CommandStop));
                    }
                    catch (ConnectionNotAvaible)
                    {
                    }
                    catch (DataNotAvaible)
                    {
                    }
                    catch (RequestIsCancelledException)
                    {
                    }
                })).Show(FragmentManager, "dialog_fragment");
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Follows the same flow as start, with the reset command and its own texts.
            ConfirmationDialogFragment.NewInstance(Resources.GetString(Resource.String.questReset), Resources.GetString(Resource.String.DialogTitleReset),
                new Action<bool>(async dlgResult =>
                {
                    if (!dlgResult)
                    {
                        return;
                    }

                    try
                    {
                        var result = await _currentUnit.ResetCommand();

                        if (!result || !IsAdded)
                        {
                            return;
                        }

                        ShowToast(Resources.GetString(Resource.String.CommandReset));
                    }
                    catch (ConnectionNotAvaible)
                    {
                    }
                    catch (DataNotAvaible)
                    {
                    }
                    catch (RequestIsCancelledException)
                    {
                    }
                })).Show(FragmentManager, "dialog_fragment");
        }

        private void EnableDisableRemoteControls(bool enable)
        {
            _btnStart.Enabled = enable;
            _btnStop.Enabled = enable;
            _btnReset.Enabled = enable;

            // Only disabling changes label colour and button alpha; enabling leaves both as they
            // are.
            if (!enable)
            {
                _labelStartTurbine.SetTextColor(Android.Graphics.Color.LightGray);
                _labelStopTurbine.SetTextColor(Android.Graphics.Color.LightGray);
                _labelResetTurbine.SetTextColor(Android.Graphics.Color.LightGray);

                // SetAlpha takes a value from 0 to 255, so 75 leaves the buttons about 29 percent
                // opaque.
                _btnStart.SetAlpha(75);
                _btnStop.SetAlpha(75);
                _btnReset.SetAlpha(75);
            }
        }

        private void ShowToast(string message)
        {
            // Empty text, or a fragment without an Activity, shows nothing.
            if (String.IsNullOrEmpty(message))
            {
                return;
            }

            if (Activity == null)
            {
                return;
            }

            Toast toast = Toast.MakeText(Activity, message, ToastLength.Long);
            toast.SetGravity(GravityFlags.Center, 0, 0);
            // The toast's own view is recoloured with the app's green.
            toast.View.SetBackgroundColor(Resources.GetColor(Resource.Color.tyroagreen));
            toast.Show();
        }
    }
}
