// Stand-in for the generated Resource class of the view-pager indicator library; connect/Resource.Designer.cs assigns these ids.
namespace connect.Library
{
    public class Resource
    {
        static Resource() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

        public class Attribute
        {
            static Attribute() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

            public static int alpha;
            public static int centered;
            public static int clipPadding;
            public static int coordinatorLayoutStyle;
            public static int fadeDelay;
            public static int fadeLength;
            public static int fades;
            public static int fillColor;
            public static int font;
            public static int fontProviderAuthority;
            public static int fontProviderCerts;
            public static int fontProviderFetchStrategy;
            public static int fontProviderFetchTimeout;
            public static int fontProviderPackage;
            public static int fontProviderQuery;
            public static int fontStyle;
            public static int fontVariationSettings;
            public static int fontWeight;
            public static int footerColor;
            public static int footerIndicatorHeight;
            public static int footerIndicatorStyle;
            public static int footerIndicatorUnderlinePadding;
            public static int footerLineHeight;
            public static int footerPadding;
            public static int gapWidth;
            public static int keylines;
            public static int layout_anchor;
            public static int layout_anchorGravity;
            public static int layout_behavior;
            public static int layout_dodgeInsetEdges;
            public static int layout_insetEdge;
            public static int layout_keyline;
            public static int linePosition;
            public static int lineWidth;
            public static int pageColor;
            public static int radius;
            public static int selectedBold;
            public static int selectedColor;
            public static int snap;
            public static int statusBarBackground;
            public static int strokeColor;
            public static int strokeWidth;
            public static int titlePadding;
            public static int topPadding;
            public static int ttcIndex;
            public static int unselectedColor;
            public static int vpiCirclePageIndicatorStyle;
            public static int vpiIconPageIndicatorStyle;
            public static int vpiLinePageIndicatorStyle;
            public static int vpiTabPageIndicatorStyle;
            public static int vpiTitlePageIndicatorStyle;
            public static int vpiUnderlinePageIndicatorStyle;
        }

        public class Boolean
        {
            static Boolean() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

            public static int default_circle_indicator_centered;
            public static int default_circle_indicator_snap;
            public static int default_line_indicator_centered;
            public static int default_title_indicator_selected_bold;
            public static int default_underline_indicator_fades;
        }

        public class Color
        {
            static Color() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

            public static int default_circle_indicator_fill_color;
            public static int default_circle_indicator_page_color;
            public static int default_circle_indicator_stroke_color;
            public static int default_line_indicator_selected_color;
            public static int default_line_indicator_unselected_color;
            public static int default_title_indicator_footer_color;
            public static int default_title_indicator_selected_color;
            public static int default_title_indicator_text_color;
            public static int default_underline_indicator_selected_color;
            public static int notification_action_color_filter;
            public static int notification_icon_bg_color;
            public static int notification_material_background_media_default_color;
            public static int primary_text_default_material_dark;
            public static int ripple_material_light;
            public static int secondary_text_default_material_dark;
            public static int secondary_text_default_material_light;
            public static int vpi__background_holo_dark;
            public static int vpi__background_holo_light;
            public static int vpi__bright_foreground_disabled_holo_dark;
            public static int vpi__bright_foreground_disabled_holo_light;
            public static int vpi__bright_foreground_holo_dark;
            public static int vpi__bright_foreground_holo_light;
            public static int vpi__bright_foreground_inverse_holo_dark;
            public static int vpi__bright_foreground_inverse_holo_light;
            public static int vpi__dark_theme;
            public static int vpi__light_theme;
        }

        public class Dimension
        {
            static Dimension() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

            public static int compat_button_inset_horizontal_material;
            public static int compat_button_inset_vertical_material;
            public static int compat_button_padding_horizontal_material;
            public static int compat_button_padding_vertical_material;
            public static int compat_control_corner_material;
            public static int compat_notification_large_icon_max_height;
            public static int compat_notification_large_icon_max_width;
            public static int default_circle_indicator_radius;
            public static int default_circle_indicator_stroke_width;
            public static int default_line_indicator_gap_width;
            public static int default_line_indicator_line_width;
            public static int default_line_indicator_stroke_width;
            public static int default_title_indicator_clip_padding;
            public static int default_title_indicator_footer_indicator_height;
            public static int default_title_indicator_footer_indicator_underline_padding;
            public static int default_title_indicator_footer_line_height;
            public static int default_title_indicator_footer_padding;
            public static int default_title_indicator_text_size;
            public static int default_title_indicator_title_padding;
            public static int default_title_indicator_top_padding;
            public static int notification_action_icon_size;
            public static int notification_action_text_size;
            public static int notification_big_circle_margin;
            public static int notification_content_margin_start;
            public static int notification_large_icon_height;
            public static int notification_large_icon_width;
            public static int notification_main_column_padding_top;
            public static int notification_media_narrow_margin;
            public static int notification_right_icon_size;
            public static int notification_right_side_padding_top;
            public static int notification_small_icon_background_padding;
            public static int notification_small_icon_size_as_large;
            public static int notification_subtext_size;
            public static int notification_top_pad;
            public static int notification_top_pad_large_text;
            public static int subtitle_corner_radius;
            public static int subtitle_outline_width;
            public static int subtitle_shadow_offset;
            public static int subtitle_shadow_radius;
        }

        public class Drawable
        {
            static Drawable() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

            public static int notification_action_background;
            public static int notification_bg;
            public static int notification_bg_low;
            public static int notification_bg_low_normal;
            public static int notification_bg_low_pressed;
            public static int notification_bg_normal;
            public static int notification_bg_normal_pressed;
            public static int notification_icon_background;
            public static int notification_template_icon_bg;
            public static int notification_template_icon_low_bg;
            public static int notification_tile_bg;
            public static int notify_panel_notification_icon_bg;
            public static int vpi__tab_indicator;
            public static int vpi__tab_selected_focused_holo;
            public static int vpi__tab_selected_holo;
            public static int vpi__tab_selected_pressed_holo;
            public static int vpi__tab_unselected_focused_holo;
            public static int vpi__tab_unselected_holo;
            public static int vpi__tab_unselected_pressed_holo;
        }

        public class Id
        {
            static Id() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

            public static int action0;
            public static int action_container;
            public static int action_divider;
            public static int action_image;
            public static int action_text;
            public static int actions;
            public static int all;
            public static int async;
            public static int blocking;
            public static int bottom;
            public static int cancel_action;
            public static int center;
            public static int center_horizontal;
            public static int center_vertical;
            public static int chronometer;
            public static int clip_horizontal;
            public static int clip_vertical;
            public static int end;
            public static int end_padder;
            public static int fill;
            public static int fill_horizontal;
            public static int fill_vertical;
            public static int forever;
            public static int icon;
            public static int icon_group;
            public static int info;
            public static int italic;
            public static int left;
            public static int line1;
            public static int line3;
            public static int media_actions;
            public static int none;
            public static int normal;
            public static int notification_background;
            public static int notification_main_column;
            public static int notification_main_column_container;
            public static int right;
            public static int right_icon;
            public static int right_side;
            public static int start;
            public static int status_bar_latest_event_content;
            public static int tag_transition_group;
            public static int tag_unhandled_key_event_manager;
            public static int tag_unhandled_key_listeners;
            public static int text;
            public static int text2;
            public static int time;
            public static int title;
            public static int top;
            public static int triangle;
            public static int underline;
        }

        public class Integer
        {
            static Integer() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

            public static int cancel_button_image_alpha;
            public static int default_circle_indicator_orientation;
            public static int default_title_indicator_footer_indicator_style;
            public static int default_title_indicator_line_position;
            public static int default_underline_indicator_fade_delay;
            public static int default_underline_indicator_fade_length;
            public static int status_bar_notification_info_maxnum;
        }

        public class Layout
        {
            static Layout() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

            public static int notification_action;
            public static int notification_action_tombstone;
            public static int notification_media_action;
            public static int notification_media_cancel_action;
            public static int notification_template_big_media;
            public static int notification_template_big_media_custom;
            public static int notification_template_big_media_narrow;
            public static int notification_template_big_media_narrow_custom;
            public static int notification_template_custom_big;
            public static int notification_template_icon_group;
            public static int notification_template_lines_media;
            public static int notification_template_media;
            public static int notification_template_media_custom;
            public static int notification_template_part_chronometer;
            public static int notification_template_part_time;
        }

        public class String
        {
            static String() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

            public static int status_bar_notification_info_overflow;
        }

        public class Style
        {
            static Style() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

            public static int TextAppearance_Compat_Notification;
            public static int TextAppearance_Compat_Notification_Info;
            public static int TextAppearance_Compat_Notification_Info_Media;
            public static int TextAppearance_Compat_Notification_Line2;
            public static int TextAppearance_Compat_Notification_Line2_Media;
            public static int TextAppearance_Compat_Notification_Media;
            public static int TextAppearance_Compat_Notification_Time;
            public static int TextAppearance_Compat_Notification_Time_Media;
            public static int TextAppearance_Compat_Notification_Title;
            public static int TextAppearance_Compat_Notification_Title_Media;
            public static int TextAppearance_TabPageIndicator;
            public static int Theme_PageIndicatorDefaults;
            public static int Widget;
            public static int Widget_Compat_NotificationActionContainer;
            public static int Widget_Compat_NotificationActionText;
            public static int Widget_IconPageIndicator;
            public static int Widget_Support_CoordinatorLayout;
            public static int Widget_TabPageIndicator;
        }

        public class Styleable
        {
            static Styleable() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

            public static int[] CirclePageIndicator;
            public static int CirclePageIndicator_android_background;
            public static int CirclePageIndicator_android_orientation;
            public static int CirclePageIndicator_centered;
            public static int CirclePageIndicator_fillColor;
            public static int CirclePageIndicator_pageColor;
            public static int CirclePageIndicator_radius;
            public static int CirclePageIndicator_snap;
            public static int CirclePageIndicator_strokeColor;
            public static int CirclePageIndicator_strokeWidth;
            public static int[] ColorStateListItem;
            public static int ColorStateListItem_alpha;
            public static int ColorStateListItem_android_alpha;
            public static int ColorStateListItem_android_color;
            public static int[] CoordinatorLayout;
            public static int CoordinatorLayout_keylines;
            public static int CoordinatorLayout_statusBarBackground;
            public static int[] CoordinatorLayout_Layout;
            public static int CoordinatorLayout_Layout_android_layout_gravity;
            public static int CoordinatorLayout_Layout_layout_anchor;
            public static int CoordinatorLayout_Layout_layout_anchorGravity;
            public static int CoordinatorLayout_Layout_layout_behavior;
            public static int CoordinatorLayout_Layout_layout_dodgeInsetEdges;
            public static int CoordinatorLayout_Layout_layout_insetEdge;
            public static int CoordinatorLayout_Layout_layout_keyline;
            public static int[] FontFamily;
            public static int FontFamily_fontProviderAuthority;
            public static int FontFamily_fontProviderCerts;
            public static int FontFamily_fontProviderFetchStrategy;
            public static int FontFamily_fontProviderFetchTimeout;
            public static int FontFamily_fontProviderPackage;
            public static int FontFamily_fontProviderQuery;
            public static int[] FontFamilyFont;
            public static int FontFamilyFont_android_font;
            public static int FontFamilyFont_android_fontStyle;
            public static int FontFamilyFont_android_fontVariationSettings;
            public static int FontFamilyFont_android_fontWeight;
            public static int FontFamilyFont_android_ttcIndex;
            public static int FontFamilyFont_font;
            public static int FontFamilyFont_fontStyle;
            public static int FontFamilyFont_fontVariationSettings;
            public static int FontFamilyFont_fontWeight;
            public static int FontFamilyFont_ttcIndex;
            public static int[] GradientColor;
            public static int GradientColor_android_centerColor;
            public static int GradientColor_android_centerX;
            public static int GradientColor_android_centerY;
            public static int GradientColor_android_endColor;
            public static int GradientColor_android_endX;
            public static int GradientColor_android_endY;
            public static int GradientColor_android_gradientRadius;
            public static int GradientColor_android_startColor;
            public static int GradientColor_android_startX;
            public static int GradientColor_android_startY;
            public static int GradientColor_android_tileMode;
            public static int GradientColor_android_type;
            public static int[] GradientColorItem;
            public static int GradientColorItem_android_color;
            public static int GradientColorItem_android_offset;
            public static int[] LinePageIndicator;
            public static int LinePageIndicator_android_background;
            public static int LinePageIndicator_centered;
            public static int LinePageIndicator_gapWidth;
            public static int LinePageIndicator_lineWidth;
            public static int LinePageIndicator_selectedColor;
            public static int LinePageIndicator_strokeWidth;
            public static int LinePageIndicator_unselectedColor;
            public static int[] TitlePageIndicator;
            public static int TitlePageIndicator_android_background;
            public static int TitlePageIndicator_android_textColor;
            public static int TitlePageIndicator_android_textSize;
            public static int TitlePageIndicator_clipPadding;
            public static int TitlePageIndicator_footerColor;
            public static int TitlePageIndicator_footerIndicatorHeight;
            public static int TitlePageIndicator_footerIndicatorStyle;
            public static int TitlePageIndicator_footerIndicatorUnderlinePadding;
            public static int TitlePageIndicator_footerLineHeight;
            public static int TitlePageIndicator_footerPadding;
            public static int TitlePageIndicator_linePosition;
            public static int TitlePageIndicator_selectedBold;
            public static int TitlePageIndicator_selectedColor;
            public static int TitlePageIndicator_titlePadding;
            public static int TitlePageIndicator_topPadding;
            public static int[] UnderlinePageIndicator;
            public static int UnderlinePageIndicator_android_background;
            public static int UnderlinePageIndicator_fadeDelay;
            public static int UnderlinePageIndicator_fadeLength;
            public static int UnderlinePageIndicator_fades;
            public static int UnderlinePageIndicator_selectedColor;
            public static int[] ViewPagerIndicator;
            public static int ViewPagerIndicator_vpiCirclePageIndicatorStyle;
            public static int ViewPagerIndicator_vpiIconPageIndicatorStyle;
            public static int ViewPagerIndicator_vpiLinePageIndicatorStyle;
            public static int ViewPagerIndicator_vpiTabPageIndicatorStyle;
            public static int ViewPagerIndicator_vpiTitlePageIndicatorStyle;
            public static int ViewPagerIndicator_vpiUnderlinePageIndicatorStyle;
        }
    }
}
