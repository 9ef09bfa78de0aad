// Stand-in for the fragment machinery shared by the framework and the support FragmentManager: the added
// fragments of one host (activity or parent fragment), their transactions and the lifecycle that follows the host.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Views.Animations;
using LifeState = Android.App.Activity.LifeState;

namespace Android.App
{
    /// <summary>What the store needs of a fragment class (framework or support).</summary>
    internal interface IHostedFragment
    {
        FragmentSlot Slot { get; }
        FragmentStore ChildStore { get; }
        void CallCreate();
        View CallCreateView(LayoutInflater inflater, ViewGroup container);
        void CallActivityCreated(View view);
        void CallStart();
        void CallResume();
        void CallPause();
        void CallStop();
        void CallDestroyView();
        void CallDestroy();
        Animation CallCreateAnimation(bool enter, int nextAnim);
    }

    /// <summary>The platform state of one fragment.</summary>
    internal sealed class FragmentSlot
    {
        public FragmentStore Store;
        public Activity Host;
        public int ContainerId;
        public ViewGroup Container;
        public View View;
        public bool Added;
        public bool Removing;
        // 0 none, 1 created (view made), 2 started, 3 resumed.
        public int Level;
    }

    internal sealed class FragmentStore
    {
        private readonly Activity _host;
        private readonly IHostedFragment _parent;
        internal readonly List<IHostedFragment> Added = new List<IHostedFragment>();

        public FragmentStore(Activity host, IHostedFragment parent)
        {
            _host = host;
            _parent = parent;
        }

        internal Activity Host => _host ?? _parent?.Slot.Host;

        internal IHostedFragment Parent => _parent;

        /// <summary>The level the fragments of this store may reach now.</summary>
        private int TargetLevel
        {
            get
            {
                if (_parent != null)
                    return _parent.Slot.Level;
                switch (_host.State)
                {
                    case LifeState.Created: return 1;
                    case LifeState.Started: case LifeState.Paused: return 2;
                    case LifeState.Resumed: return 3;
                    case LifeState.Stopped: return 1;
                    default: return 0;
                }
            }
        }

        internal void Dispatch(LifeState state)
        {
            if (state == LifeState.Destroyed)
            {
                foreach (var fragment in Added.ToList())
                    Remove(fragment, 0);
                return;
            }
            foreach (var fragment in Added.ToList())
                MoveTo(fragment, TargetLevel);
        }

        internal void Dispatch() => Dispatch(LifeState.Started);

        private ViewGroup FindContainer(int containerId, IHostedFragment fragment)
        {
            if (containerId == 0)
                return null;
            var view = _parent != null ? _parent.Slot.View?.FindViewById(containerId) : Host?.FindViewById(containerId);
            return view as ViewGroup ?? throw new Java.Lang.IllegalArgumentException(
                "No view found for id 0x" + containerId.ToString("x") + " (" + (Content.Res.ResourceTable.GetIdName(containerId) ?? "?")
                + ") for fragment " + fragment.GetType().Name);
        }

        /// <summary>Adds and brings the fragment up to the host's state; container null = look it up by id.</summary>
        internal void Add(IHostedFragment fragment, int containerId, ViewGroup container, int enterAnim)
        {
            var slot = fragment.Slot;
            if (slot.Added)
                throw new Java.Lang.IllegalStateException("Fragment already added: " + fragment.GetType().Name);
            slot.Store = this;
            slot.Host = Host;
            slot.ContainerId = containerId;
            slot.Container = container ?? FindContainer(containerId, fragment);
            slot.Added = true;
            slot.Removing = false;
            Added.Add(fragment);
            MoveTo(fragment, TargetLevel, enterAnim);
        }

        internal void MoveTo(IHostedFragment fragment, int target, int enterAnim = 0)
        {
            var slot = fragment.Slot;
            if (!slot.Added)
                return;
            // Goes straight to OnCreate without an OnAttach call first, unlike Android, which
            // attaches a fragment to its activity before creating it.
            if (slot.Level < 1 && target >= 1)
            {
                fragment.CallCreate();
                var inflater = new LayoutInflater(slot.Host);
                slot.View = fragment.CallCreateView(inflater, slot.Container);
                if (slot.View != null && slot.Container != null && slot.View.Parent == null)
                    slot.Container.AddView(slot.View);
                slot.Level = 1;
                fragment.CallActivityCreated(slot.View);
                var animation = fragment.CallCreateAnimation(true, enterAnim);
                if (animation != null)
                    animation.Run();
            }
            if (slot.Level < 2 && target >= 2 && slot.Added)
            {
                fragment.CallStart();
                slot.Level = 2;
                fragment.ChildStore?.Dispatch();
            }
            if (slot.Level < 3 && target >= 3 && slot.Added)
            {
                // Resumed from OnResume on, as Android's fragments are.
                slot.Level = 3;
                fragment.CallResume();
                fragment.ChildStore?.Dispatch();
            }
            if (slot.Level == 3 && target < 3)
            {
                slot.Level = 2;
                fragment.ChildStore?.Dispatch();
                fragment.CallPause();
            }
            if (slot.Level == 2 && target < 2)
            {
                slot.Level = 1;
                fragment.ChildStore?.Dispatch();
                fragment.CallStop();
            }
        }

        /// <summary>Takes the fragment down (pause, stop, destroy view, destroy) and out of the store.</summary>
        internal void Remove(IHostedFragment fragment, int exitAnim)
        {
            var slot = fragment.Slot;
            if (!slot.Added || slot.Removing)
                return;
            slot.Removing = true;
            MoveTo(fragment, 1);
            if (slot.Level >= 1)
            {
                fragment.ChildStore?.Dispatch(LifeState.Destroyed);
                // The exit animation is created but never run, so the view is removed at once,
                // while Android plays it before taking the view out.
                fragment.CallCreateAnimation(false, exitAnim);
                fragment.CallDestroyView();
                if (slot.View != null)
                    (slot.View.Parent as ViewGroup)?.RemoveView(slot.View);
                slot.View = null;
                fragment.CallDestroy();
            }
            slot.Level = 0;
            slot.Added = false;
            slot.Container = null;
            slot.Host = null;
            slot.Store = null;
            Added.Remove(fragment);
        }

        /// <summary>One transaction: operations run in order on commit.</summary>
        internal sealed class Transaction
        {
            private readonly FragmentStore _store;
            private readonly List<Action> _ops = new List<Action>();
            private bool _committed;
            internal int EnterAnim, ExitAnim;

            public Transaction(FragmentStore store) { _store = store; }

            public void Add(int containerId, IHostedFragment fragment)
            {
                _ops.Add(() => _store.Add(fragment, containerId, null, EnterAnim));
            }

            public void Replace(int containerId, IHostedFragment fragment)
            {
                _ops.Add(() =>
                {
                    foreach (var old in _store.Added.Where(f => f.Slot.ContainerId == containerId && f != fragment).ToList())
                        _store.Remove(old, ExitAnim);
                    _store.Add(fragment, containerId, null, EnterAnim);
                });
            }

            /// <summary>Runs the operations on the next main-loop turn, as Android's commit does.</summary>
            public int Commit()
            {
                // Only a second commit is refused here; Android's commit also throws
                // IllegalStateException when called after the host has saved its instance state.
                if (_committed)
                    throw new Java.Lang.IllegalStateException("commit already called");
                _committed = true;
                AndroidPlatform.Post(Run);
                return 0;
            }

            private void Run()
            {
                if (_store.Host != null && _store.Host.IsDestroyed)
                    return;
                foreach (var op in _ops)
                    op();
            }
        }
    }
}
