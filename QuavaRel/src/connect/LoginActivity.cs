/*
 * Login screen that fills the web service, user and password fields from SecurePreferences and
 * signs in through the shared ConnectionManager. OnCreate either offers a stored crash log or,
 * when the last session left closedFromProcess set and all three fields are filled, logs in again
 * by itself. Login wraps up to two connection tries in a cancellable progress dialog, saves the
 * fields and the push token on success, subscribes for notifications when alarms are allowed, and
 * then starts MainActivity.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using connect.Fragments.DialogFragments;
using connect.Utility;
using Firebase.Iid;
using QuavaRel.MiScoutApp.Core.Communication;

namespace connect
{
    /// <summary>
    /// The launcher and login screen. A start after a login of this app that was not ended by a
    /// logout or a crash first tries the stored session.
    /// </summary>
    [Activity(Label = "Connect", MainLauncher = true)]
    public class LoginActivity : FragmentActivity
    {
        private EditText _web;
        private EditText _user;
        private EditText _pass;
        private CheckBox _remember;
        private Button _loginButton;
        private ProgressBar _busyIndicator;
        private ProgressDialog _progressDialog;
        private SecurePreferences _preferences;

        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.LoginLayout);

            _web = FindViewById<EditText>(Resource.Id.web);
            _user = FindViewById<EditText>(Resource.Id.userBox);
            _pass = FindViewById<EditText>(Resource.Id.passBox);
            _remember = FindViewById<CheckBox>(Resource.Id.check);
            _loginButton = FindViewById<Button>(Resource.Id.loginButton);
            _busyIndicator = FindViewById<ProgressBar>(Resource.Id.busyIndicator);
            var pInfo = PackageManager.GetPackageInfo(PackageName, 0);
            FindViewById<TextView>(Resource.Id.versionInfo).Text = string.Format("{0} {1}", Resources.GetString(Resource.String.Version), pInfo.VersionName);

            // This one SecurePreferences instance is read here and written back by Login.
            _preferences = new SecurePreferences(this, "lpPrefernces", "SECURE_PREFS_KEY_PLACEHOLDER", true);
            _web.Text = _preferences.GetString("webservice");
            _user.Text = _preferences.GetString("userLogin");
            // The password is stored only when it is to be remembered.
            _pass.Text = _preferences.GetString("userPass");
            // A stored password means it was remembered last time, so the box starts checked;
            // Login stores an empty string when the box is unchecked.
            _remember.Checked = !string.IsNullOrEmpty(_pass.Text);
            _loginButton.Click += async (sender, e) => await Login(false);

            // The crash log check runs first and short-circuits: when a log is shown, no automatic
            // login follows to open MainActivity over the dialog.
            if (!OfferCrashLog() && _preferences.GetString("closedFromProcess") == "true"
                && !string.IsNullOrEmpty(_web.Text) && !string.IsNullOrEmpty(_user.Text) && !string.IsNullOrEmpty(_pass.Text))
            {
                await Login(true);
            }
        }

        /// <summary>
        /// Offers the log that AppContext wrote after a crash, once: the file is emptied.
        /// </summary>
        private bool OfferCrashLog()
        {
            string logs;
            try
            {
                // A missing or unreadable log file counts as no log.
                using (var reader = new StreamReader(OpenFileInput(Constants.LogFilePath)))
                    logs = reader.ReadToEnd();
            }
            catch (Exception)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(logs))
                return false;

            // Private mode overwrites the file, so the empty write leaves it empty before the
            // dialog shows.
            using (var writer = new StreamWriter(OpenFileOutput(Constants.LogFilePath, FileCreationMode.Private)))
                writer.Write(string.Empty);
            LoggerDialogFragment.NewInstance(Resources.GetString(Resource.String.DefaultLoggerMessage),
                Resources.GetString(Resource.String.LoggerTitle), logs).Show(SupportFragmentManager, "logger");
            return true;
        }

        /// <summary>
        /// Tries SSL first and plain HTTP when that fails without being cancelled. With
        /// checkAssocIdOnly only the stored session is tried, and a failure stays silent.
        /// </summary>
        private async Task Login(bool checkAssocIdOnly)
        {
            // The fields are read once before awaiting, so edits made while connecting change
            // neither the request nor what is saved.
            var web = _web.Text;
            var user = _user.Text;
            var pass = _pass.Text;
            ShowProgress(true);
            var result = await ConnectionManager.Instance.ConnectAndLogin(web, user, pass, checkAssocIdOnly, true, false);
            if (!result.Cancelled && !result.Succeeded)
                result = await ConnectionManager.Instance.ConnectAndLogin(web, user, pass, checkAssocIdOnly, false, false);
            ShowProgress(false);

            if (!result.Succeeded)
            {
                // A cancelled login and an automatic one both fail without a dialog; only a
                // user-started login that failed shows the error.
                if (!result.Cancelled && !checkAssocIdOnly)
                    AlertDialogFragment.NewInstance(result.ExceptionMessage, Resources.GetString(Resource.String.DialogTitleError))
                        .Show(SupportFragmentManager, "alert");
                return;
            }

            _preferences.Put("webservice", web);
            _preferences.Put("userLogin", user);
            _preferences.Put("userPass", _remember.Checked ? pass : string.Empty);
            _preferences.Put("deviceid", FirebaseInstanceId.Instance.Token);
            // Set only after a successful login; this marker lets the next launch try the stored
            // session.
            _preferences.Put("closedFromProcess", "true");

            if (result.AlarmsAllowed)
            {
                try
                {
                    // A failed subscription is only logged and does not keep the login from
                    // reaching MainActivity.
                    await ConnectionManager.Instance.SubscribeForNotifications(FirebaseInstanceId.Instance.Token, Constants.ApplicationId, Constants.MobileOS);
                }
                catch (Exception e)
                {
                    Android.Util.Log.Error(Constants.Tag, e.Message);
                }
            }

            StartActivity(new Intent(this, typeof(MainActivity)));
        }

        private void ShowProgress(bool show)
        {
            _loginButton.Enabled = !show;
            _busyIndicator.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
            if (show)
            {
                // A new dialog is made for each show and dropped on hide, so _progressDialog is
                // non-null only while a login runs.
                _progressDialog = new ProgressDialog(this);
                _progressDialog.SetTitle(Resources.GetString(Resource.String.progressDialogConnectingTitle));
                _progressDialog.SetMessage(Resources.GetString(Resource.String.LoggingIn));
                _progressDialog.Indeterminate = true;
                _progressDialog.SetCancelable(true);
                // Cancelling the dialog, e.g. by the back key, asks ConnectionManager to cancel
                // the login.
                _progressDialog.CancelEvent += (sender, e) => ConnectionManager.Instance.CancelLogin(false);
                _progressDialog.Show();
            }
            else if (_progressDialog != null)
            {
                _progressDialog.Dismiss();
                _progressDialog = null;
            }
        }
    }
}
