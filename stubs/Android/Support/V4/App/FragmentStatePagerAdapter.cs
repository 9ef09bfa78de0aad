// Stand-in for the v4 FragmentStatePagerAdapter: each page is a fragment added to the pager through the adapter's
// FragmentManager; the primary page gets SetMenuVisibility(true), the others false.
using Android.Support.V4.View;
using Android.Views;

namespace Android.Support.V4.App
{
    public abstract class FragmentStatePagerAdapter : PagerAdapter
    {
        private readonly FragmentManager _fragmentManager;
        private Fragment _primary;

        protected FragmentStatePagerAdapter(FragmentManager fm) { _fragmentManager = fm; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            if (fragment == null)
                return null;
            fragment.SetMenuVisibility(false);
            _fragmentManager.Store.Add(fragment, container.Id, container, 0);
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            var fragment = (Fragment)@object;
            if (fragment == _primary)
                _primary = null;
            // Removes the fragment without saving its state; Android's FragmentStatePagerAdapter
            // keeps that state to restore when the page comes back.
            _fragmentManager.Store.Remove(fragment, 0);
        }

        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            var fragment = (Fragment)@object;
            if (fragment == _primary)
                return;
            _primary?.SetMenuVisibility(false);
            _primary = fragment;
            fragment?.SetMenuVisibility(true);
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
    }
}
