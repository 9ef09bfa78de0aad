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

        public Context Context => _slot.Host;

        public bool IsAdded => _slot.Added && !_slot.Removing;

        public bool IsResumed => _slot.Level == 3;

        public bool IsVisible => IsAdded && View != null && View.IsShown;

        public bool IsDetached => false;

        public bool IsRemoving => _slot.Removing;

        public View View => _slot.View;

        public string Tag => _slot.Tag;

        public int Id => _slot.ContainerId;

        public bool HasOptionsMenu { get; private set; }

        public bool UserVisibleHint { get; set; } = true;

        /// <summary>Stand-in: the last value given to SetMenuVisibility.</summary>
        public bool IsMenuVisible { get; private set; } = true;

        public Fragment ParentFragment => _slot.Store?.Parent as Fragment;

        public FragmentManager FragmentManager => _slot.Store == null ? null
            : (ParentFragment != null ? ParentFragment.ChildFragmentManager : Activity?.SupportFragmentManager);

        public FragmentManager ChildFragmentManager => _childManager ?? (_childManager = new FragmentManager(null, this));

        public Resources Resources => (_slot.Host ?? throw new Java.Lang.IllegalStateException("Fragment " + GetType().Name + " not attached to Activity")).Resources;

        public LayoutInflater LayoutInflater => new LayoutInflater(_slot.Host);

        public string GetString(int resId) => Resources.GetString(resId);

        public void StartActivity(Intent intent)
        {
            if (_slot.Host == null)
                throw new Java.Lang.IllegalStateException("Fragment " + GetType().Name + " not attached to Activity");
            _slot.Host.StartActivity(intent);
        }

        public void SetHasOptionsMenu(bool hasMenu) => HasOptionsMenu = hasMenu;

        public virtual void SetMenuVisibility(bool menuVisible) => IsMenuVisible = menuVisible;

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual Animation OnCreateAnimation(int transit, bool enter, int nextAnim) => null;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }

        internal FragmentSlot Slot => _slot;

        FragmentSlot IHostedFragment.Slot => _slot;
        FragmentStore IHostedFragment.ChildStore => _childManager?.Store;
        void IHostedFragment.CallCreate()
        {
            OnAttach(_slot.Host);
            OnCreate(null);
        }
        View IHostedFragment.CallCreateView(LayoutInflater inflater, ViewGroup container) => OnCreateView(inflater, container, null);
        void IHostedFragment.CallActivityCreated(View view)
        {
            if (view != null)
                OnViewCreated(view, null);
            OnActivityCreated(null);
        }
        void IHostedFragment.CallStart() => OnStart();
        void IHostedFragment.CallResume() => OnResume();
        void IHostedFragment.CallPause() => OnPause();
        void IHostedFragment.CallStop() => OnStop();
        void IHostedFragment.CallDestroyView() => OnDestroyView();
        void IHostedFragment.CallDestroy()
        {
            OnDestroy();
            OnDetach();
        }
        Animation IHostedFragment.CallCreateAnimation(bool enter, int nextAnim) => OnCreateAnimation(0, enter, nextAnim);
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }

        public bool Cancelable { get; set; } = true;

        public bool ShowsDialog { get; set; } = true;

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

        public virtual void OnCancel(IDialogInterface dialog) { }

        public virtual void OnDismiss(IDialogInterface dialog)
        {
            if (IsAdded)
                FragmentManager?.Store.Remove(this, 0);
        }

        /// <summary>Adds the fragment (no container) and shows its dialog, as Android does on the next main-loop turn.</summary>
        public void Show(FragmentManager manager, string tag)
        {
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public void Show(FragmentTransaction transaction, string tag)
        {
            transaction.Add(this, tag).Commit();
        }

        public void Dismiss()
        {
            if (Dialog != null)
                Dialog.Dismiss();
            else if (IsAdded)
                FragmentManager?.Store.Remove(this, 0);
        }

        public void DismissAllowingStateLoss() => Dismiss();

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            if (!ShowsDialog)
                return;
            Dialog = OnCreateDialog(null);
            if (Dialog == null)
                return;
            Dialog.SetCancelable(Cancelable);
            if (View != null && Dialog.ContentView == null)
                Dialog.SetContentView(View);
            var wrapper = new DialogInterface(Dialog);
            Dialog.CancelEvent += (s, e) => OnCancel(wrapper);
            Dialog.DismissEvent += (s, e) => OnDismiss(wrapper);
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

        private sealed class DialogInterface : Java.Lang.Object, IDialogInterface
        {
            private readonly Dialog _dialog;

            public DialogInterface(Dialog dialog) { _dialog = dialog; }

            public void Cancel() => _dialog.Cancel();

            public void Dismiss() => _dialog.Dismiss();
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

        public Fragment FindFragmentById(int id) => Store.FindById(id) as Fragment;

        public Fragment FindFragmentByTag(string tag) => Store.FindByTag(tag) as Fragment;

        public System.Collections.Generic.IList<Fragment> Fragments => Store.Added.ConvertAll(f => (Fragment)f);

        public bool ExecutePendingTransactions()
        {
            AndroidPlatform.RunPending();
            return true;
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentStore.Transaction _transaction;

        internal FragmentTransaction(FragmentStore store) { _transaction = new FragmentStore.Transaction(store); }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            _transaction.Add(containerViewId, fragment, tag);
            return this;
        }

        public FragmentTransaction Add(Fragment fragment, string tag) => Add(0, fragment, tag);

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            _transaction.Replace(containerViewId, fragment, tag);
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            _transaction.Remove(fragment);
            return this;
        }

        public FragmentTransaction SetCustomAnimations(int enter, int exit)
        {
            _transaction.EnterAnim = enter;
            _transaction.ExitAnim = exit;
            return this;
        }

        public FragmentTransaction SetTransition(int transit) => this;

        public int Commit() => _transaction.Commit(false);

        public int CommitAllowingStateLoss() => _transaction.Commit(false);

        public void CommitNow() => _transaction.Commit(true);
    }
}

namespace Android.Content
{
    public interface IDialogInterface
    {
        void Cancel();
        void Dismiss();
    }
}
