/*
 * Portrait settings screen that puts a SettingsFragment in its content frame and has an up arrow
 * that closes it. Like AlarmActivity, it is the ConnectionManager callback between OnResume and
 * OnPause and keeps the shared data holder resumed while visible. It shows a cancelable progress
 * dialog while reconnecting. A failed reconnect or a cancelled dialog sends the user to
 * LoginActivity, while a Disconnected call on its own does nothing and the settings stay open.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using connect.Fragments;
using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.Holders;

namespace connect
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsActivity : Activity, IConnectionCallback
    {
        /// <summary>
        /// Non-null only while a dialog is open; HideProgressDialog sets it back to null.
        /// </summary>
        private ProgressDialog _progresDialog;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SettingScreenActivity);
            // Uses the platform FragmentManager; AlarmActivity uses the support library one.
            var fragmentTransaction = FragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.content_frame, new SettingsFragment());
            fragmentTransaction.Commit();
            //Action bar
            ActionBar.NavigationMode = ActionBarNavigationMode.Standard;
            ActionBar.SetDisplayShowTitleEnabled(true);
            ActionBar.SetIcon(Resource.Drawable.settings_icon);
            ActionBar.SetHomeButtonEnabled(false);
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            ActionBar.SetBackgroundDrawable(new ColorDrawable(Resources.GetColor(Resource.Color.appBackgroundColor)));
            ActionBar.Title = string.Format("{0}", Resources.GetString(Resource.String.settingsBartTitle));
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // Finish returns to the previous activity in the task.
                    Finish();
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }
        /// <summary>
        /// If the connection is back by the time the screen resumes, a dialog left from an earlier
        /// Connecting call is closed.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            DataHolderSingleton.Instance.Resume();
            QuavaRel.MiScoutApp.Core.Communication.ConnectionManager.Instance.SetConnectionCallback(this);
            if (QuavaRel.MiScoutApp.Core.Communication.ConnectionManager.Instance.CurrentConnectionState == QuavaRel.MiScoutApp.Core.Communication.ConnectionManager.ConnectionState.Connected)
            {
                HideProgressDialog();
            }
        }

        protected override void OnPause()
        {
            // Undoes OnResume in reverse order: it unregisters the callback first, then pauses the
            // data holder.
            base.OnPause();
            QuavaRel.MiScoutApp.Core.Communication.ConnectionManager.Instance.RemoveConnectionCallback(this);
            DataHolderSingleton.Instance.Pause();
        }

        /// <summary>
        /// Does nothing, so a disconnect alone neither shows a dialog nor leaves the screen.
        /// </summary>
        public void Disconnected()
        {
        }

        public void ReconnectionFailed()
        {
            // A failed reconnect is the only connection event that leaves settings for the login
            // screen.
            ReturnToLoginactivity();
        }

        public void Connecting(int reconnectionNumber)
        {
            // The attempt number is appended directly to the message text, e.g. the message
            // followed by 3.
            ShowProgressDialog(Resources.GetString(Resource.String.progressDialogConnectingTitle), Resources.GetString(Resource.String.progressDialogConnectingMessage) + reconnectionNumber);
        }

        public void Connected()
        {
            HideProgressDialog();
        }

        /// <summary>
        /// Like AlarmActivity's version, this hides the progress dialog before leaving.
        /// </summary>
        public void ReturnToLoginactivity()
        {
            HideProgressDialog();
            var intent = new Intent();
            intent.SetClass(this, typeof(LoginActivity));
            // SingleTop with ClearTop reuses an existing LoginActivity and removes the activities
            // above it; the zero transition and Finish make the switch instant.
            intent.AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
            StartActivity(intent);
            OverridePendingTransition(0, 0);
            Finish();
        }
        /// <summary>
        /// One dialog is reused while shown; a later call only changes its text. After a hide a new
        /// one is made.
        /// </summary>
        private void ShowProgressDialog(string title, string message)
        {
            if (_progresDialog == null)
            {
                _progresDialog = new ProgressDialog(this);
                _progresDialog.SetTitle(title);
                _progresDialog.SetMessage(message);
                // Back cancels the dialog and runs _progresDialog_CancelEvent, but touches outside
                // it are ignored.
                _progresDialog.SetCancelable(true);
                _progresDialog.CancelEvent += _progresDialog_CancelEvent;
                _progresDialog.SetCanceledOnTouchOutside(false);
                _progresDialog.Indeterminate = true;
                _progresDialog.Show();
            }
            else
            {
                _progresDialog.SetTitle(title);
                _progresDialog.SetMessage(message);
                _progresDialog.Indeterminate = true;
                _progresDialog.Show();
            }
        }

        /// <summary>
        /// A user cancel aborts the pending login with CancelLogin(true) and leaves for the login
        /// screen.
        /// </summary>
        void _progresDialog_CancelEvent(object sender, EventArgs e)
        {
            QuavaRel.MiScoutApp.Core.Communication.ConnectionManager.Instance.CancelLogin(true);
            ReturnToLoginactivity();
        }

        private void HideProgressDialog()
        {
            if (_progresDialog != null)
            {
                // Detaching the handler and clearing the field means the next ShowProgressDialog
                // builds a fresh dialog with exactly one handler attached.
                _progresDialog.CancelEvent -= _progresDialog_CancelEvent;
                _progresDialog.Hide();
                _progresDialog.Dismiss();
                _progresDialog = null;
            }
        }

    }
}
