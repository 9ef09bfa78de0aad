/*
 * Turns the string attributes of an Android layout element into typed gauge settings: flags,
 * sizes, counts, texts and colors. The constructor reads each attribute name once and stores the
 * result in a readonly field, so the values are fixed once construction finishes. Each reader goes
 * through the same steps: it fetches the raw string with a null namespace, falls back to the
 * caller's default when the string is missing or empty, and otherwise converts it. A value that
 * will not convert throws, and that aborts construction.
 */
using System;
using Android.Graphics;
using Android.Util;

using System.Globalization;

namespace GaugeLib
{
    class GaugeAttributeParser
    {
        /// <summary>
        /// Visibility flags for each gauge part; each one takes its default unless the attribute
        /// reads exactly as a .NET boolean.
        /// </summary>
        public readonly bool
            ShowOuterShadow,
            ShowOuterBorder,
            ShowOuterRim,
            ShowInnerRim,
            ShowScale,
            ShowRanges,
            ShowNeedle,
            ShowText;

        /// <summary>
        /// Widths, needle size and scale geometry, parsed with the invariant culture so that "0.5"
        /// means the same on every device locale.
        /// </summary>
        public readonly float
            OuterShadowWidth,
            OuterBorderWidth,
            OuterRimWidth,
            InnerRimWidth,
            InnerRimBorderWidth,
            NeedleWidth,
            NeedleHeight,
            ScalePosition,
            ScaleStartValue,
            ScaleEndValue,
            ScaleStartAngle;

        /// <summary>
        /// Tick counts; these accept whole numbers only, so "10.0" throws rather than rounding.
        /// </summary>
        public readonly int
            ScaleDivisions,
            ScaleSubdivisions;

        /// <summary>
        /// ParseString never returns null here, so these strings are non-null even when the caller
        /// passes null defaults.
        /// </summary>
        public readonly string
            TextValue,
            TextUnit,
            TextLabel;

        public readonly Color
            TextShadowColor,
            TextValueColor,
            TextUnitColor,
            TextLabelColor,
            RangeColor;

        public readonly float TextValueSize, TextUnitSize, TextLabelSize;

        public readonly int RedZoneValue;

        /// <summary>
        /// Takes one default per setting, matched by position. The attribute names are fixed inside
        /// the body, and three of them differ from the field names: TextValueColor reads
        /// "value_color", TextUnitColor reads "unit_color" and TextLabelColor reads "label_color".
        /// </summary>
        public GaugeAttributeParser(
            IAttributeSet attributes,
            bool defaultShowOuterShadow,
            bool defaultShowOuterBorder,
            bool defaultShowOuterRim,
            bool defaultShowInnerRim,
            bool defaultShowScale,
            bool defaultShowRanges,
            bool defaultShowNeedle,
            bool defaultShowText,
            float defaultOuterShadowWidth,
            float defaultOuterBorderWidth,
            float defaultOuterRimWidth,
            float defaultInnerRimWidth,
            float defaultInnerRimBorderWidth,
            float defaultNeedleWidth,
            float defaultNeedleHeight,
            float defaultScalePosition,
            float defaultScaleStartValue,
            float defaultScaleEndValue,
            float defaultScaleStartAngle,
            int defaultScaleDivisions,
            int defaultScaleSubdivisions,
            Color defaultTextShadowColor,
            string defaultTextValue,
            string defaultTextUnit,
            string defaultTextLabel,
            Color defaultTextValueColor,
            Color defaultTextUnitColor,
            Color defaultTextLabelColor,
            float defaultTextValueSize,
            float defaultTextUnitSize,
            float defaultTextLabelSize,
            Color defaultRangeColor,
            int defaultRedZoneValue)
        {
            // The calls run in source order, so the first malformed attribute raises its exception
            // and the fields after it are never read.
            ShowOuterShadow = ParseBool(attributes, "show_outer_shadow", defaultShowOuterShadow);
            ShowOuterBorder = ParseBool(attributes, "show_outer_border", defaultShowOuterBorder);
            ShowOuterRim = ParseBool(attributes, "show_outer_rim", defaultShowOuterRim);
            ShowInnerRim = ParseBool(attributes, "show_inner_rim", defaultShowInnerRim);
            ShowScale = ParseBool(attributes, "show_scale", defaultShowScale);
            ShowRanges = ParseBool(attributes, "show_ranges", defaultShowRanges);
            ShowNeedle = ParseBool(attributes, "show_needle", defaultShowNeedle);
            ShowText = ParseBool(attributes, "show_text", defaultShowText);

            OuterShadowWidth = ParseFloat(attributes, "outer_shadow_width", defaultOuterShadowWidth);
            OuterBorderWidth = ParseFloat(attributes, "outer_border_width", defaultOuterBorderWidth);
            OuterRimWidth = ParseFloat(attributes, "outer_rim_width", defaultOuterRimWidth);
            InnerRimWidth = ParseFloat(attributes, "inner_rim_width", defaultInnerRimWidth);
            InnerRimBorderWidth = ParseFloat(attributes, "inner_rim_border_width", defaultInnerRimBorderWidth);
            NeedleWidth = ParseFloat(attributes, "needle_width", defaultNeedleWidth);
            NeedleHeight = ParseFloat(attributes, "needle_height", defaultNeedleHeight);

            ScalePosition = ParseFloat(attributes, "scale_position", defaultScalePosition);
            ScaleStartValue = ParseFloat(attributes, "scale_start_value", defaultScaleStartValue);
            ScaleEndValue = ParseFloat(attributes, "scale_end_value", defaultScaleEndValue);
            ScaleStartAngle = ParseFloat(attributes, "scale_start_angle", defaultScaleStartAngle);
            ScaleDivisions = ParseInt(attributes, "scale_divisions", defaultScaleDivisions);
            ScaleSubdivisions = ParseInt(attributes, "scale_subdivisions", defaultScaleSubdivisions);

            TextShadowColor = ParseColor(attributes, "text_shadow_color", defaultTextShadowColor);

            RedZoneValue = ParseInt(attributes, "red_zone_value", defaultRedZoneValue);
            TextLabel = ParseString(attributes, "text_label", defaultTextLabel);
            TextUnit = ParseString(attributes, "text_unit", defaultTextUnit);
            TextValue = ParseString(attributes, "text_value", defaultTextValue);
            TextValueColor = ParseColor(attributes, "value_color", defaultTextValueColor);
            TextUnitColor = ParseColor(attributes, "unit_color", defaultTextUnitColor);
            TextLabelColor = ParseColor(attributes, "label_color", defaultTextLabelColor);
            TextValueSize = ParseFloat(attributes, "text_value_size", defaultTextValueSize);
            TextUnitSize = ParseFloat(attributes, "text_unit_size", defaultTextUnitSize);
            TextLabelSize = ParseFloat(attributes, "text_label_size", defaultTextLabelSize);
            RangeColor = ParseColor(attributes, "range_color", defaultRangeColor);
        }

        /// <summary>
        /// A missing or empty attribute gives the default. Any other text goes to Boolean.Parse,
        /// which accepts only "true" or "false" in any letter case, so a value such as "1" throws
        /// FormatException rather than ArgumentException.
        /// </summary>
        private bool ParseBool(IAttributeSet attributes, string attributeName, bool defaultValue)
        {
            string value = attributes.GetAttributeValue(null, attributeName);

            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }
            else
            {
                return Boolean.Parse(value);
            }
        }

        private string ParseString(IAttributeSet attributes, string attributeName, string defaultText)
        {
            string value = attributes.GetAttributeValue(null, attributeName);
            if (string.IsNullOrEmpty(value))
            {
                // Turns a null default into an empty string, so callers can use the text without a
                // null check.
                return defaultText ?? string.Empty;
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// ParseNullableFloat returns null only for an empty attribute, and the fallback here maps
        /// that to the default too, so missing and empty give the same result. The error text
        /// leaves out "or empty" because empty is never rejected. Example: "-10.5" gives -10.5f,
        /// while "" gives defaultNumber.
        /// </summary>
        private float ParseFloat(IAttributeSet attributes, string attributeName, float defaultNumber)
        {
            var number = ParseNullableFloat(attributes, attributeName, defaultNumber, exceptionFormat: "Wrong {0} value '{1}'. Must be a number");
            return number.HasValue ? number.Value : defaultNumber;
        }

        /// <summary>
        /// Keeps two cases apart: a missing attribute (null) gives defaultNumber, and an attribute
        /// present but empty gives null. Callers can use this to let an explicit empty value clear
        /// a setting.
        /// </summary>
        private float? ParseNullableFloat(IAttributeSet attributes, string attributeName, float? defaultNumber, string exceptionFormat = "Wrong {0} value '{1}'. Must be a number or empty")
        {
            string value = attributes.GetAttributeValue(null, attributeName);
            if (value == null)
            {
                return defaultNumber;
            }
            else if (value == string.Empty)
            {
                return null;
            }

            float number;
            // NumberStyles.Float allows surrounding white space, a leading sign, a decimal point
            // and an exponent such as "1e3", but no thousands separator, so "1,5" or "1,000"
            // fails.
            if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }
            // The message names both the attribute and the bad text, for example "Wrong
            // needle_width value 'abc'. Must be a number".
            throw new ArgumentException(string.Format(exceptionFormat, attributeName, value));
        }

        /// <summary>
        /// Works like ParseFloat: missing and empty attributes both fall back to defaultNumber.
        /// </summary>
        private int ParseInt(IAttributeSet attributes, string attributeName, int defaultNumber)
        {
            var number = ParseNullableInt(attributes, attributeName, defaultNumber, exceptionFormat: "Wrong {0} value '{1}'. Must be a number");
            return number.HasValue ? number.Value : defaultNumber;
        }

        private int? ParseNullableInt(IAttributeSet attributes, string attributeName, int? defaultNumber, string exceptionFormat = "Wrong {0} value '{1}'. Must be a number or empty")
        {
            string value = attributes.GetAttributeValue(null, attributeName);
            if (value == null)
            {
                return defaultNumber;
            }
            else if (value == string.Empty)
            {
                return null;
            }

            int number;
            // NumberStyles.Integer allows only white space and a leading sign, so "1e3" and "2.0"
            // are rejected. A number outside the int range makes TryParse return false, so it also
            // ends in the ArgumentException.
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }
            throw new ArgumentException(string.Format(exceptionFormat, attributeName, value));
        }

        /// <summary>
        /// An empty or missing attribute keeps defaultColor. Any other text is passed to Android's
        /// Color.ParseColor.
        /// </summary>
        private Color ParseColor(IAttributeSet attributes, string attributeName, Color defaultColor)
        {
            string value = attributes.GetAttributeValue(null, attributeName);
            if (string.IsNullOrEmpty(value))
            {
                return defaultColor;
            }
            else
            {
                try
                {
                    return Color.ParseColor(value);
                }
                catch (Java.Lang.IllegalArgumentException)
                {

                    // Replaces the Java exception with a .NET ArgumentException, so a bad color
                    // surfaces the same way as the number readers' errors.
                    throw new ArgumentException(string.Format("Wrong {0} value '{1}'. Must be a color '#RRGGBB' or '#AARRGGBB'", attributeName, value));
                }
            }
        }
    }
}
