// Stand-in for the framework Android.App.Fragment, FragmentManager and FragmentTransaction (used by SettingsActivity).
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Views.Animations;

namespace Android.App
{
    public class Fragment : Java.Lang.Object, IHostedFragment
    {
        private readonly FragmentSlot _slot = new FragmentSlot();

        public Bundle Arguments { get; set; }

        public Activity Activity => _slot.Host;

        public bool IsAdded => _slot.Added;

        public View View => _slot.View;

        public FragmentManager FragmentManager => _slot.Host?.FragmentManager;

        public Resources Resources => (Activity ?? throw new Java.Lang.IllegalStateException("Fragment " + GetType().Name + " not attached to Activity")).Resources;

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }

        FragmentSlot IHostedFragment.Slot => _slot;
        FragmentStore IHostedFragment.ChildStore => null;
        /// <summary>
        /// Lifecycle calls always pass a null saved state in this stub, while Android passes the
        /// saved Bundle when a fragment is restored.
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
        Animation IHostedFragment.CallCreateAnimation(bool enter, int nextAnim) => null;
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentStore Store;

        internal FragmentManager(Activity host, IHostedFragment parent) { Store = new FragmentStore(host, parent); }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(Store);
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentStore.Transaction _transaction;

        internal FragmentTransaction(FragmentStore store) { _transaction = new FragmentStore.Transaction(store); }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            _transaction.Replace(containerViewId, fragment);
            return this;
        }

        /// <summary>
        /// Always returns 0 here, while Android returns a negative number when the transaction was
        /// not added to the back stack.
        /// </summary>
        public int Commit() => _transaction.Commit();
    }
}
