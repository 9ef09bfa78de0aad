/*
 * Binds AlarmItem entries to a pinned-section list, where each entry is either an alarm row or a
 * separator header and only separators are pinned. GetView inflates the matching layout the first
 * time, keeps its child views in a holder stored in the view's Tag, and then fills that holder
 * from the item. ViewTypeCount and GetItemViewType make the list recycle a view only into a row of
 * the same type, which lets the Tag be cast back to the right holder. Each returned view is also
 * animated according to scroll direction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using com.hb.views;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Utils;
using connect.Utility;
using Object = Java.Lang.Object;

namespace connect.Adapters
{
	public sealed class AlarmAdapter : ArrayAdapter<AlarmItem>, IPinnedSectionListAdapter
	{
		private readonly Activity _context;
		/// <summary>
		/// Starts at -1, so the first view shown, at position 0, counts as a move down the list.
		/// </summary>
		private int _lastPosition = -1;
		private readonly Typeface _typeface;

	    public AlarmAdapter(Activity context, int resource, int textViewResourceId, List<AlarmItem> items)
			: base(context, resource, textViewResourceId, items)
		{
			_context = context;    
			_typeface = FontCache.Get("fonts/calibri.otf");
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override int GetItemViewType(int position)
		{
			return GetItem(position).Type;
		}

        public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var data = GetItem(position);
			switch (data.Type)
			{
				case (int)AlarmItem.ItemType.Item:
					var alarm = GetItem(position).Alarm;

					if (convertView == null)
					{
						convertView = _context.LayoutInflater.Inflate(Resource.Layout.AlarmItem, null);
                        convertView.SetBackgroundResource(Resource.Drawable.list_silver_gradient);
						var viewHolder = new ViewHolderItem
						{
							ImageAcn = convertView.FindViewById<ImageView>(Resource.Id.alarmAcknowledgedImage),
							AlarmTime = convertView.FindViewById<TextView>(Resource.Id.txtAlarmTime),
							AlarmCode = convertView.FindViewById<TextView>(Resource.Id.txtAlarmCode),
							AlarmText = convertView.FindViewById<TextView>(Resource.Id.txtAlarmText)
						};

                        viewHolder.AlarmText.SetTypeface(_typeface, TypefaceStyle.Normal);
                        viewHolder.AlarmTime.SetTypeface(_typeface, TypefaceStyle.Normal);
                        viewHolder.AlarmCode.SetTypeface(_typeface, TypefaceStyle.Normal);

						convertView.Tag = viewHolder;
					}


					var holder = (ViewHolderItem)convertView.Tag;
					// Acknowledged alarms get one drawable and all others the second; both are
					// fetched through BitmapCache.
					holder.ImageAcn.SetImageBitmap(alarm.Acknowledged ? BitmapCache.DecodeResource(Resource.Drawable.ui_yuvarlak_yesil) : BitmapCache.DecodeResource(Resource.Drawable.ui_yuvarlak_kirmizi));
					holder.AlarmText.Text = alarm.Text;
					// Time is divided by 1000 before SecondsToDateTime, which takes seconds. The
					// result is shown as year-month-day with a 24-hour time.
					holder.AlarmTime.Text = TimeUtils.SecondsToDateTime(alarm.Time / 1000).ToString("yyyy-MM-dd HH:mm:ss");
					holder.AlarmCode.Text = alarm.Code.ToString(CultureInfo.InvariantCulture);

					break;


				case (int)AlarmItem.ItemType.Separator:
					
					if (convertView == null)
					{
						convertView = _context.LayoutInflater.Inflate(Resource.Layout.AlarmItemHeader, null);
						var viewHolder = new ViewHolderHeader()
						{
							Separator = (TextView)convertView.FindViewById(Resource.Id.itemSeparator),
							AlarmCount = (TextView)convertView.FindViewById(Resource.Id.lbItemSeparatorCount)
						};

                        viewHolder.Separator.SetTypeface(_typeface, TypefaceStyle.Normal);
                        viewHolder.AlarmCount.SetTypeface(_typeface, TypefaceStyle.Normal);

						convertView.Tag = viewHolder;
					}

					var headerHolder = (ViewHolderHeader)convertView.Tag;
					headerHolder.Separator.Text = data.Header;
					// An AlarmCount of 3 is shown as "Count:3".
					headerHolder.AlarmCount.Text = String.Format("{0}:{1}", "Count", data.AlarmCount);

					break;
			}

            // A position higher than the last one drawn, as when scrolling down, plays
            // up_from_bottom; any other position plays down_from_top. The position is then stored
            // for the next call.
            var animation = AnimationUtils.LoadAnimation(_context, (position > _lastPosition) ? Resource.Animation.up_from_bottom : Resource.Animation.down_from_top);
			convertView.StartAnimation(animation);
			_lastPosition = position;

			return convertView;
		}

		/// <summary>
		/// Must equal the number of distinct values GetItemViewType can return.
		/// </summary>
		public sealed override int ViewTypeCount => 2;

        public bool IsItemViewTypePinned(int viewType)
        {
            return viewType == (int)AlarmItem.ItemType.Separator;
        }
	}


	/// <summary>
	/// Derives from Java.Lang.Object because View.Tag holds Java objects.
	/// </summary>
	internal class ViewHolderItem : Object
	{
		public ImageView ImageAcn;
		public TextView AlarmTime;
		public TextView AlarmCode;
		public TextView AlarmText;
	}

	internal class ViewHolderHeader : Object
	{
		public TextView Separator;
		public TextView AlarmCount;
	}
}
