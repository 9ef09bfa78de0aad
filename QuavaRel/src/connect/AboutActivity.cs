/*
 * Shows a portrait-only About screen. OnCreate inflates the layout, gives its three text views the
 * cached Calibri typeface and styles the action bar with an up arrow. OnResume fills the version
 * line from the installed package and the homepage line from string resources, so both are
 * refreshed each time the screen comes back. Tapping the up arrow closes the screen.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using connect.Utility;
using QuavaRel.MiScoutApp.Core.Holders;

namespace connect
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class AboutActivity : Activity
	{
		TextView _versionInfo;
        TextView _aboutText;
        TextView _linkHomePage;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.AboutScreen);
			// FontCache.Get returns the typeface for this asset path, so the three views below all
			// use the same one.
			var typeface = FontCache.Get("fonts/calibri.otf");
			_versionInfo=FindViewById<TextView>(Resource.Id.aboutScreenVersionInfo);
            _aboutText = FindViewById<TextView>(Resource.Id.aboutScreenText);
            _linkHomePage = FindViewById<TextView>(Resource.Id.aboutScreenHomepage);
			_versionInfo.SetTypeface(typeface, TypefaceStyle.Normal);
			_aboutText.SetTypeface(typeface, TypefaceStyle.Normal);
            _linkHomePage.SetTypeface(typeface, TypefaceStyle.Normal);

			//Action bar
			ActionBar.NavigationMode = ActionBarNavigationMode.Standard;
			ActionBar.SetDisplayShowTitleEnabled(true);
        	ActionBar.SetIcon(Resource.Drawable.about_icon);
			ActionBar.SetHomeButtonEnabled(false);
			ActionBar.SetDisplayHomeAsUpEnabled(true);
			ActionBar.SetBackgroundDrawable(new ColorDrawable(Resources.GetColor(Resource.Color.appBackgroundColor)));
			ActionBar.Title = Resources.GetString(Resource.String.aboutBarTitle);
		}

		protected override void OnResume()
		{
			base.OnResume();
			// Flags 0 request only basic package info; VersionName is the version name the
			// installed package declares.
			var pInfo = PackageManager.GetPackageInfo(PackageName, 0);
			_versionInfo.Text = string.Format("{0} {1}", Resources.GetString(Resource.String.aboutScreenVersionInfo), pInfo.VersionName);
			_linkHomePage.Text = string.Format("{0}: {1}",Resources.GetString(Resource.String.aboutScreenHomePage),Resources.GetString(Resource.String.aboutScreenHomePageAddress));
		}
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The up arrow enabled in OnCreate arrives as the platform Home id; Finish closes
                // this screen and returns to the previous activity in the task.
                case Android.Resource.Id.Home:
                    Finish();
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }
    }
}
