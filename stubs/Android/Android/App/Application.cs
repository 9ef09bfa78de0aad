// Stand-in for Android.App.Application and Service: the application object and the data folder of the stand-in phone.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        private static string _dataDirectory;

        protected Application() { Context = Context ?? this; }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Context = Context ?? this;
        }

        /// <summary>The running application object.</summary>
        public static Context Context { get; internal set; }

        /// <summary>Stand-in: the phone's data folder of the app (preferences in shared_prefs/, files in files/).
        /// Default: $CONNECT_DATA_DIR, else ~/.connect-android.</summary>
        public static string DataDirectory
        {
            get
            {
                return _dataDirectory ?? Environment.GetEnvironmentVariable("CONNECT_DATA_DIR")
                    ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".connect-android");
            }
            set { _dataDirectory = value; }
        }

        public override Context ApplicationContext => this;

        public virtual void OnCreate() { }
    }

    public class Service : ContextWrapper
    {
        public Service() { }

        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual void OnCreate() { }
    }

    public enum ActionBarNavigationMode
    {
        Standard = 0
    }

    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }

        public ActionBarNavigationMode NavigationMode { get; set; }

        /// <summary>Stand-in: whether the up arrow (home) is shown.</summary>
        public bool HomeAsUp { get; private set; }

        public void SetDisplayShowTitleEnabled(bool showTitle) { }
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { HomeAsUp = showHomeAsUp; }
        public void SetHomeButtonEnabled(bool enabled) { }
        public void SetIcon(int resId) { }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
    }
}
