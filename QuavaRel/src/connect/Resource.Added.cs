// Resource ids that Resource.Designer.cs lacks; aapt numbering 0x7fTTNNNN continued per type.
namespace connect
{
    public partial class Resource
    {
        public partial class Animation
        {
            /// <summary>
            /// Each value follows the 0x7fTTNNNN scheme from the header: 0x7f0f0003 splits into
            /// package 0x7f, type 0x0f and entry 0x0003, so the six animations take entries 0
            /// through 5 of type 0x0f.
            /// </summary>
            public const int down_from_top = 0x7f0f0000;
            public const int enter = 0x7f0f0001;
            public const int exit = 0x7f0f0002;
            public const int slide_left_to_right_out_notranslate = 0x7f0f0003;
            public const int slide_right_to_left_in_notranslate = 0x7f0f0004;
            /// <summary>
            /// up_from_bottom is the last of the six at entry 0x0005; in every block the names run
            /// in order compared in lower case, and the entries count up by one with them.
            /// </summary>
            public const int up_from_bottom = 0x7f0f0005;
        }

        public partial class Color
        {
            /// <summary>
            /// Colors use type 0x08 and start at entry 0x32; the ten names take 0x32 through 0x3b.
            /// </summary>
            public const int action_bar = 0x7f080032;
            public const int appBackgroundColor = 0x7f080033;
            /// <summary>
            /// ASection sorts between appBackgroundColor and BBackground because letter case is
            /// ignored in the order.
            /// </summary>
            public const int ASection = 0x7f080034;
            public const int BBackground = 0x7f080035;
            public const int BIndicatosHeaderNavigationStripe = 0x7f080036;
            public const int connect24 = 0x7f080037;
            public const int main_layout_background = 0x7f080038;
            public const int paginatorInactiveImage = 0x7f080039;
            public const int tabPageIndicatorColor = 0x7f08003a;
            /// <summary>
            /// tyroagreen closes the color block at 0x7f08003b; keeping the scheme, a further color
            /// would continue at 0x7f08003c.
            /// </summary>
            public const int tyroagreen = 0x7f08003b;
        }

        public partial class Drawable
        {
            /// <summary>
            /// Drawables use type 0x02 from entry 0x75; twenty names run to 0x88, since 0x88 - 0x75
            /// = 0x13 = 19 steps after the first.
            /// </summary>
            public const int about_icon = 0x7f020075;
            public const int alarm_icon = 0x7f020076;
            public const int app_icon = 0x7f020077;
            public const int back_dark = 0x7f020078;
            public const int border_white_clicked = 0x7f020079;
            public const int colorDot = 0x7f02007a;
            public const int down_dark = 0x7f02007b;
            public const int drawer_shadow = 0x7f02007c;
            /// <summary>
            /// ic_action_navigation_menu sorts after drawer_shadow and before list_silver_gradient,
            /// taking 0x7f02007d.
            /// </summary>
            public const int ic_action_navigation_menu = 0x7f02007d;
            public const int list_silver_gradient = 0x7f02007e;
            /// <summary>
            /// MenuAbout follows list_silver_gradient as 0x7f02007f: capital letters sort with
            /// their lower-case forms, not before them.
            /// </summary>
            public const int MenuAbout = 0x7f02007f;
            public const int MenuLogout = 0x7f020080;
            public const int MenuParkView = 0x7f020081;
            public const int MenuSettings = 0x7f020082;
            public const int pfeil_checked = 0x7f020083;
            public const int settings_icon = 0x7f020084;
            public const int triangle = 0x7f020085;
            public const int ui_yuvarlak_kirmizi = 0x7f020086;
            public const int ui_yuvarlak_yesil = 0x7f020087;
            public const int wind_white = 0x7f020088;
        }

        public partial class Id
        {
            /// <summary>
            /// View ids use type 0x0b from entry 0xc7; 84 names run to 0x11a, because 0x11a - 0xc7
            /// = 0x53 = 83 steps after the first.
            /// </summary>
            public const int aboutScreenHomepage = 0x7f0b00c7;
            public const int aboutScreenText = 0x7f0b00c8;
            public const int aboutScreenVersionInfo = 0x7f0b00c9;
            public const int alarmAcknowledgedImage = 0x7f0b00ca;
            public const int alarmImage = 0x7f0b00cb;
            public const int alarmImage2 = 0x7f0b00cc;
            public const int alarmImage3 = 0x7f0b00cd;
            public const int arrowDown = 0x7f0b00ce;
            public const int btnReset = 0x7f0b00cf;
            public const int btnStart = 0x7f0b00d0;
            public const int btnStop = 0x7f0b00d1;
            public const int content_frame = 0x7f0b00d2;
            public const int drawerLayout = 0x7f0b00d3;
            public const int drawerList = 0x7f0b00d4;
            public const int drawerPane = 0x7f0b00d5;
            public const int fragment_container = 0x7f0b00d6;
            public const int horizontalviewpager = 0x7f0b00d7;
            public const int imgPlantImage = 0x7f0b00d8;
            public const int itemSeparator = 0x7f0b00d9;
            public const int labelReset = 0x7f0b00da;
            public const int labelStart = 0x7f0b00db;
            public const int labelStop = 0x7f0b00dc;
            /// <summary>
            /// layout sits between labelStop and lbItemSeparatorCount, and the three neighbours
            /// differ by one: 0x7f0b00dc, 0x7f0b00dd, 0x7f0b00de.
            /// </summary>
            public const int layout = 0x7f0b00dd;
            public const int lbItemSeparatorCount = 0x7f0b00de;
            public const int linearLayout = 0x7f0b00df;
            public const int linearLayoutAlarmWrapper = 0x7f0b00e0;
            /// <summary>
            /// LinearLayoutSiteFindingWrapper comes after linearLayoutAlarmWrapper: with case
            /// ignored, "a" sorts before "s".
            /// </summary>
            public const int LinearLayoutSiteFindingWrapper = 0x7f0b00e1;
            public const int loginButton = 0x7f0b00e2;
            public const int manual = 0x7f0b00e3;
            public const int pagerUnitFragment = 0x7f0b00e4;
            public const int parksView_Indicator = 0x7f0b00e5;
            public const int parksView_Pager = 0x7f0b00e6;
            public const int powerProgressBar = 0x7f0b00e7;
            /// <summary>
            /// progress_bar2 comes before progressBar1 because, with names compared in lower case,
            /// the underscore (0x5f) sorts below b (0x62).
            /// </summary>
            public const int progress_bar2 = 0x7f0b00e8;
            public const int progress_bar3 = 0x7f0b00e9;
            public const int progressBar1 = 0x7f0b00ea;
            /// <summary>
            /// progressBar1 to progressBar3 take three consecutive entries, 0xea through 0xec.
            /// </summary>
            public const int progressBar2 = 0x7f0b00eb;
            public const int progressBar3 = 0x7f0b00ec;
            public const int RootLayout = 0x7f0b00ed;
            public const int scrollStartSiteFragment = 0x7f0b00ee;
            public const int singlePark_alarmsButton = 0x7f0b00ef;
            public const int singlePark_button = 0x7f0b00f0;
            public const int singlePark_pager = 0x7f0b00f1;
            public const int singlePark_pagerWrapper = 0x7f0b00f2;
            public const int singlePark_powerProgressBar = 0x7f0b00f3;
            public const int singlePark_progress = 0x7f0b00f4;
            public const int singlePark_statusCodeData = 0x7f0b00f5;
            public const int singlePark_userProductionTitle = 0x7f0b00f6;
            public const int singlePark_userStatus = 0x7f0b00f7;
            public const int singlePark_userWind = 0x7f0b00f8;
            public const int singlePark_windProgressBar = 0x7f0b00f9;
            public const int sitesAlarmsToggleButton = 0x7f0b00fa;
            public const int siteStatusImage = 0x7f0b00fb;
            public const int statisticBox = 0x7f0b00fc;
            public const int textChargeTitle = 0x7f0b00fd;
            public const int textPowerTitle = 0x7f0b00fe;
            public const int textProductionTitle = 0x7f0b00ff;
            public const int textSite = 0x7f0b0100;
            public const int textTotalProduction = 0x7f0b0101;
            public const int textTotalProductionTitle = 0x7f0b0102;
            /// <summary>
            /// The textView ids sort as text, so textView13, 15, 23 and 29 come before textView7
            /// and textView9, together spanning 0x7f0b0103 to 0x7f0b0108.
            /// </summary>
            public const int textView13 = 0x7f0b0103;
            public const int textView15 = 0x7f0b0104;
            public const int textView23 = 0x7f0b0105;
            public const int textView29 = 0x7f0b0106;
            public const int textView7 = 0x7f0b0107;
            public const int textView9 = 0x7f0b0108;
            public const int textViewStatus = 0x7f0b0109;
            public const int treeRoot = 0x7f0b010a;
            public const int txtAlarmCode = 0x7f0b010b;
            /// <summary>
            /// txtAlarmText, 0x7f0b010c, is the text view id AlarmFragment passes to its
            /// AlarmAdapter.
            /// </summary>
            public const int txtAlarmText = 0x7f0b010c;
            public const int txtAlarmTime = 0x7f0b010d;
            public const int txtCode = 0x7f0b010e;
            public const int txtCode2 = 0x7f0b010f;
            public const int txtCode3 = 0x7f0b0110;
            public const int txtLabel = 0x7f0b0111;
            public const int txtNoData = 0x7f0b0112;
            public const int txtSiteName = 0x7f0b0113;
            public const int txtText = 0x7f0b0114;
            public const int txtText2 = 0x7f0b0115;
            public const int txtText3 = 0x7f0b0116;
            public const int txtTime = 0x7f0b0117;
            public const int txtTime2 = 0x7f0b0118;
            public const int txtTime3 = 0x7f0b0119;
            public const int windProgressBar = 0x7f0b011a;
        }

        public partial class Layout
        {
            /// <summary>
            /// Layouts use type 0x03 from entry 0x29 to 0x3c, twenty names in all.
            /// </summary>
            public const int AboutScreen = 0x7f030029;
            public const int AggregatedStatisticsRow = 0x7f03002a;
            public const int AlarmActivity = 0x7f03002b;
            public const int AlarmFragment = 0x7f03002c;
            /// <summary>
            /// AlarmItem, 0x7f03002d, is the row layout AlarmFragment gives its adapter for each
            /// list entry.
            /// </summary>
            public const int AlarmItem = 0x7f03002d;
            public const int AlarmItemHeader = 0x7f03002e;
            public const int AvailabilityFragment = 0x7f03002f;
            public const int detail_item_five_days_production = 0x7f030030;
            public const int error_layout = 0x7f030031;
            public const int Footer = 0x7f030032;
            public const int fragment_general_park_info = 0x7f030033;
            public const int fragment_parks_view = 0x7f030034;
            public const int fragment_singlePark = 0x7f030035;
            public const int fragment_turbine_remote_control = 0x7f030036;
            public const int SettingScreenActivity = 0x7f030037;
            public const int SingleUnitFragment = 0x7f030038;
            public const int SiteStatistics = 0x7f030039;
            public const int StartSitesView = 0x7f03003a;
            public const int TreeElement = 0x7f03003b;
            public const int UnitFragmentViewPager = 0x7f03003c;
        }

        public partial class Menu
        {
            /// <summary>
            /// The only menu, main_menu, is type 0x0e at entry 0x0001 rather than 0x0000.
            /// </summary>
            public const int main_menu = 0x7f0e0001;
        }

        public partial class String
        {
            /// <summary>
            /// Strings use type 0x07 from entry 0x98 to 0xdc, 69 names; Resources.GetString turns
            /// these ids into text.
            /// </summary>
            public const int aboutBarTitle = 0x7f070098;
            public const int aboutScreenHomePage = 0x7f070099;
            public const int aboutScreenHomePageAddress = 0x7f07009a;
            public const int aboutScreenVersionInfo = 0x7f07009b;
            public const int Action_bar_title_your_park = 0x7f07009c;
            public const int Action_bar_title_your_sites = 0x7f07009d;
            public const int alarmActivityActionBarTitle = 0x7f07009e;
            public const int app_name = 0x7f07009f;
            /// <summary>
            /// APPLICATION_TITLE follows app_name: comparing "app_" with "appl", the underscore
            /// sorts before the letter l.
            /// </summary>
            public const int APPLICATION_TITLE = 0x7f0700a0;
            public const int CommandReset = 0x7f0700a1;
            public const int CommandStart = 0x7f0700a2;
            public const int CommandStop = 0x7f0700a3;
            public const int connecting_to_server = 0x7f0700a4;
            public const int connectingToServerTitle = 0x7f0700a5;
            public const int DataNotAvailable = 0x7f0700a6;
            /// <summary>
            /// DefaultLoggerMessage and LoggerTitle (0x7f0700bd) are the two strings LoginActivity
            /// passes to the crash log dialog.
            /// </summary>
            public const int DefaultLoggerMessage = 0x7f0700a7;
            public const int DialogCancel = 0x7f0700a8;
            public const int DialogNo = 0x7f0700a9;
            public const int DialogOK = 0x7f0700aa;
            public const int DialogPositiveButton = 0x7f0700ab;
            /// <summary>
            /// DialogTitleError titles the alert LoginActivity shows when a login the user started
            /// fails.
            /// </summary>
            public const int DialogTitleError = 0x7f0700ac;
            public const int DialogTitleReset = 0x7f0700ad;
            public const int DialogTitleStart = 0x7f0700ae;
            public const int DialogTitleStop = 0x7f0700af;
            public const int DialogYes = 0x7f0700b0;
            public const int error_message = 0x7f0700b1;
            /// <summary>
            /// ErrorConnectionNotAvaible is the message AcknowledgeFragment shows when
            /// acknowledging throws ConnectionNotAvaible.
            /// </summary>
            public const int ErrorConnectionNotAvaible = 0x7f0700b2;
            public const int ErrorDataNotAvaible = 0x7f0700b3;
            public const int errorMessage_AlarmCannotBeAcknowledged = 0x7f0700b4;
            public const int errorMessage_LoginCommunicationError = 0x7f0700b5;
            public const int errorMessage_LoginConnectionError = 0x7f0700b6;
            public const int errorMessage_UnknownException = 0x7f0700b7;
            public const int errorMessage_UserOrPasswordNotSpecified = 0x7f0700b8;
            public const int errorMessage_WebserviceAddressNotSpecified = 0x7f0700b9;
            public const int ErrorTitle = 0x7f0700ba;
            public const int Global_Connection_Status_Offline = 0x7f0700bb;
            public const int LastFiveDays = 0x7f0700bc;
            public const int LoggerTitle = 0x7f0700bd;
            public const int loginCancelled = 0x7f0700be;
            public const int MailClientNotFoundError = 0x7f0700bf;
            public const int Manual = 0x7f0700c0;
            public const int message_csLocaleID = 0x7f0700c1;
            public const int MomentPower = 0x7f0700c2;
            /// <summary>
            /// NoAlarmsFound is the text AlarmFragment shows for a loaded but empty alarm list.
            /// </summary>
            public const int NoAlarmsFound = 0x7f0700c3;
            public const int noDataMessage = 0x7f0700c4;
            public const int NoValue = 0x7f0700c5;
            public const int park = 0x7f0700c6;
            public const int pass_changed = 0x7f0700c7;
            public const int pass_changed_message = 0x7f0700c8;
            public const int pleaseWaitTextMessage = 0x7f0700c9;
            public const int Power_production_gauge_1_name = 0x7f0700ca;
            public const int Power_production_gauge_2_name = 0x7f0700cb;
            public const int Power_production_group = 0x7f0700cc;
            public const int pressBack = 0x7f0700cd;
            public const int Production = 0x7f0700ce;
            public const int progressDialogConnecting = 0x7f0700cf;
            public const int progressDialogConnectingMessage = 0x7f0700d0;
            /// <summary>
            /// progressDialogConnectingTitle is the title of the dialog LoginActivity shows while
            /// logging in.
            /// </summary>
            public const int progressDialogConnectingTitle = 0x7f0700d1;
            public const int questReset = 0x7f0700d2;
            public const int questStart = 0x7f0700d3;
            public const int questStop = 0x7f0700d4;
            public const int reconnection_trial = 0x7f0700d5;
            public const int RememberPassword = 0x7f0700d6;
            public const int SelectEmailProvider = 0x7f0700d7;
            public const int settingsBartTitle = 0x7f0700d8;
            public const int SiteFindingSubTitle = 0x7f0700d9;
            public const int text_production = 0x7f0700da;
            public const int thank_text = 0x7f0700db;
            /// <summary>
            /// YearlyTotal closes the strings at 0x7f0700dc, since 0x98 + 0x44 = 0xdc.
            /// </summary>
            public const int YearlyTotal = 0x7f0700dc;
        }

        public partial class Style
        {
            /// <summary>
            /// The two styles take type 0x09 entries 0x19 and 0x1a.
            /// </summary>
            public const int CustomPageIndicator = 0x7f090019;
            public const int PagerTheme = 0x7f09001a;
        }
    }
}
