#pragma warning disable 1591

namespace connect {
	
	
	/// <summary>
	///  Automatically generated class containing application resource IDs.
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::BarChart.Resource.String.ApplicationName = global::connect.Resource.String.ApplicationName;
			global::BarChart.Resource.String.Hello = global::connect.Resource.String.Hello;
			global::GaugeLib.Resource.Array.rangeColors = global::connect.Resource.Array.rangeColors;
			global::GaugeLib.Resource.Array.ranges = global::connect.Resource.Array.ranges;
			global::GaugeLib.Resource.Attribute.divisions = global::connect.Resource.Attribute.divisions;
			global::GaugeLib.Resource.Attribute.innerRimBorderWidth = global::connect.Resource.Attribute.innerRimBorderWidth;
			global::GaugeLib.Resource.Attribute.innerRimWidth = global::connect.Resource.Attribute.innerRimWidth;
			global::GaugeLib.Resource.Attribute.needleHeight = global::connect.Resource.Attribute.needleHeight;
			global::GaugeLib.Resource.Attribute.needleWidth = global::connect.Resource.Attribute.needleWidth;
			global::GaugeLib.Resource.Attribute.outerBorderWidth = global::connect.Resource.Attribute.outerBorderWidth;
			global::GaugeLib.Resource.Attribute.outerRimWidth = global::connect.Resource.Attribute.outerRimWidth;
			global::GaugeLib.Resource.Attribute.outerShadowWidth = global::connect.Resource.Attribute.outerShadowWidth;
			global::GaugeLib.Resource.Attribute.rangeColors = global::connect.Resource.Attribute.rangeColors;
			global::GaugeLib.Resource.Attribute.rangeValues = global::connect.Resource.Attribute.rangeValues;
			global::GaugeLib.Resource.Attribute.scaleEndValue = global::connect.Resource.Attribute.scaleEndValue;
			global::GaugeLib.Resource.Attribute.scalePosition = global::connect.Resource.Attribute.scalePosition;
			global::GaugeLib.Resource.Attribute.scaleStartAngle = global::connect.Resource.Attribute.scaleStartAngle;
			global::GaugeLib.Resource.Attribute.scaleStartValue = global::connect.Resource.Attribute.scaleStartValue;
			global::GaugeLib.Resource.Attribute.showInnerRim = global::connect.Resource.Attribute.showInnerRim;
			global::GaugeLib.Resource.Attribute.showNeedle = global::connect.Resource.Attribute.showNeedle;
			global::GaugeLib.Resource.Attribute.showOuterBorder = global::connect.Resource.Attribute.showOuterBorder;
			global::GaugeLib.Resource.Attribute.showOuterRim = global::connect.Resource.Attribute.showOuterRim;
			global::GaugeLib.Resource.Attribute.showOuterShadow = global::connect.Resource.Attribute.showOuterShadow;
			global::GaugeLib.Resource.Attribute.showRanges = global::connect.Resource.Attribute.showRanges;
			global::GaugeLib.Resource.Attribute.showScale = global::connect.Resource.Attribute.showScale;
			global::GaugeLib.Resource.Attribute.showText = global::connect.Resource.Attribute.showText;
			global::GaugeLib.Resource.Attribute.subdivisions = global::connect.Resource.Attribute.subdivisions;
			global::GaugeLib.Resource.Attribute.textShadowColor = global::connect.Resource.Attribute.textShadowColor;
			global::GaugeLib.Resource.Attribute.textUnit = global::connect.Resource.Attribute.textUnit;
			global::GaugeLib.Resource.Attribute.textUnitColor = global::connect.Resource.Attribute.textUnitColor;
			global::GaugeLib.Resource.Attribute.textUnitSize = global::connect.Resource.Attribute.textUnitSize;
			global::GaugeLib.Resource.Attribute.textValue = global::connect.Resource.Attribute.textValue;
			global::GaugeLib.Resource.Attribute.textValueColor = global::connect.Resource.Attribute.textValueColor;
			global::GaugeLib.Resource.Attribute.textValueSize = global::connect.Resource.Attribute.textValueSize;
			global::GaugeLib.Resource.Drawable.brushed_alu = global::connect.Resource.Drawable.brushed_alu;
			global::GaugeLib.Resource.Drawable.brushed_alu2 = global::connect.Resource.Drawable.brushed_alu2;
			global::GaugeLib.Resource.Drawable.carbon_fibre = global::connect.Resource.Drawable.carbon_fibre;
			global::GaugeLib.Resource.Drawable.light_alu = global::connect.Resource.Drawable.light_alu;
			global::GaugeLib.Resource.String.ApplicationName = global::connect.Resource.String.ApplicationName;
			global::GaugeLib.Resource.String.Hello = global::connect.Resource.String.Hello;
			global::GaugeLib.Resource.Styleable.GaugeView = global::connect.Resource.Styleable.GaugeView;
			global::GaugeLib.Resource.Styleable.GaugeView_divisions = global::connect.Resource.Styleable.GaugeView_divisions;
			global::GaugeLib.Resource.Styleable.GaugeView_innerRimBorderWidth = global::connect.Resource.Styleable.GaugeView_innerRimBorderWidth;
			global::GaugeLib.Resource.Styleable.GaugeView_innerRimWidth = global::connect.Resource.Styleable.GaugeView_innerRimWidth;
			global::GaugeLib.Resource.Styleable.GaugeView_needleHeight = global::connect.Resource.Styleable.GaugeView_needleHeight;
			global::GaugeLib.Resource.Styleable.GaugeView_needleWidth = global::connect.Resource.Styleable.GaugeView_needleWidth;
			global::GaugeLib.Resource.Styleable.GaugeView_outerBorderWidth = global::connect.Resource.Styleable.GaugeView_outerBorderWidth;
			global::GaugeLib.Resource.Styleable.GaugeView_outerRimWidth = global::connect.Resource.Styleable.GaugeView_outerRimWidth;
			global::GaugeLib.Resource.Styleable.GaugeView_outerShadowWidth = global::connect.Resource.Styleable.GaugeView_outerShadowWidth;
			global::GaugeLib.Resource.Styleable.GaugeView_rangeColors = global::connect.Resource.Styleable.GaugeView_rangeColors;
			global::GaugeLib.Resource.Styleable.GaugeView_rangeValues = global::connect.Resource.Styleable.GaugeView_rangeValues;
			global::GaugeLib.Resource.Styleable.GaugeView_scaleEndValue = global::connect.Resource.Styleable.GaugeView_scaleEndValue;
			global::GaugeLib.Resource.Styleable.GaugeView_scalePosition = global::connect.Resource.Styleable.GaugeView_scalePosition;
			global::GaugeLib.Resource.Styleable.GaugeView_scaleStartAngle = global::connect.Resource.Styleable.GaugeView_scaleStartAngle;
			global::GaugeLib.Resource.Styleable.GaugeView_scaleStartValue = global::connect.Resource.Styleable.GaugeView_scaleStartValue;
			global::GaugeLib.Resource.Styleable.GaugeView_showInnerRim = global::connect.Resource.Styleable.GaugeView_showInnerRim;
			global::GaugeLib.Resource.Styleable.GaugeView_showNeedle = global::connect.Resource.Styleable.GaugeView_showNeedle;
			global::GaugeLib.Resource.Styleable.GaugeView_showOuterBorder = global::connect.Resource.Styleable.GaugeView_showOuterBorder;
			global::GaugeLib.Resource.Styleable.GaugeView_showOuterRim = global::connect.Resource.Styleable.GaugeView_showOuterRim;
			global::GaugeLib.Resource.Styleable.GaugeView_showOuterShadow = global::connect.Resource.Styleable.GaugeView_showOuterShadow;
			global::GaugeLib.Resource.Styleable.GaugeView_showRanges = global::connect.Resource.Styleable.GaugeView_showRanges;
			global::GaugeLib.Resource.Styleable.GaugeView_showScale = global::connect.Resource.Styleable.GaugeView_showScale;
			global::GaugeLib.Resource.Styleable.GaugeView_showText = global::connect.Resource.Styleable.GaugeView_showText;
			global::GaugeLib.Resource.Styleable.GaugeView_subdivisions = global::connect.Resource.Styleable.GaugeView_subdivisions;
			global::GaugeLib.Resource.Styleable.GaugeView_textShadowColor = global::connect.Resource.Styleable.GaugeView_textShadowColor;
			global::GaugeLib.Resource.Styleable.GaugeView_textUnit = global::connect.Resource.Styleable.GaugeView_textUnit;
			global::GaugeLib.Resource.Styleable.GaugeView_textUnitColor = global::connect.Resource.Styleable.GaugeView_textUnitColor;
			global::GaugeLib.Resource.Styleable.GaugeView_textUnitSize = global::connect.Resource.Styleable.GaugeView_textUnitSize;
			global::GaugeLib.Resource.Styleable.GaugeView_textValue = global::connect.Resource.Styleable.GaugeView_textValue;
			global::GaugeLib.Resource.Styleable.GaugeView_textValueColor = global::connect.Resource.Styleable.GaugeView_textValueColor;
			global::GaugeLib.Resource.Styleable.GaugeView_textValueSize = global::connect.Resource.Styleable.GaugeView_textValueSize;
			global::ModernHttpClient.Resource.String.library_name = global::connect.Resource.String.library_name;
			global::PerpetualMobile.Storage.Resource.String.library_name = global::connect.Resource.String.library_name;
			global::com.hb.views.Resource.String.library_name = global::connect.Resource.String.library_name;
			global::connect.Library.Resource.Attribute.alpha = global::connect.Resource.Attribute.alpha;
			global::connect.Library.Resource.Attribute.centered = global::connect.Resource.Attribute.centered;
			global::connect.Library.Resource.Attribute.clipPadding = global::connect.Resource.Attribute.clipPadding;
			global::connect.Library.Resource.Attribute.coordinatorLayoutStyle = global::connect.Resource.Attribute.coordinatorLayoutStyle;
			global::connect.Library.Resource.Attribute.fadeDelay = global::connect.Resource.Attribute.fadeDelay;
			global::connect.Library.Resource.Attribute.fadeLength = global::connect.Resource.Attribute.fadeLength;
			global::connect.Library.Resource.Attribute.fades = global::connect.Resource.Attribute.fades;
			global::connect.Library.Resource.Attribute.fillColor = global::connect.Resource.Attribute.fillColor;
			global::connect.Library.Resource.Attribute.font = global::connect.Resource.Attribute.font;
			global::connect.Library.Resource.Attribute.fontProviderAuthority = global::connect.Resource.Attribute.fontProviderAuthority;
			global::connect.Library.Resource.Attribute.fontProviderCerts = global::connect.Resource.Attribute.fontProviderCerts;
			global::connect.Library.Resource.Attribute.fontProviderFetchStrategy = global::connect.Resource.Attribute.fontProviderFetchStrategy;
			global::connect.Library.Resource.Attribute.fontProviderFetchTimeout = global::connect.Resource.Attribute.fontProviderFetchTimeout;
			global::connect.Library.Resource.Attribute.fontProviderPackage = global::connect.Resource.Attribute.fontProviderPackage;
			global::connect.Library.Resource.Attribute.fontProviderQuery = global::connect.Resource.Attribute.fontProviderQuery;
			global::connect.Library.Resource.Attribute.fontStyle = global::connect.Resource.Attribute.fontStyle;
			global::connect.Library.Resource.Attribute.fontVariationSettings = global::connect.Resource.Attribute.fontVariationSettings;
			global::connect.Library.Resource.Attribute.fontWeight = global::connect.Resource.Attribute.fontWeight;
			global::connect.Library.Resource.Attribute.footerColor = global::connect.Resource.Attribute.footerColor;
			global::connect.Library.Resource.Attribute.footerIndicatorHeight = global::connect.Resource.Attribute.footerIndicatorHeight;
			global::connect.Library.Resource.Attribute.footerIndicatorStyle = global::connect.Resource.Attribute.footerIndicatorStyle;
			global::connect.Library.Resource.Attribute.footerIndicatorUnderlinePadding = global::connect.Resource.Attribute.footerIndicatorUnderlinePadding;
			global::connect.Library.Resource.Attribute.footerLineHeight = global::connect.Resource.Attribute.footerLineHeight;
			global::connect.Library.Resource.Attribute.footerPadding = global::connect.Resource.Attribute.footerPadding;
			global::connect.Library.Resource.Attribute.gapWidth = global::connect.Resource.Attribute.gapWidth;
			global::connect.Library.Resource.Attribute.keylines = global::connect.Resource.Attribute.keylines;
			global::connect.Library.Resource.Attribute.layout_anchor = global::connect.Resource.Attribute.layout_anchor;
			global::connect.Library.Resource.Attribute.layout_anchorGravity = global::connect.Resource.Attribute.layout_anchorGravity;
			global::connect.Library.Resource.Attribute.layout_behavior = global::connect.Resource.Attribute.layout_behavior;
			global::connect.Library.Resource.Attribute.layout_dodgeInsetEdges = global::connect.Resource.Attribute.layout_dodgeInsetEdges;
			global::connect.Library.Resource.Attribute.layout_insetEdge = global::connect.Resource.Attribute.layout_insetEdge;
			global::connect.Library.Resource.Attribute.layout_keyline = global::connect.Resource.Attribute.layout_keyline;
			global::connect.Library.Resource.Attribute.linePosition = global::connect.Resource.Attribute.linePosition;
			global::connect.Library.Resource.Attribute.lineWidth = global::connect.Resource.Attribute.lineWidth;
			global::connect.Library.Resource.Attribute.pageColor = global::connect.Resource.Attribute.pageColor;
			global::connect.Library.Resource.Attribute.radius = global::connect.Resource.Attribute.radius;
			global::connect.Library.Resource.Attribute.selectedBold = global::connect.Resource.Attribute.selectedBold;
			global::connect.Library.Resource.Attribute.selectedColor = global::connect.Resource.Attribute.selectedColor;
			global::connect.Library.Resource.Attribute.snap = global::connect.Resource.Attribute.snap;
			global::connect.Library.Resource.Attribute.statusBarBackground = global::connect.Resource.Attribute.statusBarBackground;
			global::connect.Library.Resource.Attribute.strokeColor = global::connect.Resource.Attribute.strokeColor;
			global::connect.Library.Resource.Attribute.strokeWidth = global::connect.Resource.Attribute.strokeWidth;
			global::connect.Library.Resource.Attribute.titlePadding = global::connect.Resource.Attribute.titlePadding;
			global::connect.Library.Resource.Attribute.topPadding = global::connect.Resource.Attribute.topPadding;
			global::connect.Library.Resource.Attribute.ttcIndex = global::connect.Resource.Attribute.ttcIndex;
			global::connect.Library.Resource.Attribute.unselectedColor = global::connect.Resource.Attribute.unselectedColor;
			global::connect.Library.Resource.Attribute.vpiCirclePageIndicatorStyle = global::connect.Resource.Attribute.vpiCirclePageIndicatorStyle;
			global::connect.Library.Resource.Attribute.vpiIconPageIndicatorStyle = global::connect.Resource.Attribute.vpiIconPageIndicatorStyle;
			global::connect.Library.Resource.Attribute.vpiLinePageIndicatorStyle = global::connect.Resource.Attribute.vpiLinePageIndicatorStyle;
			global::connect.Library.Resource.Attribute.vpiTabPageIndicatorStyle = global::connect.Resource.Attribute.vpiTabPageIndicatorStyle;
			global::connect.Library.Resource.Attribute.vpiTitlePageIndicatorStyle = global::connect.Resource.Attribute.vpiTitlePageIndicatorStyle;
			global::connect.Library.Resource.Attribute.vpiUnderlinePageIndicatorStyle = global::connect.Resource.Attribute.vpiUnderlinePageIndicatorStyle;
			global::connect.Library.Resource.Boolean.default_circle_indicator_centered = global::connect.Resource.Boolean.default_circle_indicator_centered;
			global::connect.Library.Resource.Boolean.default_circle_indicator_snap = global::connect.Resource.Boolean.default_circle_indicator_snap;
			global::connect.Library.Resource.Boolean.default_line_indicator_centered = global::connect.Resource.Boolean.default_line_indicator_centered;
			global::connect.Library.Resource.Boolean.default_title_indicator_selected_bold = global::connect.Resource.Boolean.default_title_indicator_selected_bold;
			global::connect.Library.Resource.Boolean.default_underline_indicator_fades = global::connect.Resource.Boolean.default_underline_indicator_fades;
			global::connect.Library.Resource.Color.default_circle_indicator_fill_color = global::connect.Resource.Color.default_circle_indicator_fill_color;
			global::connect.Library.Resource.Color.default_circle_indicator_page_color = global::connect.Resource.Color.default_circle_indicator_page_color;
			global::connect.Library.Resource.Color.default_circle_indicator_stroke_color = global::connect.Resource.Color.default_circle_indicator_stroke_color;
			global::connect.Library.Resource.Color.default_line_indicator_selected_color = global::connect.Resource.Color.default_line_indicator_selected_color;
			global::connect.Library.Resource.Color.default_line_indicator_unselected_color = global::connect.Resource.Color.default_line_indicator_unselected_color;
			global::connect.Library.Resource.Color.default_title_indicator_footer_color = global::connect.Resource.Color.default_title_indicator_footer_color;
			global::connect.Library.Resource.Color.default_title_indicator_selected_color = global::connect.Resource.Color.default_title_indicator_selected_color;
			global::connect.Library.Resource.Color.default_title_indicator_text_color = global::connect.Resource.Color.default_title_indicator_text_color;
			global::connect.Library.Resource.Color.default_underline_indicator_selected_color = global::connect.Resource.Color.default_underline_indicator_selected_color;
			global::connect.Library.Resource.Color.notification_action_color_filter = global::connect.Resource.Color.notification_action_color_filter;
			global::connect.Library.Resource.Color.notification_icon_bg_color = global::connect.Resource.Color.notification_icon_bg_color;
			global::connect.Library.Resource.Color.notification_material_background_media_default_color = global::connect.Resource.Color.notification_material_background_media_default_color;
			global::connect.Library.Resource.Color.primary_text_default_material_dark = global::connect.Resource.Color.primary_text_default_material_dark;
			global::connect.Library.Resource.Color.ripple_material_light = global::connect.Resource.Color.ripple_material_light;
			global::connect.Library.Resource.Color.secondary_text_default_material_dark = global::connect.Resource.Color.secondary_text_default_material_dark;
			global::connect.Library.Resource.Color.secondary_text_default_material_light = global::connect.Resource.Color.secondary_text_default_material_light;
			global::connect.Library.Resource.Color.vpi__background_holo_dark = global::connect.Resource.Color.vpi__background_holo_dark;
			global::connect.Library.Resource.Color.vpi__background_holo_light = global::connect.Resource.Color.vpi__background_holo_light;
			global::connect.Library.Resource.Color.vpi__bright_foreground_disabled_holo_dark = global::connect.Resource.Color.vpi__bright_foreground_disabled_holo_dark;
			global::connect.Library.Resource.Color.vpi__bright_foreground_disabled_holo_light = global::connect.Resource.Color.vpi__bright_foreground_disabled_holo_light;
			global::connect.Library.Resource.Color.vpi__bright_foreground_holo_dark = global::connect.Resource.Color.vpi__bright_foreground_holo_dark;
			global::connect.Library.Resource.Color.vpi__bright_foreground_holo_light = global::connect.Resource.Color.vpi__bright_foreground_holo_light;
			global::connect.Library.Resource.Color.vpi__bright_foreground_inverse_holo_dark = global::connect.Resource.Color.vpi__bright_foreground_inverse_holo_dark;
			global::connect.Library.Resource.Color.vpi__bright_foreground_inverse_holo_light = global::connect.Resource.Color.vpi__bright_foreground_inverse_holo_light;
			global::connect.Library.Resource.Color.vpi__dark_theme = global::connect.Resource.Color.vpi__dark_theme;
			global::connect.Library.Resource.Color.vpi__light_theme = global::connect.Resource.Color.vpi__light_theme;
			global::connect.Library.Resource.Dimension.compat_button_inset_horizontal_material = global::connect.Resource.Dimension.compat_button_inset_horizontal_material;
			global::connect.Library.Resource.Dimension.compat_button_inset_vertical_material = global::connect.Resource.Dimension.compat_button_inset_vertical_material;
			global::connect.Library.Resource.Dimension.compat_button_padding_horizontal_material = global::connect.Resource.Dimension.compat_button_padding_horizontal_material;
			global::connect.Library.Resource.Dimension.compat_button_padding_vertical_material = global::connect.Resource.Dimension.compat_button_padding_vertical_material;
			global::connect.Library.Resource.Dimension.compat_control_corner_material = global::connect.Resource.Dimension.compat_control_corner_material;
			global::connect.Library.Resource.Dimension.compat_notification_large_icon_max_height = global::connect.Resource.Dimension.compat_notification_large_icon_max_height;
			global::connect.Library.Resource.Dimension.compat_notification_large_icon_max_width = global::connect.Resource.Dimension.compat_notification_large_icon_max_width;
			global::connect.Library.Resource.Dimension.default_circle_indicator_radius = global::connect.Resource.Dimension.default_circle_indicator_radius;
			global::connect.Library.Resource.Dimension.default_circle_indicator_stroke_width = global::connect.Resource.Dimension.default_circle_indicator_stroke_width;
			global::connect.Library.Resource.Dimension.default_line_indicator_gap_width = global::connect.Resource.Dimension.default_line_indicator_gap_width;
			global::connect.Library.Resource.Dimension.default_line_indicator_line_width = global::connect.Resource.Dimension.default_line_indicator_line_width;
			global::connect.Library.Resource.Dimension.default_line_indicator_stroke_width = global::connect.Resource.Dimension.default_line_indicator_stroke_width;
			global::connect.Library.Resource.Dimension.default_title_indicator_clip_padding = global::connect.Resource.Dimension.default_title_indicator_clip_padding;
			global::connect.Library.Resource.Dimension.default_title_indicator_footer_indicator_height = global::connect.Resource.Dimension.default_title_indicator_footer_indicator_height;
			global::connect.Library.Resource.Dimension.default_title_indicator_footer_indicator_underline_padding = global::connect.Resource.Dimension.default_title_indicator_footer_indicator_underline_padding;
			global::connect.Library.Resource.Dimension.default_title_indicator_footer_line_height = global::connect.Resource.Dimension.default_title_indicator_footer_line_height;
			global::connect.Library.Resource.Dimension.default_title_indicator_footer_padding = global::connect.Resource.Dimension.default_title_indicator_footer_padding;
			global::connect.Library.Resource.Dimension.default_title_indicator_text_size = global::connect.Resource.Dimension.default_title_indicator_text_size;
			global::connect.Library.Resource.Dimension.default_title_indicator_title_padding = global::connect.Resource.Dimension.default_title_indicator_title_padding;
			global::connect.Library.Resource.Dimension.default_title_indicator_top_padding = global::connect.Resource.Dimension.default_title_indicator_top_padding;
			global::connect.Library.Resource.Dimension.notification_action_icon_size = global::connect.Resource.Dimension.notification_action_icon_size;
			global::connect.Library.Resource.Dimension.notification_action_text_size = global::connect.Resource.Dimension.notification_action_text_size;
			global::connect.Library.Resource.Dimension.notification_big_circle_margin = global::connect.Resource.Dimension.notification_big_circle_margin;
			global::connect.Library.Resource.Dimension.notification_content_margin_start = global::connect.Resource.Dimension.notification_content_margin_start;
			global::connect.Library.Resource.Dimension.notification_large_icon_height = global::connect.Resource.Dimension.notification_large_icon_height;
			global::connect.Library.Resource.Dimension.notification_large_icon_width = global::connect.Resource.Dimension.notification_large_icon_width;
			global::connect.Library.Resource.Dimension.notification_main_column_padding_top = global::connect.Resource.Dimension.notification_main_column_padding_top;
			global::connect.Library.Resource.Dimension.notification_media_narrow_margin = global::connect.Resource.Dimension.notification_media_narrow_margin;
			global::connect.Library.Resource.Dimension.notification_right_icon_size = global::connect.Resource.Dimension.notification_right_icon_size;
			global::connect.Library.Resource.Dimension.notification_right_side_padding_top = global::connect.Resource.Dimension.notification_right_side_padding_top;
			global::connect.Library.Resource.Dimension.notification_small_icon_background_padding = global::connect.Resource.Dimension.notification_small_icon_background_padding;
			global::connect.Library.Resource.Dimension.notification_small_icon_size_as_large = global::connect.Resource.Dimension.notification_small_icon_size_as_large;
			global::connect.Library.Resource.Dimension.notification_subtext_size = global::connect.Resource.Dimension.notification_subtext_size;
			global::connect.Library.Resource.Dimension.notification_top_pad = global::connect.Resource.Dimension.notification_top_pad;
			global::connect.Library.Resource.Dimension.notification_top_pad_large_text = global::connect.Resource.Dimension.notification_top_pad_large_text;
			global::connect.Library.Resource.Dimension.subtitle_corner_radius = global::connect.Resource.Dimension.subtitle_corner_radius;
			global::connect.Library.Resource.Dimension.subtitle_outline_width = global::connect.Resource.Dimension.subtitle_outline_width;
			global::connect.Library.Resource.Dimension.subtitle_shadow_offset = global::connect.Resource.Dimension.subtitle_shadow_offset;
			global::connect.Library.Resource.Dimension.subtitle_shadow_radius = global::connect.Resource.Dimension.subtitle_shadow_radius;
			global::connect.Library.Resource.Drawable.notification_action_background = global::connect.Resource.Drawable.notification_action_background;
			global::connect.Library.Resource.Drawable.notification_bg = global::connect.Resource.Drawable.notification_bg;
			global::connect.Library.Resource.Drawable.notification_bg_low = global::connect.Resource.Drawable.notification_bg_low;
			global::connect.Library.Resource.Drawable.notification_bg_low_normal = global::connect.Resource.Drawable.notification_bg_low_normal;
			global::connect.Library.Resource.Drawable.notification_bg_low_pressed = global::connect.Resource.Drawable.notification_bg_low_pressed;
			global::connect.Library.Resource.Drawable.notification_bg_normal = global::connect.Resource.Drawable.notification_bg_normal;
			global::connect.Library.Resource.Drawable.notification_bg_normal_pressed = global::connect.Resource.Drawable.notification_bg_normal_pressed;
			global::connect.Library.Resource.Drawable.notification_icon_background = global::connect.Resource.Drawable.notification_icon_background;
			global::connect.Library.Resource.Drawable.notification_template_icon_bg = global::connect.Resource.Drawable.notification_template_icon_bg;
			global::connect.Library.Resource.Drawable.notification_template_icon_low_bg = global::connect.Resource.Drawable.notification_template_icon_low_bg;
			global::connect.Library.Resource.Drawable.notification_tile_bg = global::connect.Resource.Drawable.notification_tile_bg;
			global::connect.Library.Resource.Drawable.notify_panel_notification_icon_bg = global::connect.Resource.Drawable.notify_panel_notification_icon_bg;
			global::connect.Library.Resource.Drawable.vpi__tab_indicator = global::connect.Resource.Drawable.vpi__tab_indicator;
			global::connect.Library.Resource.Drawable.vpi__tab_selected_focused_holo = global::connect.Resource.Drawable.vpi__tab_selected_focused_holo;
			global::connect.Library.Resource.Drawable.vpi__tab_selected_holo = global::connect.Resource.Drawable.vpi__tab_selected_holo;
			global::connect.Library.Resource.Drawable.vpi__tab_selected_pressed_holo = global::connect.Resource.Drawable.vpi__tab_selected_pressed_holo;
			global::connect.Library.Resource.Drawable.vpi__tab_unselected_focused_holo = global::connect.Resource.Drawable.vpi__tab_unselected_focused_holo;
			global::connect.Library.Resource.Drawable.vpi__tab_unselected_holo = global::connect.Resource.Drawable.vpi__tab_unselected_holo;
			global::connect.Library.Resource.Drawable.vpi__tab_unselected_pressed_holo = global::connect.Resource.Drawable.vpi__tab_unselected_pressed_holo;
			global::connect.Library.Resource.Id.action0 = global::connect.Resource.Id.action0;
			global::connect.Library.Resource.Id.action_container = global::connect.Resource.Id.action_container;
			global::connect.Library.Resource.Id.action_divider = global::connect.Resource.Id.action_divider;
			global::connect.Library.Resource.Id.action_image = global::connect.Resource.Id.action_image;
			global::connect.Library.Resource.Id.action_text = global::connect.Resource.Id.action_text;
			global::connect.Library.Resource.Id.actions = global::connect.Resource.Id.actions;
			global::connect.Library.Resource.Id.all = global::connect.Resource.Id.all;
			global::connect.Library.Resource.Id.async = global::connect.Resource.Id.async;
			global::connect.Library.Resource.Id.blocking = global::connect.Resource.Id.blocking;
			global::connect.Library.Resource.Id.bottom = global::connect.Resource.Id.bottom;
			global::connect.Library.Resource.Id.cancel_action = global::connect.Resource.Id.cancel_action;
			global::connect.Library.Resource.Id.center = global::connect.Resource.Id.center;
			global::connect.Library.Resource.Id.center_horizontal = global::connect.Resource.Id.center_horizontal;
			global::connect.Library.Resource.Id.center_vertical = global::connect.Resource.Id.center_vertical;
			global::connect.Library.Resource.Id.chronometer = global::connect.Resource.Id.chronometer;
			global::connect.Library.Resource.Id.clip_horizontal = global::connect.Resource.Id.clip_horizontal;
			global::connect.Library.Resource.Id.clip_vertical = global::connect.Resource.Id.clip_vertical;
			global::connect.Library.Resource.Id.end = global::connect.Resource.Id.end;
			global::connect.Library.Resource.Id.end_padder = global::connect.Resource.Id.end_padder;
			global::connect.Library.Resource.Id.fill = global::connect.Resource.Id.fill;
			global::connect.Library.Resource.Id.fill_horizontal = global::connect.Resource.Id.fill_horizontal;
			global::connect.Library.Resource.Id.fill_vertical = global::connect.Resource.Id.fill_vertical;
			global::connect.Library.Resource.Id.forever = global::connect.Resource.Id.forever;
			global::connect.Library.Resource.Id.icon = global::connect.Resource.Id.icon;
			global::connect.Library.Resource.Id.icon_group = global::connect.Resource.Id.icon_group;
			global::connect.Library.Resource.Id.info = global::connect.Resource.Id.info;
			global::connect.Library.Resource.Id.italic = global::connect.Resource.Id.italic;
			global::connect.Library.Resource.Id.left = global::connect.Resource.Id.left;
			global::connect.Library.Resource.Id.line1 = global::connect.Resource.Id.line1;
			global::connect.Library.Resource.Id.line3 = global::connect.Resource.Id.line3;
			global::connect.Library.Resource.Id.media_actions = global::connect.Resource.Id.media_actions;
			global::connect.Library.Resource.Id.none = global::connect.Resource.Id.none;
			global::connect.Library.Resource.Id.normal = global::connect.Resource.Id.normal;
			global::connect.Library.Resource.Id.notification_background = global::connect.Resource.Id.notification_background;
			global::connect.Library.Resource.Id.notification_main_column = global::connect.Resource.Id.notification_main_column;
			global::connect.Library.Resource.Id.notification_main_column_container = global::connect.Resource.Id.notification_main_column_container;
			global::connect.Library.Resource.Id.right = global::connect.Resource.Id.right;
			global::connect.Library.Resource.Id.right_icon = global::connect.Resource.Id.right_icon;
			global::connect.Library.Resource.Id.right_side = global::connect.Resource.Id.right_side;
			global::connect.Library.Resource.Id.start = global::connect.Resource.Id.start;
			global::connect.Library.Resource.Id.status_bar_latest_event_content = global::connect.Resource.Id.status_bar_latest_event_content;
			global::connect.Library.Resource.Id.tag_transition_group = global::connect.Resource.Id.tag_transition_group;
			global::connect.Library.Resource.Id.tag_unhandled_key_event_manager = global::connect.Resource.Id.tag_unhandled_key_event_manager;
			global::connect.Library.Resource.Id.tag_unhandled_key_listeners = global::connect.Resource.Id.tag_unhandled_key_listeners;
			global::connect.Library.Resource.Id.text = global::connect.Resource.Id.text;
			global::connect.Library.Resource.Id.text2 = global::connect.Resource.Id.text2;
			global::connect.Library.Resource.Id.time = global::connect.Resource.Id.time;
			global::connect.Library.Resource.Id.title = global::connect.Resource.Id.title;
			global::connect.Library.Resource.Id.top = global::connect.Resource.Id.top;
			global::connect.Library.Resource.Id.triangle = global::connect.Resource.Id.triangle;
			global::connect.Library.Resource.Id.underline = global::connect.Resource.Id.underline;
			global::connect.Library.Resource.Integer.cancel_button_image_alpha = global::connect.Resource.Integer.cancel_button_image_alpha;
			global::connect.Library.Resource.Integer.default_circle_indicator_orientation = global::connect.Resource.Integer.default_circle_indicator_orientation;
			global::connect.Library.Resource.Integer.default_title_indicator_footer_indicator_style = global::connect.Resource.Integer.default_title_indicator_footer_indicator_style;
			global::connect.Library.Resource.Integer.default_title_indicator_line_position = global::connect.Resource.Integer.default_title_indicator_line_position;
			global::connect.Library.Resource.Integer.default_underline_indicator_fade_delay = global::connect.Resource.Integer.default_underline_indicator_fade_delay;
			global::connect.Library.Resource.Integer.default_underline_indicator_fade_length = global::connect.Resource.Integer.default_underline_indicator_fade_length;
			global::connect.Library.Resource.Integer.status_bar_notification_info_maxnum = global::connect.Resource.Integer.status_bar_notification_info_maxnum;
			global::connect.Library.Resource.Layout.notification_action = global::connect.Resource.Layout.notification_action;
			global::connect.Library.Resource.Layout.notification_action_tombstone = global::connect.Resource.Layout.notification_action_tombstone;
			global::connect.Library.Resource.Layout.notification_media_action = global::connect.Resource.Layout.notification_media_action;
			global::connect.Library.Resource.Layout.notification_media_cancel_action = global::connect.Resource.Layout.notification_media_cancel_action;
			global::connect.Library.Resource.Layout.notification_template_big_media = global::connect.Resource.Layout.notification_template_big_media;
			global::connect.Library.Resource.Layout.notification_template_big_media_custom = global::connect.Resource.Layout.notification_template_big_media_custom;
			global::connect.Library.Resource.Layout.notification_template_big_media_narrow = global::connect.Resource.Layout.notification_template_big_media_narrow;
			global::connect.Library.Resource.Layout.notification_template_big_media_narrow_custom = global::connect.Resource.Layout.notification_template_big_media_narrow_custom;
			global::connect.Library.Resource.Layout.notification_template_custom_big = global::connect.Resource.Layout.notification_template_custom_big;
			global::connect.Library.Resource.Layout.notification_template_icon_group = global::connect.Resource.Layout.notification_template_icon_group;
			global::connect.Library.Resource.Layout.notification_template_lines_media = global::connect.Resource.Layout.notification_template_lines_media;
			global::connect.Library.Resource.Layout.notification_template_media = global::connect.Resource.Layout.notification_template_media;
			global::connect.Library.Resource.Layout.notification_template_media_custom = global::connect.Resource.Layout.notification_template_media_custom;
			global::connect.Library.Resource.Layout.notification_template_part_chronometer = global::connect.Resource.Layout.notification_template_part_chronometer;
			global::connect.Library.Resource.Layout.notification_template_part_time = global::connect.Resource.Layout.notification_template_part_time;
			global::connect.Library.Resource.String.status_bar_notification_info_overflow = global::connect.Resource.String.status_bar_notification_info_overflow;
			global::connect.Library.Resource.Style.TextAppearance_Compat_Notification = global::connect.Resource.Style.TextAppearance_Compat_Notification;
			global::connect.Library.Resource.Style.TextAppearance_Compat_Notification_Info = global::connect.Resource.Style.TextAppearance_Compat_Notification_Info;
			global::connect.Library.Resource.Style.TextAppearance_Compat_Notification_Info_Media = global::connect.Resource.Style.TextAppearance_Compat_Notification_Info_Media;
			global::connect.Library.Resource.Style.TextAppearance_Compat_Notification_Line2 = global::connect.Resource.Style.TextAppearance_Compat_Notification_Line2;
			global::connect.Library.Resource.Style.TextAppearance_Compat_Notification_Line2_Media = global::connect.Resource.Style.TextAppearance_Compat_Notification_Line2_Media;
			global::connect.Library.Resource.Style.TextAppearance_Compat_Notification_Media = global::connect.Resource.Style.TextAppearance_Compat_Notification_Media;
			global::connect.Library.Resource.Style.TextAppearance_Compat_Notification_Time = global::connect.Resource.Style.TextAppearance_Compat_Notification_Time;
			global::connect.Library.Resource.Style.TextAppearance_Compat_Notification_Time_Media = global::connect.Resource.Style.TextAppearance_Compat_Notification_Time_Media;
			global::connect.Library.Resource.Style.TextAppearance_Compat_Notification_Title = global::connect.Resource.Style.TextAppearance_Compat_Notification_Title;
			global::connect.Library.Resource.Style.TextAppearance_Compat_Notification_Title_Media = global::connect.Resource.Style.TextAppearance_Compat_Notification_Title_Media;
			global::connect.Library.Resource.Style.TextAppearance_TabPageIndicator = global::connect.Resource.Style.TextAppearance_TabPageIndicator;
			global::connect.Library.Resource.Style.Theme_PageIndicatorDefaults = global::connect.Resource.Style.Theme_PageIndicatorDefaults;
			global::connect.Library.Resource.Style.Widget = global::connect.Resource.Style.Widget;
			global::connect.Library.Resource.Style.Widget_Compat_NotificationActionContainer = global::connect.Resource.Style.Widget_Compat_NotificationActionContainer;
			global::connect.Library.Resource.Style.Widget_Compat_NotificationActionText = global::connect.Resource.Style.Widget_Compat_NotificationActionText;
			global::connect.Library.Resource.Style.Widget_IconPageIndicator = global::connect.Resource.Style.Widget_IconPageIndicator;
			global::connect.Library.Resource.Style.Widget_Support_CoordinatorLayout = global::connect.Resource.Style.Widget_Support_CoordinatorLayout;
			global::connect.Library.Resource.Style.Widget_TabPageIndicator = global::connect.Resource.Style.Widget_TabPageIndicator;
			global::connect.Library.Resource.Styleable.CirclePageIndicator = global::connect.Resource.Styleable.CirclePageIndicator;
			global::connect.Library.Resource.Styleable.CirclePageIndicator_android_background = global::connect.Resource.Styleable.CirclePageIndicator_android_background;
			global::connect.Library.Resource.Styleable.CirclePageIndicator_android_orientation = global::connect.Resource.Styleable.CirclePageIndicator_android_orientation;
			global::connect.Library.Resource.Styleable.CirclePageIndicator_centered = global::connect.Resource.Styleable.CirclePageIndicator_centered;
			global::connect.Library.Resource.Styleable.CirclePageIndicator_fillColor = global::connect.Resource.Styleable.CirclePageIndicator_fillColor;
			global::connect.Library.Resource.Styleable.CirclePageIndicator_pageColor = global::connect.Resource.Styleable.CirclePageIndicator_pageColor;
			global::connect.Library.Resource.Styleable.CirclePageIndicator_radius = global::connect.Resource.Styleable.CirclePageIndicator_radius;
			global::connect.Library.Resource.Styleable.CirclePageIndicator_snap = global::connect.Resource.Styleable.CirclePageIndicator_snap;
			global::connect.Library.Resource.Styleable.CirclePageIndicator_strokeColor = global::connect.Resource.Styleable.CirclePageIndicator_strokeColor;
			global::connect.Library.Resource.Styleable.CirclePageIndicator_strokeWidth = global::connect.Resource.Styleable.CirclePageIndicator_strokeWidth;
			global::connect.Library.Resource.Styleable.ColorStateListItem = global::connect.Resource.Styleable.ColorStateListItem;
			global::connect.Library.Resource.Styleable.ColorStateListItem_alpha = global::connect.Resource.Styleable.ColorStateListItem_alpha;
			global::connect.Library.Resource.Styleable.ColorStateListItem_android_alpha = global::connect.Resource.Styleable.ColorStateListItem_android_alpha;
			global::connect.Library.Resource.Styleable.ColorStateListItem_android_color = global::connect.Resource.Styleable.ColorStateListItem_android_color;
			global::connect.Library.Resource.Styleable.CoordinatorLayout = global::connect.Resource.Styleable.CoordinatorLayout;
			global::connect.Library.Resource.Styleable.CoordinatorLayout_keylines = global::connect.Resource.Styleable.CoordinatorLayout_keylines;
			global::connect.Library.Resource.Styleable.CoordinatorLayout_statusBarBackground = global::connect.Resource.Styleable.CoordinatorLayout_statusBarBackground;
			global::connect.Library.Resource.Styleable.CoordinatorLayout_Layout = global::connect.Resource.Styleable.CoordinatorLayout_Layout;
			global::connect.Library.Resource.Styleable.CoordinatorLayout_Layout_android_layout_gravity = global::connect.Resource.Styleable.CoordinatorLayout_Layout_android_layout_gravity;
			global::connect.Library.Resource.Styleable.CoordinatorLayout_Layout_layout_anchor = global::connect.Resource.Styleable.CoordinatorLayout_Layout_layout_anchor;
			global::connect.Library.Resource.Styleable.CoordinatorLayout_Layout_layout_anchorGravity = global::connect.Resource.Styleable.CoordinatorLayout_Layout_layout_anchorGravity;
			global::connect.Library.Resource.Styleable.CoordinatorLayout_Layout_layout_behavior = global::connect.Resource.Styleable.CoordinatorLayout_Layout_layout_behavior;
			global::connect.Library.Resource.Styleable.CoordinatorLayout_Layout_layout_dodgeInsetEdges = global::connect.Resource.Styleable.CoordinatorLayout_Layout_layout_dodgeInsetEdges;
			global::connect.Library.Resource.Styleable.CoordinatorLayout_Layout_layout_insetEdge = global::connect.Resource.Styleable.CoordinatorLayout_Layout_layout_insetEdge;
			global::connect.Library.Resource.Styleable.CoordinatorLayout_Layout_layout_keyline = global::connect.Resource.Styleable.CoordinatorLayout_Layout_layout_keyline;
			global::connect.Library.Resource.Styleable.FontFamily = global::connect.Resource.Styleable.FontFamily;
			global::connect.Library.Resource.Styleable.FontFamily_fontProviderAuthority = global::connect.Resource.Styleable.FontFamily_fontProviderAuthority;
			global::connect.Library.Resource.Styleable.FontFamily_fontProviderCerts = global::connect.Resource.Styleable.FontFamily_fontProviderCerts;
			global::connect.Library.Resource.Styleable.FontFamily_fontProviderFetchStrategy = global::connect.Resource.Styleable.FontFamily_fontProviderFetchStrategy;
			global::connect.Library.Resource.Styleable.FontFamily_fontProviderFetchTimeout = global::connect.Resource.Styleable.FontFamily_fontProviderFetchTimeout;
			global::connect.Library.Resource.Styleable.FontFamily_fontProviderPackage = global::connect.Resource.Styleable.FontFamily_fontProviderPackage;
			global::connect.Library.Resource.Styleable.FontFamily_fontProviderQuery = global::connect.Resource.Styleable.FontFamily_fontProviderQuery;
			global::connect.Library.Resource.Styleable.FontFamilyFont = global::connect.Resource.Styleable.FontFamilyFont;
			global::connect.Library.Resource.Styleable.FontFamilyFont_android_font = global::connect.Resource.Styleable.FontFamilyFont_android_font;
			global::connect.Library.Resource.Styleable.FontFamilyFont_android_fontStyle = global::connect.Resource.Styleable.FontFamilyFont_android_fontStyle;
			global::connect.Library.Resource.Styleable.FontFamilyFont_android_fontVariationSettings = global::connect.Resource.Styleable.FontFamilyFont_android_fontVariationSettings;
			global::connect.Library.Resource.Styleable.FontFamilyFont_android_fontWeight = global::connect.Resource.Styleable.FontFamilyFont_android_fontWeight;
			global::connect.Library.Resource.Styleable.FontFamilyFont_android_ttcIndex = global::connect.Resource.Styleable.FontFamilyFont_android_ttcIndex;
			global::connect.Library.Resource.Styleable.FontFamilyFont_font = global::connect.Resource.Styleable.FontFamilyFont_font;
			global::connect.Library.Resource.Styleable.FontFamilyFont_fontStyle = global::connect.Resource.Styleable.FontFamilyFont_fontStyle;
			global::connect.Library.Resource.Styleable.FontFamilyFont_fontVariationSettings = global::connect.Resource.Styleable.FontFamilyFont_fontVariationSettings;
			global::connect.Library.Resource.Styleable.FontFamilyFont_fontWeight = global::connect.Resource.Styleable.FontFamilyFont_fontWeight;
			global::connect.Library.Resource.Styleable.FontFamilyFont_ttcIndex = global::connect.Resource.Styleable.FontFamilyFont_ttcIndex;
			global::connect.Library.Resource.Styleable.GradientColor = global::connect.Resource.Styleable.GradientColor;
			global::connect.Library.Resource.Styleable.GradientColor_android_centerColor = global::connect.Resource.Styleable.GradientColor_android_centerColor;
			global::connect.Library.Resource.Styleable.GradientColor_android_centerX = global::connect.Resource.Styleable.GradientColor_android_centerX;
			global::connect.Library.Resource.Styleable.GradientColor_android_centerY = global::connect.Resource.Styleable.GradientColor_android_centerY;
			global::connect.Library.Resource.Styleable.GradientColor_android_endColor = global::connect.Resource.Styleable.GradientColor_android_endColor;
			global::connect.Library.Resource.Styleable.GradientColor_android_endX = global::connect.Resource.Styleable.GradientColor_android_endX;
			global::connect.Library.Resource.Styleable.GradientColor_android_endY = global::connect.Resource.Styleable.GradientColor_android_endY;
			global::connect.Library.Resource.Styleable.GradientColor_android_gradientRadius = global::connect.Resource.Styleable.GradientColor_android_gradientRadius;
			global::connect.Library.Resource.Styleable.GradientColor_android_startColor = global::connect.Resource.Styleable.GradientColor_android_startColor;
			global::connect.Library.Resource.Styleable.GradientColor_android_startX = global::connect.Resource.Styleable.GradientColor_android_startX;
			global::connect.Library.Resource.Styleable.GradientColor_android_startY = global::connect.Resource.Styleable.GradientColor_android_startY;
			global::connect.Library.Resource.Styleable.GradientColor_android_tileMode = global::connect.Resource.Styleable.GradientColor_android_tileMode;
			global::connect.Library.Resource.Styleable.GradientColor_android_type = global::connect.Resource.Styleable.GradientColor_android_type;
			global::connect.Library.Resource.Styleable.GradientColorItem = global::connect.Resource.Styleable.GradientColorItem;
			global::connect.Library.Resource.Styleable.GradientColorItem_android_color = global::connect.Resource.Styleable.GradientColorItem_android_color;
			global::connect.Library.Resource.Styleable.GradientColorItem_android_offset = global::connect.Resource.Styleable.GradientColorItem_android_offset;
			global::connect.Library.Resource.Styleable.LinePageIndicator = global::connect.Resource.Styleable.LinePageIndicator;
			global::connect.Library.Resource.Styleable.LinePageIndicator_android_background = global::connect.Resource.Styleable.LinePageIndicator_android_background;
			global::connect.Library.Resource.Styleable.LinePageIndicator_centered = global::connect.Resource.Styleable.LinePageIndicator_centered;
			global::connect.Library.Resource.Styleable.LinePageIndicator_gapWidth = global::connect.Resource.Styleable.LinePageIndicator_gapWidth;
			global::connect.Library.Resource.Styleable.LinePageIndicator_lineWidth = global::connect.Resource.Styleable.LinePageIndicator_lineWidth;
			global::connect.Library.Resource.Styleable.LinePageIndicator_selectedColor = global::connect.Resource.Styleable.LinePageIndicator_selectedColor;
			global::connect.Library.Resource.Styleable.LinePageIndicator_strokeWidth = global::connect.Resource.Styleable.LinePageIndicator_strokeWidth;
			global::connect.Library.Resource.Styleable.LinePageIndicator_unselectedColor = global::connect.Resource.Styleable.LinePageIndicator_unselectedColor;
			global::connect.Library.Resource.Styleable.TitlePageIndicator = global::connect.Resource.Styleable.TitlePageIndicator;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_android_background = global::connect.Resource.Styleable.TitlePageIndicator_android_background;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_android_textColor = global::connect.Resource.Styleable.TitlePageIndicator_android_textColor;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_android_textSize = global::connect.Resource.Styleable.TitlePageIndicator_android_textSize;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_clipPadding = global::connect.Resource.Styleable.TitlePageIndicator_clipPadding;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_footerColor = global::connect.Resource.Styleable.TitlePageIndicator_footerColor;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_footerIndicatorHeight = global::connect.Resource.Styleable.TitlePageIndicator_footerIndicatorHeight;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_footerIndicatorStyle = global::connect.Resource.Styleable.TitlePageIndicator_footerIndicatorStyle;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_footerIndicatorUnderlinePadding = global::connect.Resource.Styleable.TitlePageIndicator_footerIndicatorUnderlinePadding;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_footerLineHeight = global::connect.Resource.Styleable.TitlePageIndicator_footerLineHeight;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_footerPadding = global::connect.Resource.Styleable.TitlePageIndicator_footerPadding;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_linePosition = global::connect.Resource.Styleable.TitlePageIndicator_linePosition;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_selectedBold = global::connect.Resource.Styleable.TitlePageIndicator_selectedBold;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_selectedColor = global::connect.Resource.Styleable.TitlePageIndicator_selectedColor;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_titlePadding = global::connect.Resource.Styleable.TitlePageIndicator_titlePadding;
			global::connect.Library.Resource.Styleable.TitlePageIndicator_topPadding = global::connect.Resource.Styleable.TitlePageIndicator_topPadding;
			global::connect.Library.Resource.Styleable.UnderlinePageIndicator = global::connect.Resource.Styleable.UnderlinePageIndicator;
			global::connect.Library.Resource.Styleable.UnderlinePageIndicator_android_background = global::connect.Resource.Styleable.UnderlinePageIndicator_android_background;
			global::connect.Library.Resource.Styleable.UnderlinePageIndicator_fadeDelay = global::connect.Resource.Styleable.UnderlinePageIndicator_fadeDelay;
			global::connect.Library.Resource.Styleable.UnderlinePageIndicator_fadeLength = global::connect.Resource.Styleable.UnderlinePageIndicator_fadeLength;
			global::connect.Library.Resource.Styleable.UnderlinePageIndicator_fades = global::connect.Resource.Styleable.UnderlinePageIndicator_fades;
			global::connect.Library.Resource.Styleable.UnderlinePageIndicator_selectedColor = global::connect.Resource.Styleable.UnderlinePageIndicator_selectedColor;
			global::connect.Library.Resource.Styleable.ViewPagerIndicator = global::connect.Resource.Styleable.ViewPagerIndicator;
			global::connect.Library.Resource.Styleable.ViewPagerIndicator_vpiCirclePageIndicatorStyle = global::connect.Resource.Styleable.ViewPagerIndicator_vpiCirclePageIndicatorStyle;
			global::connect.Library.Resource.Styleable.ViewPagerIndicator_vpiIconPageIndicatorStyle = global::connect.Resource.Styleable.ViewPagerIndicator_vpiIconPageIndicatorStyle;
			global::connect.Library.Resource.Styleable.ViewPagerIndicator_vpiLinePageIndicatorStyle = global::connect.Resource.Styleable.ViewPagerIndicator_vpiLinePageIndicatorStyle;
			global::connect.Library.Resource.Styleable.ViewPagerIndicator_vpiTabPageIndicatorStyle = global::connect.Resource.Styleable.ViewPagerIndicator_vpiTabPageIndicatorStyle;
			global::connect.Library.Resource.Styleable.ViewPagerIndicator_vpiTitlePageIndicatorStyle = global::connect.Resource.Styleable.ViewPagerIndicator_vpiTitlePageIndicatorStyle;
			global::connect.Library.Resource.Styleable.ViewPagerIndicator_vpiUnderlinePageIndicatorStyle = global::connect.Resource.Styleable.ViewPagerIndicator_vpiUnderlinePageIndicatorStyle;
		}
		
		public partial class Animator {
			
			// aapt resource value: 0x7f040000
			public const int down_from_top = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int fade_in = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int fade_out = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int slide_in_left = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int slide_in_up = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int slide_out_down = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int slide_out_right = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int up_from_bottom = 2130968583;
			
			static Animator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animator() {
			}
		}
		
		public partial class Array {
			
			// aapt resource value: 0x7f0d0003
			public const int listArray = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int listValues = 2131558404;
			
			// aapt resource value: 0x7f0d0002
			public const int menu_items = 2131558402;
			
			// aapt resource value: 0x7f0d0001
			public const int rangeColors = 2131558401;
			
			// aapt resource value: 0x7f0d0000
			public const int ranges = 2131558400;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public partial class Attribute {
			
			// aapt resource value: 0x7f01000f
			public const int alpha = 2130771983;
			
			// aapt resource value: 0x7f010003
			public const int buttonSize = 2130771971;
			
			// aapt resource value: 0x7f010021
			public const int centered = 2130772001;
			
			// aapt resource value: 0x7f010002
			public const int circleCrop = 2130771970;
			
			// aapt resource value: 0x7f01002c
			public const int clipPadding = 2130772012;
			
			// aapt resource value: 0x7f010004
			public const int colorScheme = 2130771972;
			
			// aapt resource value: 0x7f010006
			public const int coordinatorLayoutStyle = 2130771974;
			
			// aapt resource value: 0x7f01004d
			public const int divisions = 2130772045;
			
			// aapt resource value: 0x7f010038
			public const int fadeDelay = 2130772024;
			
			// aapt resource value: 0x7f010039
			public const int fadeLength = 2130772025;
			
			// aapt resource value: 0x7f010037
			public const int fades = 2130772023;
			
			// aapt resource value: 0x7f010025
			public const int fillColor = 2130772005;
			
			// aapt resource value: 0x7f010017
			public const int font = 2130771991;
			
			// aapt resource value: 0x7f010010
			public const int fontProviderAuthority = 2130771984;
			
			// aapt resource value: 0x7f010013
			public const int fontProviderCerts = 2130771987;
			
			// aapt resource value: 0x7f010014
			public const int fontProviderFetchStrategy = 2130771988;
			
			// aapt resource value: 0x7f010015
			public const int fontProviderFetchTimeout = 2130771989;
			
			// aapt resource value: 0x7f010011
			public const int fontProviderPackage = 2130771985;
			
			// aapt resource value: 0x7f010012
			public const int fontProviderQuery = 2130771986;
			
			// aapt resource value: 0x7f010016
			public const int fontStyle = 2130771990;
			
			// aapt resource value: 0x7f010019
			public const int fontVariationSettings = 2130771993;
			
			// aapt resource value: 0x7f010018
			public const int fontWeight = 2130771992;
			
			// aapt resource value: 0x7f01002d
			public const int footerColor = 2130772013;
			
			// aapt resource value: 0x7f010030
			public const int footerIndicatorHeight = 2130772016;
			
			// aapt resource value: 0x7f01002f
			public const int footerIndicatorStyle = 2130772015;
			
			// aapt resource value: 0x7f010031
			public const int footerIndicatorUnderlinePadding = 2130772017;
			
			// aapt resource value: 0x7f01002e
			public const int footerLineHeight = 2130772014;
			
			// aapt resource value: 0x7f010032
			public const int footerPadding = 2130772018;
			
			// aapt resource value: 0x7f01002b
			public const int gapWidth = 2130772011;
			
			// aapt resource value: 0x7f010001
			public const int imageAspectRatio = 2130771969;
			
			// aapt resource value: 0x7f010000
			public const int imageAspectRatioAdjust = 2130771968;
			
			// aapt resource value: 0x7f010046
			public const int innerRimBorderWidth = 2130772038;
			
			// aapt resource value: 0x7f010045
			public const int innerRimWidth = 2130772037;
			
			// aapt resource value: 0x7f010007
			public const int keylines = 2130771975;
			
			// aapt resource value: 0x7f01000a
			public const int layout_anchor = 2130771978;
			
			// aapt resource value: 0x7f01000c
			public const int layout_anchorGravity = 2130771980;
			
			// aapt resource value: 0x7f010009
			public const int layout_behavior = 2130771977;
			
			// aapt resource value: 0x7f01000e
			public const int layout_dodgeInsetEdges = 2130771982;
			
			// aapt resource value: 0x7f01000d
			public const int layout_insetEdge = 2130771981;
			
			// aapt resource value: 0x7f01000b
			public const int layout_keyline = 2130771979;
			
			// aapt resource value: 0x7f010033
			public const int linePosition = 2130772019;
			
			// aapt resource value: 0x7f01002a
			public const int lineWidth = 2130772010;
			
			// aapt resource value: 0x7f010048
			public const int needleHeight = 2130772040;
			
			// aapt resource value: 0x7f010047
			public const int needleWidth = 2130772039;
			
			// aapt resource value: 0x7f010043
			public const int outerBorderWidth = 2130772035;
			
			// aapt resource value: 0x7f010044
			public const int outerRimWidth = 2130772036;
			
			// aapt resource value: 0x7f010042
			public const int outerShadowWidth = 2130772034;
			
			// aapt resource value: 0x7f010026
			public const int pageColor = 2130772006;
			
			// aapt resource value: 0x7f010027
			public const int radius = 2130772007;
			
			// aapt resource value: 0x7f010050
			public const int rangeColors = 2130772048;
			
			// aapt resource value: 0x7f01004f
			public const int rangeValues = 2130772047;
			
			// aapt resource value: 0x7f01004b
			public const int scaleEndValue = 2130772043;
			
			// aapt resource value: 0x7f010049
			public const int scalePosition = 2130772041;
			
			// aapt resource value: 0x7f01004c
			public const int scaleStartAngle = 2130772044;
			
			// aapt resource value: 0x7f01004a
			public const int scaleStartValue = 2130772042;
			
			// aapt resource value: 0x7f010005
			public const int scopeUris = 2130771973;
			
			// aapt resource value: 0x7f010034
			public const int selectedBold = 2130772020;
			
			// aapt resource value: 0x7f010022
			public const int selectedColor = 2130772002;
			
			// aapt resource value: 0x7f01003d
			public const int showInnerRim = 2130772029;
			
			// aapt resource value: 0x7f01003e
			public const int showNeedle = 2130772030;
			
			// aapt resource value: 0x7f01003b
			public const int showOuterBorder = 2130772027;
			
			// aapt resource value: 0x7f01003c
			public const int showOuterRim = 2130772028;
			
			// aapt resource value: 0x7f01003a
			public const int showOuterShadow = 2130772026;
			
			// aapt resource value: 0x7f010040
			public const int showRanges = 2130772032;
			
			// aapt resource value: 0x7f01003f
			public const int showScale = 2130772031;
			
			// aapt resource value: 0x7f010041
			public const int showText = 2130772033;
			
			// aapt resource value: 0x7f010028
			public const int snap = 2130772008;
			
			// aapt resource value: 0x7f010008
			public const int statusBarBackground = 2130771976;
			
			// aapt resource value: 0x7f010029
			public const int strokeColor = 2130772009;
			
			// aapt resource value: 0x7f010023
			public const int strokeWidth = 2130772003;
			
			// aapt resource value: 0x7f01004e
			public const int subdivisions = 2130772046;
			
			// aapt resource value: 0x7f010057
			public const int textShadowColor = 2130772055;
			
			// aapt resource value: 0x7f010054
			public const int textUnit = 2130772052;
			
			// aapt resource value: 0x7f010055
			public const int textUnitColor = 2130772053;
			
			// aapt resource value: 0x7f010056
			public const int textUnitSize = 2130772054;
			
			// aapt resource value: 0x7f010051
			public const int textValue = 2130772049;
			
			// aapt resource value: 0x7f010052
			public const int textValueColor = 2130772050;
			
			// aapt resource value: 0x7f010053
			public const int textValueSize = 2130772051;
			
			// aapt resource value: 0x7f010035
			public const int titlePadding = 2130772021;
			
			// aapt resource value: 0x7f010036
			public const int topPadding = 2130772022;
			
			// aapt resource value: 0x7f01001a
			public const int ttcIndex = 2130771994;
			
			// aapt resource value: 0x7f010024
			public const int unselectedColor = 2130772004;
			
			// aapt resource value: 0x7f01001b
			public const int vpiCirclePageIndicatorStyle = 2130771995;
			
			// aapt resource value: 0x7f01001c
			public const int vpiIconPageIndicatorStyle = 2130771996;
			
			// aapt resource value: 0x7f01001d
			public const int vpiLinePageIndicatorStyle = 2130771997;
			
			// aapt resource value: 0x7f01001f
			public const int vpiTabPageIndicatorStyle = 2130771999;
			
			// aapt resource value: 0x7f01001e
			public const int vpiTitlePageIndicatorStyle = 2130771998;
			
			// aapt resource value: 0x7f010020
			public const int vpiUnderlinePageIndicatorStyle = 2130772000;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Boolean {
			
			// aapt resource value: 0x7f0c0000
			public const int default_circle_indicator_centered = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int default_circle_indicator_snap = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int default_line_indicator_centered = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int default_title_indicator_selected_bold = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int default_underline_indicator_fades = 2131492868;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f08002d
			public const int common_google_signin_btn_text_dark = 2131230765;
			
			// aapt resource value: 0x7f080000
			public const int common_google_signin_btn_text_dark_default = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int common_google_signin_btn_text_dark_disabled = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int common_google_signin_btn_text_dark_focused = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int common_google_signin_btn_text_dark_pressed = 2131230723;
			
			// aapt resource value: 0x7f08002e
			public const int common_google_signin_btn_text_light = 2131230766;
			
			// aapt resource value: 0x7f080004
			public const int common_google_signin_btn_text_light_default = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int common_google_signin_btn_text_light_disabled = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int common_google_signin_btn_text_light_focused = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int common_google_signin_btn_text_light_pressed = 2131230727;
			
			// aapt resource value: 0x7f08002f
			public const int common_google_signin_btn_tint = 2131230767;
			
			// aapt resource value: 0x7f080017
			public const int default_circle_indicator_fill_color = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int default_circle_indicator_page_color = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int default_circle_indicator_stroke_color = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int default_line_indicator_selected_color = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int default_line_indicator_unselected_color = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int default_title_indicator_footer_color = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int default_title_indicator_selected_color = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int default_title_indicator_text_color = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public const int default_underline_indicator_selected_color = 2131230751;
			
			// aapt resource value: 0x7f080026
			public const int caldaza_black = 2131230758;
			
			// aapt resource value: 0x7f080029
			public const int caldaza_blue = 2131230761;
			
			// aapt resource value: 0x7f080021
			public const int caldaza_dark_grey = 2131230753;
			
			// aapt resource value: 0x7f080028
			public const int caldaza_green = 2131230760;
			
			// aapt resource value: 0x7f080020
			public const int caldaza_light_grey = 2131230752;
			
			// aapt resource value: 0x7f080025
			public const int caldaza_orange = 2131230757;
			
			// aapt resource value: 0x7f080023
			public const int caldaza_red = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int caldaza_red_light = 2131230756;
			
			// aapt resource value: 0x7f08002a
			public const int caldaza_selected = 2131230762;
			
			// aapt resource value: 0x7f080027
			public const int caldaza_ultra_black = 2131230759;
			
			// aapt resource value: 0x7f080022
			public const int caldaza_ultra_dark_grey = 2131230754;
			
			// aapt resource value: 0x7f08000b
			public const int notification_action_color_filter = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int notification_icon_bg_color = 2131230732;
			
			// aapt resource value: 0x7f080008
			public const int notification_material_background_media_default_color = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int primary_text_default_material_dark = 2131230729;
			
			// aapt resource value: 0x7f08000d
			public const int ripple_material_light = 2131230733;
			
			// aapt resource value: 0x7f08000a
			public const int secondary_text_default_material_dark = 2131230730;
			
			// aapt resource value: 0x7f08000e
			public const int secondary_text_default_material_light = 2131230734;
			
			// aapt resource value: 0x7f08002c
			public const int show_units = 2131230764;
			
			// aapt resource value: 0x7f08002b
			public const int transparent = 2131230763;
			
			// aapt resource value: 0x7f08000f
			public const int vpi__background_holo_dark = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int vpi__background_holo_light = 2131230736;
			
			// aapt resource value: 0x7f080013
			public const int vpi__bright_foreground_disabled_holo_dark = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int vpi__bright_foreground_disabled_holo_light = 2131230740;
			
			// aapt resource value: 0x7f080011
			public const int vpi__bright_foreground_holo_dark = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int vpi__bright_foreground_holo_light = 2131230738;
			
			// aapt resource value: 0x7f080015
			public const int vpi__bright_foreground_inverse_holo_dark = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int vpi__bright_foreground_inverse_holo_light = 2131230742;
			
			// aapt resource value: 0x7f080030
			public const int vpi__dark_theme = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int vpi__light_theme = 2131230769;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f0a0008
			public const int compat_button_inset_horizontal_material = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int compat_button_inset_vertical_material = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int compat_button_padding_horizontal_material = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int compat_button_padding_vertical_material = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int compat_control_corner_material = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int compat_notification_large_icon_max_height = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int compat_notification_large_icon_max_width = 2131361806;
			
			// aapt resource value: 0x7f0a001a
			public const int default_circle_indicator_radius = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public const int default_circle_indicator_stroke_width = 2131361819;
			
			// aapt resource value: 0x7f0a001d
			public const int default_line_indicator_gap_width = 2131361821;
			
			// aapt resource value: 0x7f0a001c
			public const int default_line_indicator_line_width = 2131361820;
			
			// aapt resource value: 0x7f0a001e
			public const int default_line_indicator_stroke_width = 2131361822;
			
			// aapt resource value: 0x7f0a001f
			public const int default_title_indicator_clip_padding = 2131361823;
			
			// aapt resource value: 0x7f0a0021
			public const int default_title_indicator_footer_indicator_height = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public const int default_title_indicator_footer_indicator_underline_padding = 2131361826;
			
			// aapt resource value: 0x7f0a0020
			public const int default_title_indicator_footer_line_height = 2131361824;
			
			// aapt resource value: 0x7f0a0023
			public const int default_title_indicator_footer_padding = 2131361827;
			
			// aapt resource value: 0x7f0a0024
			public const int default_title_indicator_text_size = 2131361828;
			
			// aapt resource value: 0x7f0a0025
			public const int default_title_indicator_title_padding = 2131361829;
			
			// aapt resource value: 0x7f0a0026
			public const int default_title_indicator_top_padding = 2131361830;
			
			// aapt resource value: 0x7f0a000f
			public const int notification_action_icon_size = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int notification_action_text_size = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int notification_big_circle_margin = 2131361809;
			
			// aapt resource value: 0x7f0a0005
			public const int notification_content_margin_start = 2131361797;
			
			// aapt resource value: 0x7f0a0012
			public const int notification_large_icon_height = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int notification_large_icon_width = 2131361811;
			
			// aapt resource value: 0x7f0a0006
			public const int notification_main_column_padding_top = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int notification_media_narrow_margin = 2131361799;
			
			// aapt resource value: 0x7f0a0014
			public const int notification_right_icon_size = 2131361812;
			
			// aapt resource value: 0x7f0a0004
			public const int notification_right_side_padding_top = 2131361796;
			
			// aapt resource value: 0x7f0a0015
			public const int notification_small_icon_background_padding = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int notification_small_icon_size_as_large = 2131361814;
			
			// aapt resource value: 0x7f0a0017
			public const int notification_subtext_size = 2131361815;
			
			// aapt resource value: 0x7f0a0018
			public const int notification_top_pad = 2131361816;
			
			// aapt resource value: 0x7f0a0019
			public const int notification_top_pad_large_text = 2131361817;
			
			// aapt resource value: 0x7f0a0000
			public const int subtitle_corner_radius = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int subtitle_outline_width = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int subtitle_shadow_offset = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int subtitle_shadow_radius = 2131361795;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int backgroundBox = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int backgroundBoxSelected = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int brushed_alu = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int brushed_alu2 = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int btn_show_units = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int button = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int carbon_fibre = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int common_full_open_on_phone = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int common_google_signin_btn_icon_dark = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int common_google_signin_btn_icon_dark_focused = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int common_google_signin_btn_icon_dark_normal = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int common_google_signin_btn_icon_dark_normal_background = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int common_google_signin_btn_icon_disabled = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int common_google_signin_btn_icon_light = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int common_google_signin_btn_icon_light_focused = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int common_google_signin_btn_icon_light_normal = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int common_google_signin_btn_icon_light_normal_background = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int common_google_signin_btn_text_dark = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int common_google_signin_btn_text_dark_focused = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int common_google_signin_btn_text_dark_normal = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int common_google_signin_btn_text_dark_normal_background = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int common_google_signin_btn_text_disabled = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int common_google_signin_btn_text_light = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int common_google_signin_btn_text_light_focused = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int common_google_signin_btn_text_light_normal = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int common_google_signin_btn_text_light_normal_background = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int custom_tab_indicator = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int custom_tab_indicator_divider = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int custom_tab_indicator_focused = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int custom_tab_indicator_selected = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int custom_tab_indicator_selected_focused = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int custom_tab_indicator_selected_pressed = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int custom_tab_indicator_unselected = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int custom_tab_indicator_unselected_focused = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int custom_tab_indicator_unselected_pressed = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int drawer_shadow_dark = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int drawer_shadow_light = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int googleg_disabled_color_18 = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int googleg_standard_color_18 = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int green_square = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int ic_action_web = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int ic_arrow_down_b = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int ic_arrow_up_b = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int ic_attention = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int ic_attention_red = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int ic_circle_green = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int ic_circle_red = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int ic_PRITAVIKLogo = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int ic_drawer_dark = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int ic_drawer_light = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int ic_gear_green = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int ic_gear_grey = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int ic_gear_orange = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int ic_gear_red = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int ic_gear_white = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int ic_icon = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int ic_info = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int ic_location = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int ic_location_green = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int ic_location_grey = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int ic_location_orange = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int ic_location_red = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int ic_location_white = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int ic_logout = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int ic_navigation_drawer = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int ic_reset = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int ic_settings = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int ic_site_status_green = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int ic_site_status_grey = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int ic_site_status_orange = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int ic_site_status_red = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int ic_site_status_white = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int ic_splashscreen = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int ic_start = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int ic_stat_attention = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int ic_stop = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int ic_unit_status_green = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int ic_unit_status_grey = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int ic_unit_status_orange = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int ic_unit_status_red = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int ic_unit_status_white = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int ic_wind_turbine = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int ic_worldmap = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int light_alu = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int main_menu_btn = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int main_menu_btn_default_color = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int mitared_btn_default_holo_light = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int notification_action_background = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int notification_bg = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int notification_bg_low = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int notification_bg_low_normal = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int notification_bg_low_pressed = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int notification_bg_normal = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int notification_bg_normal_pressed = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int notification_icon_background = 2130837598;
			
			// aapt resource value: 0x7f020073
			public const int notification_template_icon_bg = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int notification_template_icon_low_bg = 2130837620;
			
			// aapt resource value: 0x7f02005f
			public const int notification_tile_bg = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int notify_panel_notification_icon_bg = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int pressed = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int progressBarPowerBackground = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int progressBarStrokeBox = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int progressBarWindBackground = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int red_square = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int strokeFiveDaysProduction = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int text_color = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int textField = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int toggle_background = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int transparent = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int vpi__tab_indicator = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int vpi__tab_selected_focused_holo = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int vpi__tab_selected_holo = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int vpi__tab_selected_pressed_holo = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int vpi__tab_unselected_focused_holo = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int vpi__tab_unselected_holo = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int vpi__tab_unselected_pressed_holo = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int yellow_square = 2130837618;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0b003f
			public const int AcknowledgeBtn = 2131427391;
			
			// aapt resource value: 0x7f0b006d
			public const int Alarm1 = 2131427437;
			
			// aapt resource value: 0x7f0b0074
			public const int Alarm2 = 2131427444;
			
			// aapt resource value: 0x7f0b007b
			public const int Alarm3 = 2131427451;
			
			// aapt resource value: 0x7f0b00a7
			public const int FlyOutContent = 2131427495;
			
			// aapt resource value: 0x7f0b00bc
			public const int Gauge1 = 2131427516;
			
			// aapt resource value: 0x7f0b00bd
			public const int Gauge2 = 2131427517;
			
			// aapt resource value: 0x7f0b003c
			public const int GoToUnitBtn = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public const int GoToUnitLabel = 2131427389;
			
			// aapt resource value: 0x7f0b006c
			public const int Line0 = 2131427436;
			
			// aapt resource value: 0x7f0b0073
			public const int Line1 = 2131427443;
			
			// aapt resource value: 0x7f0b007a
			public const int Line2 = 2131427450;
			
			// aapt resource value: 0x7f0b0081
			public const int Line3 = 2131427457;
			
			// aapt resource value: 0x7f0b008b
			public const int MyList = 2131427467;
			
			// aapt resource value: 0x7f0b00b5
			public const int ProductionTitle = 2131427509;
			
			// aapt resource value: 0x7f0b00c1
			public const int ScrollViewWithpagers = 2131427521;
			
			// aapt resource value: 0x7f0b00b2
			public const int SingleParkBox = 2131427506;
			
			// aapt resource value: 0x7f0b00ba
			public const int SingleUnitBox = 2131427514;
			
			// aapt resource value: 0x7f0b00c3
			public const int UnitsIndicator = 2131427523;
			
			// aapt resource value: 0x7f0b00c4
			public const int UnitsSiteViewPager = 2131427524;
			
			// aapt resource value: 0x7f0b0029
			public const int aboutText = 2131427369;
			
			// aapt resource value: 0x7f0b0040
			public const int ackLabel = 2131427392;
			
			// aapt resource value: 0x7f0b003e
			public const int acknowledgeRow = 2131427390;
			
			// aapt resource value: 0x7f0b0095
			public const int action0 = 2131427477;
			
			// aapt resource value: 0x7f0b0092
			public const int action_container = 2131427474;
			
			// aapt resource value: 0x7f0b0099
			public const int action_divider = 2131427481;
			
			// aapt resource value: 0x7f0b0093
			public const int action_image = 2131427475;
			
			// aapt resource value: 0x7f0b0094
			public const int action_text = 2131427476;
			
			// aapt resource value: 0x7f0b00a2
			public const int actions = 2131427490;
			
			// aapt resource value: 0x7f0b0008
			public const int adjust_height = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int adjust_width = 2131427337;
			
			// aapt resource value: 0x7f0b004e
			public const int alarmCode = 2131427406;
			
			// aapt resource value: 0x7f0b0070
			public const int alarmCode1 = 2131427440;
			
			// aapt resource value: 0x7f0b0077
			public const int alarmCode2 = 2131427447;
			
			// aapt resource value: 0x7f0b007e
			public const int alarmCode3 = 2131427454;
			
			// aapt resource value: 0x7f0b0047
			public const int alarmCount = 2131427399;
			
			// aapt resource value: 0x7f0b004a
			public const int alarmDate = 2131427402;
			
			// aapt resource value: 0x7f0b0036
			public const int alarmText = 2131427382;
			
			// aapt resource value: 0x7f0b0071
			public const int alarmText1 = 2131427441;
			
			// aapt resource value: 0x7f0b0078
			public const int alarmText2 = 2131427448;
			
			// aapt resource value: 0x7f0b007f
			public const int alarmText3 = 2131427455;
			
			// aapt resource value: 0x7f0b0034
			public const int alarmTextRow = 2131427380;
			
			// aapt resource value: 0x7f0b0035
			public const int alarmTextTitle = 2131427381;
			
			// aapt resource value: 0x7f0b0033
			public const int alarmTime = 2131427379;
			
			// aapt resource value: 0x7f0b0072
			public const int alarmTime1 = 2131427442;
			
			// aapt resource value: 0x7f0b0079
			public const int alarmTime2 = 2131427449;
			
			// aapt resource value: 0x7f0b0080
			public const int alarmTime3 = 2131427456;
			
			// aapt resource value: 0x7f0b0031
			public const int alarmTimeRow = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public const int alarmTimeTitle = 2131427378;
			
			// aapt resource value: 0x7f0b0030
			public const int alarmType = 2131427376;
			
			// aapt resource value: 0x7f0b002e
			public const int alarmTypeRow = 2131427374;
			
			// aapt resource value: 0x7f0b002f
			public const int alarmTypeTitle = 2131427375;
			
			// aapt resource value: 0x7f0b006b
			public const int alarmsTitle = 2131427435;
			
			// aapt resource value: 0x7f0b001f
			public const int all = 2131427359;
			
			// aapt resource value: 0x7f0b0027
			public const int appIcon = 2131427367;
			
			// aapt resource value: 0x7f0b0020
			public const int async = 2131427360;
			
			// aapt resource value: 0x7f0b000e
			public const int auto = 2131427342;
			
			// aapt resource value: 0x7f0b0053
			public const int availability = 2131427411;
			
			// aapt resource value: 0x7f0b0021
			public const int blocking = 2131427361;
			
			// aapt resource value: 0x7f0b0011
			public const int bottom = 2131427345;
			
			// aapt resource value: 0x7f0b004f
			public const int bottomLayout = 2131427407;
			
			// aapt resource value: 0x7f0b005e
			public const int box = 2131427422;
			
			// aapt resource value: 0x7f0b00b6
			public const int btnShowUnits = 2131427510;
			
			// aapt resource value: 0x7f0b008a
			public const int btnToggle = 2131427466;
			
			// aapt resource value: 0x7f0b0044
			public const int busyIndicator = 2131427396;
			
			// aapt resource value: 0x7f0b0096
			public const int cancel_action = 2131427478;
			
			// aapt resource value: 0x7f0b0012
			public const int center = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int center_horizontal = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int center_vertical = 2131427348;
			
			// aapt resource value: 0x7f0b0086
			public const int check = 2131427462;
			
			// aapt resource value: 0x7f0b009e
			public const int chronometer = 2131427486;
			
			// aapt resource value: 0x7f0b0015
			public const int clip_horizontal = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int clip_vertical = 2131427350;
			
			// aapt resource value: 0x7f0b0043
			public const int closeScreenLabel = 2131427395;
			
			// aapt resource value: 0x7f0b0042
			public const int closeSessionBtn = 2131427394;
			
			// aapt resource value: 0x7f0b0041
			public const int closeSessionRow = 2131427393;
			
			// aapt resource value: 0x7f0b008c
			public const int container = 2131427468;
			
			// aapt resource value: 0x7f0b000f
			public const int dark = 2131427343;
			
			// aapt resource value: 0x7f0b005d
			public const int dialogHeaderTitle = 2131427421;
			
			// aapt resource value: 0x7f0b0087
			public const int drawer = 2131427463;
			
			// aapt resource value: 0x7f0b0017
			public const int end = 2131427351;
			
			// aapt resource value: 0x7f0b00a4
			public const int end_padder = 2131427492;
			
			// aapt resource value: 0x7f0b0018
			public const int fill = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int fill_horizontal = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int fill_vertical = 2131427354;
			
			// aapt resource value: 0x7f0b0022
			public const int forever = 2131427362;
			
			// aapt resource value: 0x7f0b003b
			public const int goToUnitRow = 2131427387;
			
			// aapt resource value: 0x7f0b00c2
			public const int holder = 2131427522;
			
			// aapt resource value: 0x7f0b008f
			public const int icon = 2131427471;
			
			// aapt resource value: 0x7f0b00a3
			public const int icon_group = 2131427491;
			
			// aapt resource value: 0x7f0b000b
			public const int icon_only = 2131427339;
			
			// aapt resource value: 0x7f0b0048
			public const int imageAcn = 2131427400;
			
			// aapt resource value: 0x7f0b006f
			public const int imageAcn1 = 2131427439;
			
			// aapt resource value: 0x7f0b0076
			public const int imageAcn2 = 2131427446;
			
			// aapt resource value: 0x7f0b007d
			public const int imageAcn3 = 2131427453;
			
			// aapt resource value: 0x7f0b00af
			public const int imageButtonReset = 2131427503;
			
			// aapt resource value: 0x7f0b00a9
			public const int imageButtonStart = 2131427497;
			
			// aapt resource value: 0x7f0b00ac
			public const int imageButtonStop = 2131427500;
			
			// aapt resource value: 0x7f0b0062
			public const int imageSiteStatus = 2131427426;
			
			// aapt resource value: 0x7f0b0084
			public const int imageView1 = 2131427460;
			
			// aapt resource value: 0x7f0b0083
			public const int imageView3 = 2131427459;
			
			// aapt resource value: 0x7f0b00a5
			public const int indicator = 2131427493;
			
			// aapt resource value: 0x7f0b009f
			public const int info = 2131427487;
			
			// aapt resource value: 0x7f0b0023
			public const int italic = 2131427363;
			
			// aapt resource value: 0x7f0b008e
			public const int label = 2131427470;
			
			// aapt resource value: 0x7f0b00b0
			public const int labelResetTurbine = 2131427504;
			
			// aapt resource value: 0x7f0b00aa
			public const int labelStartTurbine = 2131427498;
			
			// aapt resource value: 0x7f0b00ad
			public const int labelStopTurbine = 2131427501;
			
			// aapt resource value: 0x7f0b001b
			public const int left = 2131427355;
			
			// aapt resource value: 0x7f0b0089
			public const int left_pane = 2131427465;
			
			// aapt resource value: 0x7f0b0010
			public const int light = 2131427344;
			
			// aapt resource value: 0x7f0b0000
			public const int line1 = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int line3 = 2131427329;
			
			// aapt resource value: 0x7f0b0061
			public const int linearLayout1 = 2131427425;
			
			// aapt resource value: 0x7f0b002a
			public const int linkHomePage = 2131427370;
			
			// aapt resource value: 0x7f0b00c5
			public const int mainMenu = 2131427525;
			
			// aapt resource value: 0x7f0b0098
			public const int media_actions = 2131427480;
			
			// aapt resource value: 0x7f0b008d
			public const int menuIcon = 2131427469;
			
			// aapt resource value: 0x7f0b004b
			public const int middleLayout = 2131427403;
			
			// aapt resource value: 0x7f0b000a
			public const int none = 2131427338;
			
			// aapt resource value: 0x7f0b0024
			public const int normal = 2131427364;
			
			// aapt resource value: 0x7f0b0091
			public const int notificationMessage = 2131427473;
			
			// aapt resource value: 0x7f0b00a1
			public const int notification_background = 2131427489;
			
			// aapt resource value: 0x7f0b009b
			public const int notification_main_column = 2131427483;
			
			// aapt resource value: 0x7f0b009a
			public const int notification_main_column_container = 2131427482;
			
			// aapt resource value: 0x7f0b00a6
			public const int pager = 2131427494;
			
			// aapt resource value: 0x7f0b0088
			public const int pane2 = 2131427464;
			
			// aapt resource value: 0x7f0b0045
			public const int pane3 = 2131427397;
			
			// aapt resource value: 0x7f0b0085
			public const int passBox = 2131427461;
			
			// aapt resource value: 0x7f0b0050
			public const int pinnedlist = 2131427408;
			
			// aapt resource value: 0x7f0b0066
			public const int powerTitle = 2131427430;
			
			// aapt resource value: 0x7f0b0059
			public const int progressBarMonth = 2131427417;
			
			// aapt resource value: 0x7f0b0067
			public const int progressBarPower = 2131427431;
			
			// aapt resource value: 0x7f0b0056
			public const int progressBarToday = 2131427414;
			
			// aapt resource value: 0x7f0b005c
			public const int progressBarTotal = 2131427420;
			
			// aapt resource value: 0x7f0b0069
			public const int progressBarWind = 2131427433;
			
			// aapt resource value: 0x7f0b0060
			public const int progressbar = 2131427424;
			
			// aapt resource value: 0x7f0b0090
			public const int red_attention = 2131427472;
			
			// aapt resource value: 0x7f0b00a8
			public const int relative02 = 2131427496;
			
			// aapt resource value: 0x7f0b00ab
			public const int relative03 = 2131427499;
			
			// aapt resource value: 0x7f0b00ae
			public const int relative04 = 2131427502;
			
			// aapt resource value: 0x7f0b003a
			public const int relative05 = 2131427386;
			
			// aapt resource value: 0x7f0b0054
			public const int relativeLayout1 = 2131427412;
			
			// aapt resource value: 0x7f0b0057
			public const int relativeLayout2 = 2131427415;
			
			// aapt resource value: 0x7f0b005a
			public const int relativeLayout3 = 2131427418;
			
			// aapt resource value: 0x7f0b0052
			public const int relativeLayoutPager = 2131427410;
			
			// aapt resource value: 0x7f0b0065
			public const int relativePower = 2131427429;
			
			// aapt resource value: 0x7f0b001c
			public const int right = 2131427356;
			
			// aapt resource value: 0x7f0b00a0
			public const int right_icon = 2131427488;
			
			// aapt resource value: 0x7f0b009c
			public const int right_side = 2131427484;
			
			// aapt resource value: 0x7f0b0046
			public const int separator = 2131427398;
			
			// aapt resource value: 0x7f0b00b1
			public const int settingsPane = 2131427505;
			
			// aapt resource value: 0x7f0b005f
			public const int siteName = 2131427423;
			
			// aapt resource value: 0x7f0b00b9
			public const int sitePagerForSinglePark = 2131427513;
			
			// aapt resource value: 0x7f0b00be
			public const int sitePagerForSingleUnit = 2131427518;
			
			// aapt resource value: 0x7f0b000c
			public const int standard = 2131427340;
			
			// aapt resource value: 0x7f0b001d
			public const int start = 2131427357;
			
			// aapt resource value: 0x7f0b00bb
			public const int statusCode = 2131427515;
			
			// aapt resource value: 0x7f0b00b4
			public const int statusCodeData = 2131427508;
			
			// aapt resource value: 0x7f0b0097
			public const int status_bar_latest_event_content = 2131427479;
			
			// aapt resource value: 0x7f0b006e
			public const int table1 = 2131427438;
			
			// aapt resource value: 0x7f0b0075
			public const int table2 = 2131427445;
			
			// aapt resource value: 0x7f0b007c
			public const int table3 = 2131427452;
			
			// aapt resource value: 0x7f0b004c
			public const int tableLayout1 = 2131427404;
			
			// aapt resource value: 0x7f0b004d
			public const int tableRow1 = 2131427405;
			
			// aapt resource value: 0x7f0b0002
			public const int tag_transition_group = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int tag_unhandled_key_event_manager = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int tag_unhandled_key_listeners = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int text = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int text2 = 2131427334;
			
			// aapt resource value: 0x7f0b00b3
			public const int textActiveStatusCode = 2131427507;
			
			// aapt resource value: 0x7f0b0039
			public const int textArea = 2131427385;
			
			// aapt resource value: 0x7f0b0037
			public const int textAreaRow = 2131427383;
			
			// aapt resource value: 0x7f0b0038
			public const int textAreaTitle = 2131427384;
			
			// aapt resource value: 0x7f0b0058
			public const int thisMonthTitle = 2131427416;
			
			// aapt resource value: 0x7f0b009d
			public const int time = 2131427485;
			
			// aapt resource value: 0x7f0b0007
			public const int title = 2131427335;
			
			// aapt resource value: 0x7f0b0055
			public const int todayTitle = 2131427413;
			
			// aapt resource value: 0x7f0b001e
			public const int top = 2131427358;
			
			// aapt resource value: 0x7f0b00b7
			public const int topBox = 2131427511;
			
			// aapt resource value: 0x7f0b0049
			public const int topLayout = 2131427401;
			
			// aapt resource value: 0x7f0b0064
			public const int totalProduction = 2131427428;
			
			// aapt resource value: 0x7f0b0063
			public const int totalProductionTitle = 2131427427;
			
			// aapt resource value: 0x7f0b005b
			public const int totalTitle = 2131427419;
			
			// aapt resource value: 0x7f0b0025
			public const int triangle = 2131427365;
			
			// aapt resource value: 0x7f0b00bf
			public const int txtCaption = 2131427519;
			
			// aapt resource value: 0x7f0b0051
			public const int txtNoAlarms = 2131427409;
			
			// aapt resource value: 0x7f0b00b8
			public const int txtStatistics = 2131427512;
			
			// aapt resource value: 0x7f0b00c0
			public const int txtValue = 2131427520;
			
			// aapt resource value: 0x7f0b0026
			public const int underline = 2131427366;
			
			// aapt resource value: 0x7f0b002d
			public const int unitName = 2131427373;
			
			// aapt resource value: 0x7f0b002b
			public const int unitNameRow = 2131427371;
			
			// aapt resource value: 0x7f0b002c
			public const int unitNameTitle = 2131427372;
			
			// aapt resource value: 0x7f0b0082
			public const int userBox = 2131427458;
			
			// aapt resource value: 0x7f0b0028
			public const int versionInfo = 2131427368;
			
			// aapt resource value: 0x7f0b00c6
			public const int web = 2131427526;
			
			// aapt resource value: 0x7f0b000d
			public const int wide = 2131427341;
			
			// aapt resource value: 0x7f0b0068
			public const int windSpeedTitle = 2131427432;
			
			// aapt resource value: 0x7f0b006a
			public const int wrapper = 2131427434;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f060001
			public const int cancel_button_image_alpha = 2131099649;
			
			// aapt resource value: 0x7f060003
			public const int default_circle_indicator_orientation = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int default_title_indicator_footer_indicator_style = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int default_title_indicator_line_position = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int default_underline_indicator_fade_delay = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int default_underline_indicator_fade_length = 2131099655;
			
			// aapt resource value: 0x7f060000
			public const int google_play_services_version = 2131099648;
			
			// aapt resource value: 0x7f060002
			public const int status_bar_notification_info_maxnum = 2131099650;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int AboutLayout = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int AcknowledgeViewLayout = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int AlarmActivityLayout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int AlarmHeaderItem = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int AlarmListItem = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int AlarmViewLayout = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int AlertDialogLayout = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int AvailabilityLayout = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int DialogHeader = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int FiveDaysProductionLayout = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int GeneralInfoLayout = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int LastThreeAlarms = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int LoginLayout = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int Main = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int MenuListItem = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int MessageViewLayout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int notification_action = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int notification_action_tombstone = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int notification_media_action = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int notification_media_cancel_action = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int notification_template_big_media = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int notification_template_big_media_custom = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int notification_template_big_media_narrow = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int notification_template_big_media_narrow_custom = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int notification_template_custom_big = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int notification_template_icon_group = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int notification_template_lines_media = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int notification_template_media = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int notification_template_media_custom = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int notification_template_part_chronometer = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int notification_template_part_time = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int ParksViewLayout = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int RemoteTurbineControlLayout = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int SettingsActivityLayout = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int SingleParkLayout = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int SingleUnitLayout = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int SiteStatisticLine = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int SiteStatisticsLayout = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int SitesViewLayout = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int StartFragmentLayout = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int UnitsViewLayout = 2130903080;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f0e0000
			public const int ActionBarMenu = 2131623936;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f070026
			public const int About = 2131165222;
			
			// aapt resource value: 0x7f070094
			public const int Acknowledge = 2131165332;
			
			// aapt resource value: 0x7f07007a
			public const int Acknowledging_dots = 2131165306;
			
			// aapt resource value: 0x7f070078
			public const int AlarmCannotBeAcknowledged = 2131165304;
			
			// aapt resource value: 0x7f070043
			public const int AlarmCode_dots = 2131165251;
			
			// aapt resource value: 0x7f070079
			public const int AlarmNotFound = 2131165305;
			
			// aapt resource value: 0x7f070050
			public const int AlarmSettings = 2131165264;
			
			// aapt resource value: 0x7f070045
			public const int AlarmText_dots = 2131165253;
			
			// aapt resource value: 0x7f070044
			public const int AlarmTime_dots = 2131165252;
			
			// aapt resource value: 0x7f070042
			public const int AlarmView = 2131165250;
			
			// aapt resource value: 0x7f070040
			public const int AlarmsTree = 2131165248;
			
			// aapt resource value: 0x7f070016
			public const int ApplicationName = 2131165206;
			
			// aapt resource value: 0x7f07006b
			public const int Availability = 2131165291;
			
			// aapt resource value: 0x7f07007c
			public const int Cancel = 2131165308;
			
			// aapt resource value: 0x7f070091
			public const int Cancelled = 2131165329;
			
			// aapt resource value: 0x7f070095
			public const int Close = 2131165333;
			
			// aapt resource value: 0x7f070092
			public const int Comments_dots = 2131165330;
			
			// aapt resource value: 0x7f07003e
			public const int Connecting = 2131165246;
			
			// aapt resource value: 0x7f07003f
			public const int ConnectionAttempt = 2131165247;
			
			// aapt resource value: 0x7f07004a
			public const int DataRefreshScanTime = 2131165258;
			
			// aapt resource value: 0x7f07004e
			public const int DemoButtonVisibility = 2131165262;
			
			// aapt resource value: 0x7f070089
			public const int Dismiss = 2131165321;
			
			// aapt resource value: 0x7f07007f
			public const int DoYouWantToResetTurbine = 2131165311;
			
			// aapt resource value: 0x7f07007d
			public const int DoYouWantToStartTurbine = 2131165309;
			
			// aapt resource value: 0x7f07007e
			public const int DoYouWantToStopTurbine = 2131165310;
			
			// aapt resource value: 0x7f070075
			public const int EmptyError = 2131165301;
			
			// aapt resource value: 0x7f070088
			public const int EmptyLogs = 2131165320;
			
			// aapt resource value: 0x7f070052
			public const int EnableDisableNotifications = 2131165266;
			
			// aapt resource value: 0x7f07002e
			public const int Error = 2131165230;
			
			// aapt resource value: 0x7f07002d
			public const int ErrorHasOccurred = 2131165229;
			
			// aapt resource value: 0x7f07002f
			public const int Error_dots = 2131165231;
			
			// aapt resource value: 0x7f070068
			public const int FiveDaysProduction = 2131165288;
			
			// aapt resource value: 0x7f070049
			public const int GeneralSettings = 2131165257;
			
			// aapt resource value: 0x7f070073
			public const int GeneratorSpeed = 2131165299;
			
			// aapt resource value: 0x7f070093
			public const int GoToUnit = 2131165331;
			
			// aapt resource value: 0x7f070015
			public const int Hello = 2131165205;
			
			// aapt resource value: 0x7f07002a
			public const int Help = 2131165226;
			
			// aapt resource value: 0x7f070028
			public const int HomePage = 2131165224;
			
			// aapt resource value: 0x7f070074
			public const int Info = 2131165300;
			
			// aapt resource value: 0x7f070096
			public const int LanguageWasChanged = 2131165334;
			
			// aapt resource value: 0x7f070069
			public const int LastThreeAlarms = 2131165289;
			
			// aapt resource value: 0x7f070055
			public const int Light = 2131165269;
			
			// aapt resource value: 0x7f070086
			public const int Loading_dots = 2131165318;
			
			// aapt resource value: 0x7f07001f
			public const int LocaleID = 2131165215;
			
			// aapt resource value: 0x7f07002b
			public const int LoggingIn = 2131165227;
			
			// aapt resource value: 0x7f070021
			public const int Login = 2131165217;
			
			// aapt resource value: 0x7f07008e
			public const int LoginCommunicationError = 2131165326;
			
			// aapt resource value: 0x7f07008d
			public const int LoginConnectionError = 2131165325;
			
			// aapt resource value: 0x7f070027
			public const int Logout = 2131165223;
			
			// aapt resource value: 0x7f07004c
			public const int MiScoutWerbserverHostAddress = 2131165260;
			
			// aapt resource value: 0x7f070087
			public const int NA = 2131165319;
			
			// aapt resource value: 0x7f070051
			public const int Notifications = 2131165265;
			
			// aapt resource value: 0x7f070056
			public const int NotifyByLight = 2131165270;
			
			// aapt resource value: 0x7f070058
			public const int NotifyBySound = 2131165272;
			
			// aapt resource value: 0x7f070054
			public const int NotifyByVibration = 2131165268;
			
			// aapt resource value: 0x7f070030
			public const int Of = 2131165232;
			
			// aapt resource value: 0x7f070065
			public const int Offline = 2131165285;
			
			// aapt resource value: 0x7f070066
			public const int Offline_dots = 2131165286;
			
			// aapt resource value: 0x7f07007b
			public const int Ok = 2131165307;
			
			// aapt resource value: 0x7f070024
			public const int Password_dots = 2131165220;
			
			// aapt resource value: 0x7f070097
			public const int PleaseLoginAgain = 2131165335;
			
			// aapt resource value: 0x7f07002c
			public const int PleaseWait = 2131165228;
			
			// aapt resource value: 0x7f07005b
			public const int Power = 2131165275;
			
			// aapt resource value: 0x7f07005c
			public const int PowerMW = 2131165276;
			
			// aapt resource value: 0x7f07005d
			public const int PowerMW_dots = 2131165277;
			
			// aapt resource value: 0x7f07005e
			public const int PowerkW_dots = 2131165278;
			
			// aapt resource value: 0x7f070059
			public const int ProducedToday = 2131165273;
			
			// aapt resource value: 0x7f07005a
			public const int ProducedTodayWh = 2131165274;
			
			// aapt resource value: 0x7f070063
			public const int Producing = 2131165283;
			
			// aapt resource value: 0x7f070064
			public const int Producing_dots = 2131165284;
			
			// aapt resource value: 0x7f070071
			public const int Reset = 2131165297;
			
			// aapt resource value: 0x7f070082
			public const int ResetConfirmation = 2131165314;
			
			// aapt resource value: 0x7f070085
			public const int ResetOperationPerformedSuccessfully = 2131165317;
			
			// aapt resource value: 0x7f070072
			public const int RotorSpeed = 2131165298;
			
			// aapt resource value: 0x7f07004b
			public const int SelectFrequencyOfAutoRefresh = 2131165259;
			
			// aapt resource value: 0x7f07008a
			public const int SendLogs = 2131165322;
			
			// aapt resource value: 0x7f07008b
			public const int SendMail_dots = 2131165323;
			
			// aapt resource value: 0x7f07004f
			public const int ShowHideDemoButton = 2131165263;
			
			// aapt resource value: 0x7f070067
			public const int ShowUnits = 2131165287;
			
			// aapt resource value: 0x7f070041
			public const int SitesTree = 2131165249;
			
			// aapt resource value: 0x7f070057
			public const int Sound = 2131165271;
			
			// aapt resource value: 0x7f07006f
			public const int Start = 2131165295;
			
			// aapt resource value: 0x7f070080
			public const int StartConfirmation = 2131165312;
			
			// aapt resource value: 0x7f070083
			public const int StartOperationPerformedSuccessfully = 2131165315;
			
			// aapt resource value: 0x7f07006a
			public const int Statistics = 2131165290;
			
			// aapt resource value: 0x7f070062
			public const int StatusCode_dots = 2131165282;
			
			// aapt resource value: 0x7f070070
			public const int Stop = 2131165296;
			
			// aapt resource value: 0x7f070081
			public const int StopConfirmation = 2131165313;
			
			// aapt resource value: 0x7f070084
			public const int StopOperationPerformedSuccessfully = 2131165316;
			
			// aapt resource value: 0x7f07008c
			public const int ThereAreNoEmailClientsInstalled = 2131165324;
			
			// aapt resource value: 0x7f07006d
			public const int ThisMonth_percent = 2131165293;
			
			// aapt resource value: 0x7f07006c
			public const int Today_percent = 2131165292;
			
			// aapt resource value: 0x7f07006e
			public const int Total_percent = 2131165294;
			
			// aapt resource value: 0x7f070046
			public const int UnitName_dots = 2131165254;
			
			// aapt resource value: 0x7f070077
			public const int UnknownException = 2131165303;
			
			// aapt resource value: 0x7f07008f
			public const int UserOrPasswordNotSpecified = 2131165327;
			
			// aapt resource value: 0x7f070023
			public const int User_dots = 2131165219;
			
			// aapt resource value: 0x7f070025
			public const int Version = 2131165221;
			
			// aapt resource value: 0x7f070053
			public const int Vibration = 2131165267;
			
			// aapt resource value: 0x7f070076
			public const int Warning = 2131165302;
			
			// aapt resource value: 0x7f070029
			public const int WebService = 2131165225;
			
			// aapt resource value: 0x7f07004d
			public const int WebserverName = 2131165261;
			
			// aapt resource value: 0x7f070090
			public const int WebserviceAddressNotSpecified = 2131165328;
			
			// aapt resource value: 0x7f070022
			public const int Webservice_address_dots = 2131165218;
			
			// aapt resource value: 0x7f07005f
			public const int WindSpeed = 2131165279;
			
			// aapt resource value: 0x7f070060
			public const int WindSpeedMS = 2131165280;
			
			// aapt resource value: 0x7f070061
			public const int WindSpeedMS_dots = 2131165281;
			
			// aapt resource value: 0x7f070038
			public const int aboutText = 2131165240;
			
			// aapt resource value: 0x7f070039
			public const int alarmLoadFailedError = 2131165241;
			
			// aapt resource value: 0x7f07003a
			public const int alarmNotFoundError = 2131165242;
			
			// aapt resource value: 0x7f070032
			public const int alarmsView = 2131165234;
			
			// aapt resource value: 0x7f070020
			public const int applicationName = 2131165216;
			
			// aapt resource value: 0x7f070001
			public const int common_google_play_services_enable_button = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int common_google_play_services_enable_text = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int common_google_play_services_enable_title = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int common_google_play_services_install_button = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int common_google_play_services_install_text = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int common_google_play_services_install_title = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int common_google_play_services_notification_channel_name = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int common_google_play_services_notification_ticker = 2131165192;
			
			// aapt resource value: 0x7f070000
			public const int common_google_play_services_unknown_issue = 2131165184;
			
			// aapt resource value: 0x7f070009
			public const int common_google_play_services_unsupported_text = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int common_google_play_services_update_button = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public const int common_google_play_services_update_text = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int common_google_play_services_update_title = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int common_google_play_services_updating_text = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int common_google_play_services_wear_update_text = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int common_open_on_phone = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int common_signin_button_text = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int common_signin_button_text_long = 2131165201;
			
			// aapt resource value: 0x7f070019
			public const int default_web_client_id = 2131165209;
			
			// aapt resource value: 0x7f070048
			public const int drawer_close = 2131165256;
			
			// aapt resource value: 0x7f070047
			public const int drawer_open = 2131165255;
			
			// aapt resource value: 0x7f070036
			public const int exitConfirmation = 2131165238;
			
			// aapt resource value: 0x7f070012
			public const int fcm_fallback_notification_channel_label = 2131165202;
			
			// aapt resource value: 0x7f07001a
			public const int firebase_database_url = 2131165210;
			
			// aapt resource value: 0x7f070017
			public const int gcm_defaultSenderId = 2131165207;
			
			// aapt resource value: 0x7f07001b
			public const int google_api_key = 2131165211;
			
			// aapt resource value: 0x7f070018
			public const int google_app_id = 2131165208;
			
			// aapt resource value: 0x7f07001c
			public const int google_crash_reporting_api_key = 2131165212;
			
			// aapt resource value: 0x7f07001d
			public const int google_storage_bucket = 2131165213;
			
			// aapt resource value: 0x7f070037
			public const int homepage = 2131165239;
			
			// aapt resource value: 0x7f070014
			public const int library_name = 2131165204;
			
			// aapt resource value: 0x7f07003b
			public const int loadingFailedError = 2131165243;
			
			// aapt resource value: 0x7f07003c
			public const int noData5ProductionDays = 2131165244;
			
			// aapt resource value: 0x7f07003d
			public const int noProductionData = 2131165245;
			
			// aapt resource value: 0x7f070035
			public const int parkView = 2131165237;
			
			// aapt resource value: 0x7f07001e
			public const int project_id = 2131165214;
			
			// aapt resource value: 0x7f070034
			public const int settings = 2131165236;
			
			// aapt resource value: 0x7f070031
			public const int sitesView = 2131165233;
			
			// aapt resource value: 0x7f070013
			public const int status_bar_notification_info_overflow = 2131165203;
			
			// aapt resource value: 0x7f070033
			public const int unitsView = 2131165235;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f090015
			public const int CustomCirclePageIndicator = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int CustomTabPageIndicator = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int CustomTabPageIndicator_Text = 2131296279;
			
			// aapt resource value: 0x7f090014
			public const int StyledIndicators = 2131296276;
			
			// aapt resource value: 0x7f090006
			public const int TextAppearance_Compat_Notification = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int TextAppearance_Compat_Notification_Info = 2131296263;
			
			// aapt resource value: 0x7f090000
			public const int TextAppearance_Compat_Notification_Info_Media = 2131296256;
			
			// aapt resource value: 0x7f09000c
			public const int TextAppearance_Compat_Notification_Line2 = 2131296268;
			
			// aapt resource value: 0x7f090004
			public const int TextAppearance_Compat_Notification_Line2_Media = 2131296260;
			
			// aapt resource value: 0x7f090001
			public const int TextAppearance_Compat_Notification_Media = 2131296257;
			
			// aapt resource value: 0x7f090008
			public const int TextAppearance_Compat_Notification_Time = 2131296264;
			
			// aapt resource value: 0x7f090002
			public const int TextAppearance_Compat_Notification_Time_Media = 2131296258;
			
			// aapt resource value: 0x7f090009
			public const int TextAppearance_Compat_Notification_Title = 2131296265;
			
			// aapt resource value: 0x7f090003
			public const int TextAppearance_Compat_Notification_Title_Media = 2131296259;
			
			// aapt resource value: 0x7f090010
			public const int TextAppearance_TabPageIndicator = 2131296272;
			
			// aapt resource value: 0x7f090018
			public const int Theme_Base = 2131296280;
			
			// aapt resource value: 0x7f09000d
			public const int Theme_PageIndicatorDefaults = 2131296269;
			
			// aapt resource value: 0x7f090012
			public const int Theme_Splash = 2131296274;
			
			// aapt resource value: 0x7f09000e
			public const int Widget = 2131296270;
			
			// aapt resource value: 0x7f09000a
			public const int Widget_Compat_NotificationActionContainer = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int Widget_Compat_NotificationActionText = 2131296267;
			
			// aapt resource value: 0x7f090011
			public const int Widget_IconPageIndicator = 2131296273;
			
			// aapt resource value: 0x7f090005
			public const int Widget_Support_CoordinatorLayout = 2131296261;
			
			// aapt resource value: 0x7f09000f
			public const int Widget_TabPageIndicator = 2131296271;
			
			// aapt resource value: 0x7f090013
			public const int button_text = 2131296275;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Xml {
			
			// aapt resource value: 0x7f050000
			public const int preferences = 2131034112;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
		
		public partial class Styleable {
			
			public static int[] CirclePageIndicator = new int[] {
					16842948,
					16842964,
					2130772001,
					2130772003,
					2130772005,
					2130772006,
					2130772007,
					2130772008,
					2130772009};
			
			// aapt resource value: 1
			public const int CirclePageIndicator_android_background = 1;
			
			// aapt resource value: 0
			public const int CirclePageIndicator_android_orientation = 0;
			
			// aapt resource value: 2
			public const int CirclePageIndicator_centered = 2;
			
			// aapt resource value: 4
			public const int CirclePageIndicator_fillColor = 4;
			
			// aapt resource value: 5
			public const int CirclePageIndicator_pageColor = 5;
			
			// aapt resource value: 6
			public const int CirclePageIndicator_radius = 6;
			
			// aapt resource value: 7
			public const int CirclePageIndicator_snap = 7;
			
			// aapt resource value: 8
			public const int CirclePageIndicator_strokeColor = 8;
			
			// aapt resource value: 3
			public const int CirclePageIndicator_strokeWidth = 3;
			
			public static int[] ColorStateListItem = new int[] {
					16843173,
					16843551,
					2130771983};
			
			// aapt resource value: 2
			public const int ColorStateListItem_alpha = 2;
			
			// aapt resource value: 1
			public const int ColorStateListItem_android_alpha = 1;
			
			// aapt resource value: 0
			public const int ColorStateListItem_android_color = 0;
			
			public static int[] CoordinatorLayout = new int[] {
					2130771975,
					2130771976};
			
			// aapt resource value: 0
			public const int CoordinatorLayout_keylines = 0;
			
			// aapt resource value: 1
			public const int CoordinatorLayout_statusBarBackground = 1;
			
			public static int[] CoordinatorLayout_Layout = new int[] {
					16842931,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982};
			
			// aapt resource value: 0
			public const int CoordinatorLayout_Layout_android_layout_gravity = 0;
			
			// aapt resource value: 2
			public const int CoordinatorLayout_Layout_layout_anchor = 2;
			
			// aapt resource value: 4
			public const int CoordinatorLayout_Layout_layout_anchorGravity = 4;
			
			// aapt resource value: 1
			public const int CoordinatorLayout_Layout_layout_behavior = 1;
			
			// aapt resource value: 6
			public const int CoordinatorLayout_Layout_layout_dodgeInsetEdges = 6;
			
			// aapt resource value: 5
			public const int CoordinatorLayout_Layout_layout_insetEdge = 5;
			
			// aapt resource value: 3
			public const int CoordinatorLayout_Layout_layout_keyline = 3;
			
			public static int[] FontFamily = new int[] {
					2130771984,
					2130771985,
					2130771986,
					2130771987,
					2130771988,
					2130771989};
			
			// aapt resource value: 0
			public const int FontFamily_fontProviderAuthority = 0;
			
			// aapt resource value: 3
			public const int FontFamily_fontProviderCerts = 3;
			
			// aapt resource value: 4
			public const int FontFamily_fontProviderFetchStrategy = 4;
			
			// aapt resource value: 5
			public const int FontFamily_fontProviderFetchTimeout = 5;
			
			// aapt resource value: 1
			public const int FontFamily_fontProviderPackage = 1;
			
			// aapt resource value: 2
			public const int FontFamily_fontProviderQuery = 2;
			
			public static int[] FontFamilyFont = new int[] {
					16844082,
					16844083,
					16844095,
					16844143,
					16844144,
					2130771990,
					2130771991,
					2130771992,
					2130771993,
					2130771994};
			
			// aapt resource value: 0
			public const int FontFamilyFont_android_font = 0;
			
			// aapt resource value: 2
			public const int FontFamilyFont_android_fontStyle = 2;
			
			// aapt resource value: 4
			public const int FontFamilyFont_android_fontVariationSettings = 4;
			
			// aapt resource value: 1
			public const int FontFamilyFont_android_fontWeight = 1;
			
			// aapt resource value: 3
			public const int FontFamilyFont_android_ttcIndex = 3;
			
			// aapt resource value: 6
			public const int FontFamilyFont_font = 6;
			
			// aapt resource value: 5
			public const int FontFamilyFont_fontStyle = 5;
			
			// aapt resource value: 8
			public const int FontFamilyFont_fontVariationSettings = 8;
			
			// aapt resource value: 7
			public const int FontFamilyFont_fontWeight = 7;
			
			// aapt resource value: 9
			public const int FontFamilyFont_ttcIndex = 9;
			
			public static int[] GaugeView = new int[] {
					2130772026,
					2130772027,
					2130772028,
					2130772029,
					2130772030,
					2130772031,
					2130772032,
					2130772033,
					2130772034,
					2130772035,
					2130772036,
					2130772037,
					2130772038,
					2130772039,
					2130772040,
					2130772041,
					2130772042,
					2130772043,
					2130772044,
					2130772045,
					2130772046,
					2130772047,
					2130772048,
					2130772049,
					2130772050,
					2130772051,
					2130772052,
					2130772053,
					2130772054,
					2130772055};
			
			// aapt resource value: 19
			public const int GaugeView_divisions = 19;
			
			// aapt resource value: 12
			public const int GaugeView_innerRimBorderWidth = 12;
			
			// aapt resource value: 11
			public const int GaugeView_innerRimWidth = 11;
			
			// aapt resource value: 14
			public const int GaugeView_needleHeight = 14;
			
			// aapt resource value: 13
			public const int GaugeView_needleWidth = 13;
			
			// aapt resource value: 9
			public const int GaugeView_outerBorderWidth = 9;
			
			// aapt resource value: 10
			public const int GaugeView_outerRimWidth = 10;
			
			// aapt resource value: 8
			public const int GaugeView_outerShadowWidth = 8;
			
			// aapt resource value: 22
			public const int GaugeView_rangeColors = 22;
			
			// aapt resource value: 21
			public const int GaugeView_rangeValues = 21;
			
			// aapt resource value: 17
			public const int GaugeView_scaleEndValue = 17;
			
			// aapt resource value: 15
			public const int GaugeView_scalePosition = 15;
			
			// aapt resource value: 18
			public const int GaugeView_scaleStartAngle = 18;
			
			// aapt resource value: 16
			public const int GaugeView_scaleStartValue = 16;
			
			// aapt resource value: 3
			public const int GaugeView_showInnerRim = 3;
			
			// aapt resource value: 4
			public const int GaugeView_showNeedle = 4;
			
			// aapt resource value: 1
			public const int GaugeView_showOuterBorder = 1;
			
			// aapt resource value: 2
			public const int GaugeView_showOuterRim = 2;
			
			// aapt resource value: 0
			public const int GaugeView_showOuterShadow = 0;
			
			// aapt resource value: 6
			public const int GaugeView_showRanges = 6;
			
			// aapt resource value: 5
			public const int GaugeView_showScale = 5;
			
			// aapt resource value: 7
			public const int GaugeView_showText = 7;
			
			// aapt resource value: 20
			public const int GaugeView_subdivisions = 20;
			
			// aapt resource value: 29
			public const int GaugeView_textShadowColor = 29;
			
			// aapt resource value: 26
			public const int GaugeView_textUnit = 26;
			
			// aapt resource value: 27
			public const int GaugeView_textUnitColor = 27;
			
			// aapt resource value: 28
			public const int GaugeView_textUnitSize = 28;
			
			// aapt resource value: 23
			public const int GaugeView_textValue = 23;
			
			// aapt resource value: 24
			public const int GaugeView_textValueColor = 24;
			
			// aapt resource value: 25
			public const int GaugeView_textValueSize = 25;
			
			public static int[] GradientColor = new int[] {
					16843165,
					16843166,
					16843169,
					16843170,
					16843171,
					16843172,
					16843265,
					16843275,
					16844048,
					16844049,
					16844050,
					16844051};
			
			// aapt resource value: 7
			public const int GradientColor_android_centerColor = 7;
			
			// aapt resource value: 3
			public const int GradientColor_android_centerX = 3;
			
			// aapt resource value: 4
			public const int GradientColor_android_centerY = 4;
			
			// aapt resource value: 1
			public const int GradientColor_android_endColor = 1;
			
			// aapt resource value: 10
			public const int GradientColor_android_endX = 10;
			
			// aapt resource value: 11
			public const int GradientColor_android_endY = 11;
			
			// aapt resource value: 5
			public const int GradientColor_android_gradientRadius = 5;
			
			// aapt resource value: 0
			public const int GradientColor_android_startColor = 0;
			
			// aapt resource value: 8
			public const int GradientColor_android_startX = 8;
			
			// aapt resource value: 9
			public const int GradientColor_android_startY = 9;
			
			// aapt resource value: 6
			public const int GradientColor_android_tileMode = 6;
			
			// aapt resource value: 2
			public const int GradientColor_android_type = 2;
			
			public static int[] GradientColorItem = new int[] {
					16843173,
					16844052};
			
			// aapt resource value: 0
			public const int GradientColorItem_android_color = 0;
			
			// aapt resource value: 1
			public const int GradientColorItem_android_offset = 1;
			
			public static int[] LinePageIndicator = new int[] {
					16842964,
					2130772001,
					2130772002,
					2130772003,
					2130772004,
					2130772010,
					2130772011};
			
			// aapt resource value: 0
			public const int LinePageIndicator_android_background = 0;
			
			// aapt resource value: 1
			public const int LinePageIndicator_centered = 1;
			
			// aapt resource value: 6
			public const int LinePageIndicator_gapWidth = 6;
			
			// aapt resource value: 5
			public const int LinePageIndicator_lineWidth = 5;
			
			// aapt resource value: 2
			public const int LinePageIndicator_selectedColor = 2;
			
			// aapt resource value: 3
			public const int LinePageIndicator_strokeWidth = 3;
			
			// aapt resource value: 4
			public const int LinePageIndicator_unselectedColor = 4;
			
			public static int[] LoadingImageView = new int[] {
					2130771968,
					2130771969,
					2130771970};
			
			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			public static int[] SignInButton = new int[] {
					2130771971,
					2130771972,
					2130771973};
			
			// aapt resource value: 0
			public const int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public const int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public const int SignInButton_scopeUris = 2;
			
			public static int[] TitlePageIndicator = new int[] {
					16842901,
					16842904,
					16842964,
					2130772002,
					2130772012,
					2130772013,
					2130772014,
					2130772015,
					2130772016,
					2130772017,
					2130772018,
					2130772019,
					2130772020,
					2130772021,
					2130772022};
			
			// aapt resource value: 2
			public const int TitlePageIndicator_android_background = 2;
			
			// aapt resource value: 1
			public const int TitlePageIndicator_android_textColor = 1;
			
			// aapt resource value: 0
			public const int TitlePageIndicator_android_textSize = 0;
			
			// aapt resource value: 4
			public const int TitlePageIndicator_clipPadding = 4;
			
			// aapt resource value: 5
			public const int TitlePageIndicator_footerColor = 5;
			
			// aapt resource value: 8
			public const int TitlePageIndicator_footerIndicatorHeight = 8;
			
			// aapt resource value: 7
			public const int TitlePageIndicator_footerIndicatorStyle = 7;
			
			// aapt resource value: 9
			public const int TitlePageIndicator_footerIndicatorUnderlinePadding = 9;
			
			// aapt resource value: 6
			public const int TitlePageIndicator_footerLineHeight = 6;
			
			// aapt resource value: 10
			public const int TitlePageIndicator_footerPadding = 10;
			
			// aapt resource value: 11
			public const int TitlePageIndicator_linePosition = 11;
			
			// aapt resource value: 12
			public const int TitlePageIndicator_selectedBold = 12;
			
			// aapt resource value: 3
			public const int TitlePageIndicator_selectedColor = 3;
			
			// aapt resource value: 13
			public const int TitlePageIndicator_titlePadding = 13;
			
			// aapt resource value: 14
			public const int TitlePageIndicator_topPadding = 14;
			
			public static int[] UnderlinePageIndicator = new int[] {
					16842964,
					2130772002,
					2130772023,
					2130772024,
					2130772025};
			
			// aapt resource value: 0
			public const int UnderlinePageIndicator_android_background = 0;
			
			// aapt resource value: 3
			public const int UnderlinePageIndicator_fadeDelay = 3;
			
			// aapt resource value: 4
			public const int UnderlinePageIndicator_fadeLength = 4;
			
			// aapt resource value: 2
			public const int UnderlinePageIndicator_fades = 2;
			
			// aapt resource value: 1
			public const int UnderlinePageIndicator_selectedColor = 1;
			
			public static int[] ViewPagerIndicator = new int[] {
					2130771995,
					2130771996,
					2130771997,
					2130771998,
					2130771999,
					2130772000};
			
			// aapt resource value: 0
			public const int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;
			
			// aapt resource value: 1
			public const int ViewPagerIndicator_vpiIconPageIndicatorStyle = 1;
			
			// aapt resource value: 2
			public const int ViewPagerIndicator_vpiLinePageIndicatorStyle = 2;
			
			// aapt resource value: 4
			public const int ViewPagerIndicator_vpiTabPageIndicatorStyle = 4;
			
			// aapt resource value: 3
			public const int ViewPagerIndicator_vpiTitlePageIndicatorStyle = 3;
			
			// aapt resource value: 5
			public const int ViewPagerIndicator_vpiUnderlinePageIndicatorStyle = 5;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
