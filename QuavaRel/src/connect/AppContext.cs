/*
 * Application object that starts the shared core with an AndroidInterface, loads default
 * preference values and installs a handler for unhandled exceptions. That handler writes the
 * exception to a private log file, stores closedFromProcess = "false" in the encrypted preferences
 * and starts LoginActivity in a new task. The context saved in the constructor lets the static
 * IsLandscape and Logger work without an instance.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Runtime;
using QuavaRel.MiScoutApp.Core;
using connect.Utility;

namespace connect
{
    [Application]
    internal class AppContext : Application
    {
        /// <summary>
        /// Set in the constructor, before OnCreate; IsLandscape and Logger both read it.
        /// </summary>
        private static Context GetApplicationContext { get; set; }

        public AppContext(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            GetApplicationContext = ApplicationContext;
        }

        public sealed override Context ApplicationContext
        {
            get { return base.ApplicationContext; }
        }

        public static bool IsLandscape
        {
            get
            {
                // Reads the current configuration on each call, so the result follows rotation.
                return GetApplicationContext.Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape;
            }
        }
        static class Logger
        {
            public static void WriteFatalError(string str)
            {
                // FileCreationMode.Private replaces the file's contents, so only the latest fatal
                // error is kept.
                var outputStreamWriter = new StreamWriter(GetApplicationContext.OpenFileOutput(Constants.LogFilePath, FileCreationMode.Private));
                outputStreamWriter.Write("======Exception=======\n");
                if (outputStreamWriter == null) { return; }
                outputStreamWriter.Write(str);
                outputStreamWriter.WriteLine();
                outputStreamWriter.Flush();
                outputStreamWriter.Write("=============\n");
                outputStreamWriter.Close();
            }
        }
        private void AndroidEnvironment_UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
			if (e.Exception != null)
			{
				// Writes the exception's string form, then its message and stack trace again,
				// between the marker lines.
				Logger.WriteFatalError(e.Exception + e.Exception.Message + e.Exception.StackTrace);
			}
            var prefs = new Utility.SecurePreferences(this, "lpPrefernces", "SECURE_PREFS_KEY_PLACEHOLDER", true);
            prefs.Put("closedFromProcess", "false");
            var intent = new Intent();
            intent.SetClass(this, typeof(LoginActivity));
            // NewTask is required because StartActivity is called from the application context
            // rather than from an activity.
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.SingleTop | ActivityFlags.ClearTop);
            StartActivity(intent);
        }
        public override void OnCreate()
        {
            base.OnCreate();
            CommonSingleton.Init(new AndroidInterface(Resources));
            // false applies the XML defaults only the first time and never overwrites values the
            // user has saved.
            PreferenceManager.SetDefaultValues(this, Resource.Xml.preferences, false);
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;


        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


	}
}
