/*
 * A custom Android view whose settings come from a GaugeAttributeParser built over the layout
 * attributes, with a long list of fallback values. All three constructors chain down to the
 * three-argument one, which parses the attributes, copies the parser's label and starts the needle
 * at the scale start. SetTargetValue is the only public way to move the needle: it clamps the
 * value into the scale and requests a redraw, as setting TextLabel also does.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace GaugeLib
{
    /// <summary>
    /// A dial gauge set up from its layout attributes; the needle moves toward the target value,
    /// kept within the scale.
    /// </summary>
    public class GaugeView : View
    {
        private readonly GaugeAttributeParser _settings;
        private string _textLabel;

        public GaugeView(Context context) : this(context, null, 0)
        {
        }

        public GaugeView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public GaugeView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            // With no layout attributes a NoAttributes instance, which answers null for every
            // lookup, is passed instead, so the parser is never given a null set.
            _settings = new GaugeAttributeParser(attrs ?? new NoAttributes(),
                true, true, true, true, true, true, true, true,
                0.04f, 0.04f, 0.02f, 0.06f, 0.005f, 0.03f, 0.32f,
                0.14f, 0f, 100f, 30f, 10, 5,
                Color.Black, string.Empty, string.Empty, string.Empty,
                Color.White, Color.White, Color.White,
                0.1f, 0.05f, 0.05f,
                Color.White, 0);
            _textLabel = _settings.TextLabel;
            Value = _settings.ScaleStartValue;
        }

        public string TextLabel
        {
            get { return _textLabel; }
            set
            {
                _textLabel = value;
                Invalidate();
            }
        }

        public string TextUnit => _settings.TextUnit;

        /// <summary>
        /// Where the needle points.
        /// </summary>
        public float Value { get; private set; }

        public void SetTargetValue(float value)
        {
            // Clamps into [ScaleStartValue, ScaleEndValue]: on a scale of 0 to 100, 150 becomes
            // 100 and -5 becomes 0.
            Value = Math.Max(_settings.ScaleStartValue, Math.Min(value, _settings.ScaleEndValue));
            Invalidate();
        }

        public override string ToString()
        {
            // Value is shown with at most two decimals in the current culture, e.g. 42.5 as "42.5"
            // and 3 as "3".
            return string.Format("{0}: {1:0.##} {2}", TextLabel, Value, TextUnit);
        }

        private class NoAttributes : IAttributeSet
        {
            public string GetAttributeValue(string namespaceName, string name)
            {
                return null;
            }
        }
    }
}
