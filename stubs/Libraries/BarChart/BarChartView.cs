// Stand-in for BarChart.BarChartView (Xamarin BarChart component, customised with BarBorderColor and DrawOnlyOuterCaption): keeps the bars, their captions and the level lines; no drawing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace BarChart
{
    public class BarChartView : ViewGroup
    {
        private const int AutoLevelCount = 5;
        private readonly List<KeyValuePair<float, string>> _levelIndicators = new List<KeyValuePair<float, string>>();
        private BarModel[] _bars = new BarModel[0];

        public BarChartView(Context context) : base(context) { }

        public bool AutoLevelsEnabled { get; set; } = true;
        public float? MinimumValue { get; set; }
        public float? MaximumValue { get; set; }
        public Color BarColor { get; set; }
        public Color BarCaptionInnerColor { get; set; }
        public Color BarCaptionOuterColor { get; set; }
        public float BarCaptionFontSize { get; set; }
        public Color BarBorderColor { get; set; }
        /// <summary>When set, each caption is shown above its bar only, never inside it.</summary>
        public bool DrawOnlyOuterCaption { get; set; }

        public IEnumerable<BarModel> ItemsSource
        {
            get { return _bars; }
            set { _bars = value?.ToArray() ?? new BarModel[0]; }
        }

        public IReadOnlyList<BarModel> Bars => _bars;

        /// <summary>The caption of each bar: its value as text.</summary>
        public IReadOnlyList<string> Captions => _bars.Select(b => Format(b.Value)).ToList();

        public float Minimum => MinimumValue ?? Math.Min(0f, _bars.Length == 0 ? 0f : _bars.Min(b => b.Value));
        public float Maximum => MaximumValue ?? (_bars.Length == 0 ? 0f : _bars.Max(b => b.Value));

        /// <summary>The level lines (value, title): the added ones, plus evenly spaced ones from Minimum to Maximum when AutoLevelsEnabled.</summary>
        public IReadOnlyList<KeyValuePair<float, string>> Levels
        {
            get
            {
                var levels = new List<KeyValuePair<float, string>>(_levelIndicators);
                if (AutoLevelsEnabled && Maximum > Minimum)
                {
                    for (int i = 0; i < AutoLevelCount; i++)
                    {
                        float value = Minimum + i * (Maximum - Minimum) / (AutoLevelCount - 1);
                        levels.Add(new KeyValuePair<float, string>(value, Format(value)));
                    }
                }
                return levels.OrderBy(l => l.Key).ToList();
            }
        }

        public void AddLevelIndicator(float value, string title = null)
        {
            _levelIndicators.Add(new KeyValuePair<float, string>(value, title ?? Format(value)));
        }

        /// <summary>The height of a bar as a fraction (0 to 1) of the chart's value range.</summary>
        public float BarHeight(BarModel bar)
        {
            float range = Maximum - Minimum;
            return range <= 0 ? 0f : Math.Clamp((bar.Value - Minimum) / range, 0f, 1f);
        }

        /// <summary>One line per bar: legend, caption and height in percent.</summary>
        public override string ToString()
        {
            return string.Join(Environment.NewLine,
                _bars.Select(b => string.Format(CultureInfo.InvariantCulture, "{0}: {1} ({2:0}%)", b.Legend, Format(b.Value), BarHeight(b) * 100)));
        }

        private static string Format(float value)
        {
            return value.ToString("0.##", CultureInfo.CurrentCulture);
        }
    }
}
