// Stand-in for the v4 support helpers ActionBarDrawerToggle, NavUtils, NotificationCompat and TaskStackBuilder.
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Support.V4.Widget;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
    {
        private readonly DrawerLayout _drawerLayout;

        public ActionBarDrawerToggle(Android.App.Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            _drawerLayout = drawerLayout;
        }

        public virtual void OnDrawerClosed(View drawerView) { }
        public virtual void OnDrawerOpened(View drawerView) { }
        public virtual void OnDrawerSlide(View drawerView, float slideOffset) { }
        public virtual void OnDrawerStateChanged(int newState) { }

        /// <summary>
        /// Does nothing here; the support library's toggle sets its indicator to match whether the
        /// drawer is open.
        /// </summary>
        public void SyncState() { }

        public void OnConfigurationChanged(Configuration newConfig) { }

        /// <summary>The up arrow (home) toggles the drawer and is consumed; other items are not.</summary>
        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item == null || item.ItemId != Android.Resource.Id.Home)
                return false;
            // Uses the first child with any layout_gravity, where the support library's toggle
            // opens and closes the drawer at the start edge.
            var drawer = _drawerLayout.FirstDrawer;
            if (drawer == null)
                return false;
            if (_drawerLayout.IsDrawerOpen(drawer))
                _drawerLayout.CloseDrawer(drawer);
            else
                _drawerLayout.OpenDrawer(drawer);
            return true;
        }
    }

    public static class NavUtils
    {
        /// <summary>Starts the parent activity with ClearTop and finishes this one, as Android does.</summary>
        public static void NavigateUpFromSameTask(Android.App.Activity sourceActivity)
        {
            var parent = GetParentActivityType(sourceActivity)
                ?? throw new Java.Lang.IllegalArgumentException("Activity " + sourceActivity.GetType().Name + " does not have a parent activity name specified.");
            sourceActivity.StartActivity(new Intent(sourceActivity, parent).AddFlags(ActivityFlags.ClearTop));
            sourceActivity.Finish();
        }

        /// <summary>The parent activity: [Activity(ParentActivity = ...)], else the manifest's android:parentActivityName; or null.</summary>
        public static Type GetParentActivityType(Android.App.Activity activity)
        {
            var own = (ActivityAttribute)Attribute.GetCustomAttribute(activity.GetType(), typeof(ActivityAttribute));
            return own?.ParentActivity
                ?? Content.Res.ResourceTable.ManifestType(Content.Res.ResourceTable.ManifestAttribute(activity.GetType(), "parentActivityName"));
        }
    }

    public class NotificationCompat : Java.Lang.Object
    {
        public const int PriorityDefault = 0;

        public class Builder : Java.Lang.Object
        {
            private readonly Notification _notification = new Notification();

            public Builder(Context context, string channelId) { _notification.ChannelId = channelId; }

            /// <summary>
            /// The icon is ignored in this stub; NotificationCompat.Builder stores it on the
            /// notification.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetContentTitle(string title) { _notification.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { _notification.ContentText = text; return this; }
            public Builder SetPriority(int priority) { _notification.Priority = priority; return this; }
            public Builder SetAutoCancel(bool autoCancel) { _notification.AutoCancel = autoCancel; return this; }
            public Builder SetContentIntent(PendingIntent intent) { _notification.ContentIntent = intent; return this; }
            public Builder SetSound(Android.Net.Uri sound) { _notification.Sound = sound; return this; }
            public Builder SetVibrate(long[] pattern) { _notification.Vibrate = pattern; return this; }
            /// <summary>
            /// Only the colour is kept; the on and off durations, which NotificationCompat.Builder
            /// stores, are dropped.
            /// </summary>
            public Builder SetLights(int argb, int onMs, int offMs) { _notification.LightArgb = argb; return this; }
            /// <summary>A new notification with what was set.</summary>
            public Notification Notification => _notification.Copy();
        }
    }

    public class TaskStackBuilder : Java.Lang.Object
    {
        private readonly Android.App.TaskStackBuilder _builder;

        private TaskStackBuilder(Context context) { _builder = Android.App.TaskStackBuilder.Create(context); }

        public static TaskStackBuilder Create(Context context) => new TaskStackBuilder(context);

        public TaskStackBuilder AddNextIntent(Intent nextIntent)
        {
            _builder.AddNextIntent(nextIntent);
            return this;
        }

        public PendingIntent GetPendingIntent(int requestCode, PendingIntentFlags flags) => _builder.GetPendingIntent(requestCode, flags);
    }
}
