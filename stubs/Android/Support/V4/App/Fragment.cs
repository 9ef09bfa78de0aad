// Stand-in for the v4 support library fragments (Android.Support.V4.App): Fragment, DialogFragment,
// FragmentActivity, FragmentManager and FragmentTransaction, run by the stand-in's fragment machinery.
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using LifeState = Android.App.Activity.LifeState;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class Fragment : Java.Lang.Object, IHostedFragment
    {
        private readonly FragmentSlot _slot = new FragmentSlot();
        private FragmentManager _childManager;

        public Fragment() { }

        public Bundle Arguments { get; set; }

        public FragmentActivity Activity => _slot.Host as FragmentActivity;

        public bool IsAdded => _slot.Added && !_slot.Removing;

        public bool IsResumed => _slot.Level == 3;

        public View View => _slot.View;

        public FragmentManager FragmentManager => _slot.Store == null ? null
            : (_slot.Store.Parent is Fragment parent ? parent.ChildFragmentManager : Activity?.SupportFragmentManager);

        public FragmentManager ChildFragmentManager => _childManager ?? (_childManager = new FragmentManager(null, this));

        public Resources Resources => (_slot.Host ?? throw new Java.Lang.IllegalStateException("Fragment " + GetType().Name + " not attached to Activity")).Resources;

        public LayoutInflater LayoutInflater => new LayoutInflater(_slot.Host);

        public void StartActivity(Intent intent)
        {
            if (_slot.Host == null)
                throw new Java.Lang.IllegalStateException("Fragment " + GetType().Name + " not attached to Activity");
            _slot.Host.StartActivity(intent);
        }

        /// <summary>
        /// Keeps nothing here; Android's Fragment stores the flag and refreshes the host's options
        /// menu when the fragment has one.
        /// </summary>
        public virtual void SetMenuVisibility(bool menuVisible) { }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual Animation OnCreateAnimation(int transit, bool enter, int nextAnim) => null;

        FragmentSlot IHostedFragment.Slot => _slot;
        FragmentStore IHostedFragment.ChildStore => _childManager?.Store;
        /// <summary>
        /// Always passes a null bundle, so saved state never comes back, unlike Android, which
        /// hands the saved bundle to these callbacks after recreation.
        /// </summary>
        void IHostedFragment.CallCreate() => OnCreate(null);
        View IHostedFragment.CallCreateView(LayoutInflater inflater, ViewGroup container) => OnCreateView(inflater, container, null);
        void IHostedFragment.CallActivityCreated(View view) => OnActivityCreated(null);
        void IHostedFragment.CallStart() => OnStart();
        void IHostedFragment.CallResume() => OnResume();
        void IHostedFragment.CallPause() => OnPause();
        void IHostedFragment.CallStop() => OnStop();
        void IHostedFragment.CallDestroyView() => OnDestroyView();
        void IHostedFragment.CallDestroy() => OnDestroy();
        Animation IHostedFragment.CallCreateAnimation(bool enter, int nextAnim) => OnCreateAnimation(0, enter, nextAnim);
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

        /// <summary>Adds the fragment (no container) and shows its dialog, as Android does on the next main-loop turn.</summary>
        public void Show(FragmentManager manager, string tag)
        {
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public void Dismiss()
        {
            if (Dialog != null)
                Dialog.Dismiss();
            else if (IsAdded)
                FragmentManager?.Store.Remove(this, 0);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // The dialog is made after OnCreateView and with a null bundle; the support library's
            // DialogFragment builds its dialog before the view is created.
            Dialog = OnCreateDialog(null);
            if (Dialog == null)
                return;
            if (View != null && Dialog.ContentView == null)
                Dialog.SetContentView(View);
            // Closing the dialog (button, cancel or Dismiss) removes the fragment, as Android's DialogFragment does.
            Dialog.DismissEvent += (s, e) =>
            {
                if (IsAdded)
                    FragmentManager?.Store.Remove(this, 0);
            };
        }

        public override void OnStart()
        {
            base.OnStart();
            Dialog?.Show();
        }

        public override void OnStop()
        {
            base.OnStop();
            Dialog?.Hide();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            if (Dialog != null)
            {
                var dialog = Dialog;
                Dialog = null;
                dialog.Dismiss();
            }
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        private FragmentManager _supportFragmentManager;

        public FragmentManager SupportFragmentManager => _supportFragmentManager ?? (_supportFragmentManager = new FragmentManager(this, null));

        internal override void DispatchFragments(LifeState state)
        {
            base.DispatchFragments(state);
            _supportFragmentManager?.Store.Dispatch(state);
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentStore Store;

        internal FragmentManager(Android.App.Activity host, Fragment parent) { Store = new FragmentStore(host, parent); }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(Store);

    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentStore.Transaction _transaction;

        internal FragmentTransaction(FragmentStore store) { _transaction = new FragmentStore.Transaction(store); }

        /// <summary>Adds a fragment without a container (a DialogFragment).</summary>
        public FragmentTransaction Add(Fragment fragment, string tag)
        {
            // The tag is dropped in this stub; Android keeps it so the fragment can be found by
            // tag.
            _transaction.Add(0, fragment);
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            _transaction.Replace(containerViewId, fragment);
            return this;
        }

        public FragmentTransaction SetCustomAnimations(int enter, int exit)
        {
            _transaction.EnterAnim = enter;
            _transaction.ExitAnim = exit;
            return this;
        }

        public int Commit() => _transaction.Commit();
    }
}
