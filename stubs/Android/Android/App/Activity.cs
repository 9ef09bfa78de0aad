// Stand-in for Android.App.Activity: content view, action bar, options menu and the lifecycle the stand-in
// platform drives (AndroidPlatform runs launches and finishes on the main-thread queue, as Android does).
using System;
using System.Reflection;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Activity : ContextThemeWrapper
    {
        internal enum LifeState { New, Created, Started, Resumed, Paused, Stopped, Destroyed }

        private ActionBar _actionBar;
        private FragmentManager _fragmentManager;
        private Menu _optionsMenu;
        internal LifeState State = LifeState.New;
        internal readonly FrameLayout ContentFrame;

        public Activity()
        {
            ContentFrame = new FrameLayout(this) { Id = Android.Resource.Id.Content };
        }

        public Intent Intent { get; set; }

        public ActionBar ActionBar
        {
            get
            {
                if (_actionBar == null)
                {
                    var label = GetType().GetCustomAttribute<ActivityAttribute>()?.Label
                        ?? Content.Res.ResourceTable.ManifestAttribute(GetType(), "label")
                        ?? Application.Context?.GetType().GetCustomAttribute<ApplicationAttribute>()?.Label
                        ?? Content.Res.ResourceTable.ManifestAttribute(null, "label");
                    _actionBar = new ActionBar { Title = ResourceLabel(label) };
                }
                return _actionBar;
            }
        }

        private static string ResourceLabel(string label)
        {
            try
            {
                return Content.Res.ResourceTable.ResolveText(label);
            }
            catch (Resources.NotFoundException)
            {
                return label;
            }
        }

        public string Title
        {
            get => ActionBar.Title;
            set => ActionBar.Title = value;
        }

        public bool IsFinishing { get; internal set; }

        internal bool IsDestroyed => State == LifeState.Destroyed;

        public ComponentName ComponentName => new ComponentName(PackageName, AndroidPlatform.JavaClassName(GetType()));

        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        public MenuInflater MenuInflater => new MenuInflater(this);

        public FragmentManager FragmentManager => _fragmentManager ?? (_fragmentManager = new FragmentManager(this, null));

        /// <summary>Stand-in: the root of the content view (android.R.id.content).</summary>
        public View ContentView => ContentFrame;

        /// <summary>Stand-in: the options menu as the app fills it (OnCreateOptionsMenu, OnPrepareOptionsMenu), built on first use.</summary>
        public IMenu OptionsMenu
        {
            get
            {
                if (_optionsMenu == null)
                {
                    var menu = new Menu();
                    // Only OnCreateOptionsMenu fills the menu in this stub; Android also calls
                    // OnPrepareOptionsMenu before each showing.
                    OnCreateOptionsMenu(menu);
                    _optionsMenu = menu;
                }
                return _optionsMenu;
            }
        }

        public virtual void SetContentView(int layoutResID)
        {
            ContentFrame.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, ContentFrame, true);
        }

        public virtual void SetContentView(View view)
        {
            ContentFrame.RemoveAllViews();
            ContentFrame.AddView(view);
        }

        public T FindViewById<T>(int id) where T : View => ContentFrame.FindViewById<T>(id);

        public View FindViewById(int id) => ContentFrame.FindViewById(id);

        public void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            AndroidPlatform.FinishActivity(this);
        }

        public void RunOnUiThread(Action action)
        {
            if (AndroidPlatform.IsMainThread)
                action();
            else
                AndroidPlatform.Post(action);
        }

        /// <summary>
        /// Does nothing in this stub, while Android applies the given enter and exit animations to
        /// the transition.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }

        public void InvalidateOptionsMenu() => _optionsMenu = null;

        public virtual void OnBackPressed() => Finish();

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual void OnConfigurationChanged(Configuration newConfig) { }

        /// <summary>
        /// The lifecycle bodies are empty and base calls are not checked here, unlike Android,
        /// which throws SuperNotCalledException when an override skips the base method.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnPostCreate(Bundle savedInstanceState) { }

        protected virtual void OnStart() { }

        protected virtual void OnResume() { }

        protected virtual void OnPause() { }

        protected virtual void OnStop() { }

        protected virtual void OnDestroy() { }

        protected virtual void OnNewIntent(Intent intent) { }

        // Called by AndroidPlatform in Android's order; the fragments follow their host.
        internal void PerformCreate()
        {
            State = LifeState.Created;
            // Saved state is always null in this stub; Android passes the saved bundle when it
            // recreates an activity.
            OnCreate(null);
        }

        internal void PerformStart()
        {
            OnStart();
            State = LifeState.Started;
            DispatchFragments(LifeState.Started);
        }

        internal void PerformPostCreate() => OnPostCreate(null);

        internal void PerformResume()
        {
            OnResume();
            State = LifeState.Resumed;
            DispatchFragments(LifeState.Resumed);
        }

        internal void PerformPause()
        {
            DispatchFragments(LifeState.Paused);
            State = LifeState.Paused;
            OnPause();
        }

        internal void PerformStop()
        {
            DispatchFragments(LifeState.Stopped);
            State = LifeState.Stopped;
            OnStop();
        }

        internal void PerformDestroy()
        {
            DispatchFragments(LifeState.Destroyed);
            State = LifeState.Destroyed;
            OnDestroy();
        }

        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);

        internal virtual void DispatchFragments(LifeState state)
        {
            _fragmentManager?.Store.Dispatch(state);
        }
    }
}
