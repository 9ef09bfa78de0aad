/*
 * Text view that holds a progress value clamped between zero and a maximum, plus a label shown in
 * a cached font with fixed padding.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using connect.Utility;

namespace connect.CustomControls.CustomProgressBar
{
	public class CustomProgressBar : TextView
	{
		private int _maxValue = 100;
		private readonly Typeface _typeface;
		private int _progress;
		private string _progressBarText;

        public CustomProgressBar(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {

        }

        /// <summary>
        /// Only this constructor loads the font; with the other two, _typeface stays null.
        /// </summary>
        public CustomProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _typeface = FontCache.Get("fonts/calibri.otf");
        }

        public CustomProgressBar(Context context) : base(context)
        {}


        public int MaxValue
        {
	        set { _maxValue = value; }
	        get { return _maxValue; }
		}

		/// <summary>
		/// Kept within 0 and MaxValue; setting it redraws the bar.
		/// </summary>
		public int Progress
		{
			get { return _progress; }
			set
			{
				// With MaxValue 100, 150 is stored as 100 and -5 as 0. Changing MaxValue later
				// does not re-clamp the stored value.
				_progress = Math.Max(0, Math.Min(value, _maxValue));
				Invalidate();
			}
		}

	    public string ProgressBarText
		{
		    get { return _progressBarText; }
		    set
		    {
		        // A null value is stored here and then throws at the ToString call below.
		        _progressBarText = value;
		        SetPadding(0, 0, 5, 3);
				SetText(value.ToString(CultureInfo.InvariantCulture),BufferType.Normal);
		        SetTypeface(_typeface, TypefaceStyle.Normal);
		        DrawableStateChanged();
		    }
		}
	}
}
