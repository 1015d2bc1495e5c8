#pragma warning disable 1591

namespace DhamaQuotes
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource
    {
        
        static Resource()
        {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public Resource()
        {
        }
        
        public static void UpdateIdValues()
        {
        }
        
        public class Attribute
        {
            
            // aapt resource value: 0x7f010006
            public const int adSize = 2130771974;
            
            // aapt resource value: 0x7f010007
            public const int adSizes = 2130771975;
            
            // aapt resource value: 0x7f010008
            public const int adUnitId = 2130771976;
            
            // aapt resource value: 0x7f010003
            public const int buttonSize = 2130771971;
            
            // aapt resource value: 0x7f010002
            public const int circleCrop = 2130771970;
            
            // aapt resource value: 0x7f010004
            public const int colorScheme = 2130771972;
            
            // aapt resource value: 0x7f010001
            public const int imageAspectRatio = 2130771969;
            
            // aapt resource value: 0x7f010000
            public const int imageAspectRatioAdjust = 2130771968;
            
            // aapt resource value: 0x7f010005
            public const int scopeUris = 2130771973;

            static Attribute()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Attribute()
            {
            }
        }
        
        public class Color
        {
            
            // aapt resource value: 0x7f050008
            public const int common_google_signin_btn_text_dark = 2131099656;
            
            // aapt resource value: 0x7f050000
            public const int common_google_signin_btn_text_dark_default = 2131099648;
            
            // aapt resource value: 0x7f050001
            public const int common_google_signin_btn_text_dark_disabled = 2131099649;
            
            // aapt resource value: 0x7f050002
            public const int common_google_signin_btn_text_dark_focused = 2131099650;
            
            // aapt resource value: 0x7f050003
            public const int common_google_signin_btn_text_dark_pressed = 2131099651;
            
            // aapt resource value: 0x7f050009
            public const int common_google_signin_btn_text_light = 2131099657;
            
            // aapt resource value: 0x7f050004
            public const int common_google_signin_btn_text_light_default = 2131099652;
            
            // aapt resource value: 0x7f050005
            public const int common_google_signin_btn_text_light_disabled = 2131099653;
            
            // aapt resource value: 0x7f050006
            public const int common_google_signin_btn_text_light_focused = 2131099654;
            
            // aapt resource value: 0x7f050007
            public const int common_google_signin_btn_text_light_pressed = 2131099655;
            
            static Color()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Color()
            {
            }
        }
        
        public class Drawable
        {
            
            // aapt resource value: 0x7f020000
            public const int BG1 = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int BG2 = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int BG3 = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int BG4 = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int BG5 = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int common_full_open_on_phone = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int common_google_signin_btn_icon_dark = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int common_google_signin_btn_icon_dark_disabled = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int common_google_signin_btn_icon_dark_focused = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int common_google_signin_btn_icon_dark_normal = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public const int common_google_signin_btn_icon_dark_pressed = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public const int common_google_signin_btn_icon_light = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public const int common_google_signin_btn_icon_light_disabled = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public const int common_google_signin_btn_icon_light_focused = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public const int common_google_signin_btn_icon_light_normal = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public const int common_google_signin_btn_icon_light_pressed = 2130837519;
            
            // aapt resource value: 0x7f020010
            public const int common_google_signin_btn_text_dark = 2130837520;
            
            // aapt resource value: 0x7f020011
            public const int common_google_signin_btn_text_dark_disabled = 2130837521;
            
            // aapt resource value: 0x7f020012
            public const int common_google_signin_btn_text_dark_focused = 2130837522;
            
            // aapt resource value: 0x7f020013
            public const int common_google_signin_btn_text_dark_normal = 2130837523;
            
            // aapt resource value: 0x7f020014
            public const int common_google_signin_btn_text_dark_pressed = 2130837524;
            
            // aapt resource value: 0x7f020015
            public const int common_google_signin_btn_text_light = 2130837525;
            
            // aapt resource value: 0x7f020016
            public const int common_google_signin_btn_text_light_disabled = 2130837526;
            
            // aapt resource value: 0x7f020017
            public const int common_google_signin_btn_text_light_focused = 2130837527;
            
            // aapt resource value: 0x7f020018
            public const int common_google_signin_btn_text_light_normal = 2130837528;
            
            // aapt resource value: 0x7f020019
            public const int common_google_signin_btn_text_light_pressed = 2130837529;
            
            // aapt resource value: 0x7f02001a
            public const int Info = 2130837530;
            
            // aapt resource value: 0x7f02001b
            public const int InfoBig = 2130837531;
            
            // aapt resource value: 0x7f02001c
            public const int MainBG = 2130837532;
            
            // aapt resource value: 0x7f02001d
            public const int SplashPhone = 2130837533;
            
            // aapt resource value: 0x7f02001e
            public const int SplashTablet = 2130837534;
            
            static Drawable()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Drawable()
            {
            }
        }
        
        public class Id
        {
            
            // aapt resource value: 0x7f0a000e
            public const int adView = 2131296270;
            
            // aapt resource value: 0x7f0a0000
            public const int adjust_height = 2131296256;
            
            // aapt resource value: 0x7f0a0001
            public const int adjust_width = 2131296257;
            
            // aapt resource value: 0x7f0a0006
            public const int auto = 2131296262;
            
            // aapt resource value: 0x7f0a000d
            public const int btnBack = 2131296269;
            
            // aapt resource value: 0x7f0a0015
            public const int btnInfo = 2131296277;
            
            // aapt resource value: 0x7f0a0012
            public const int btnNext = 2131296274;
            
            // aapt resource value: 0x7f0a0014
            public const int button1 = 2131296276;
            
            // aapt resource value: 0x7f0a0007
            public const int dark = 2131296263;
            
            // aapt resource value: 0x7f0a0003
            public const int icon_only = 2131296259;
            
            // aapt resource value: 0x7f0a000c
            public const int layout2 = 2131296268;
            
            // aapt resource value: 0x7f0a0008
            public const int light = 2131296264;
            
            // aapt resource value: 0x7f0a0010
            public const int linearLayout1 = 2131296272;
            
            // aapt resource value: 0x7f0a000f
            public const int mainLayout = 2131296271;
            
            // aapt resource value: 0x7f0a0002
            public const int none = 2131296258;

            // aapt resource value: 0x7f0a000a
            public const int scrollView1 = 2131296266;
            
            // aapt resource value: 0x7f0a0004
            public const int standard = 2131296260;
            
            // aapt resource value: 0x7f0a000b
            public const int textView1 = 2131296267;

            // aapt resource value: 0x7f0a0013
            public const int txtInfo = 2131296275;

            // aapt resource value: 0x7f0a0011
            public const int txtName = 2131296273;
            
            // aapt resource value: 0x7f0a0009
            public const int txtTitle = 2131296265;
            
            // aapt resource value: 0x7f0a0005
            public const int wide = 2131296261;
            
            static Id()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Id()
            {
            }
        }
        
        public class Integer
        {
            
            // aapt resource value: 0x7f090000
            public const int google_play_services_version = 2131230720;
            
            static Integer()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Integer()
            {
            }
        }
        
        public class Layout
        {
            
            // aapt resource value: 0x7f030000
            public const int About = 2130968576;

            // aapt resource value: 0x7f030001
            public const int About_Tablet = 2130968577;

            // aapt resource value: 0x7f030002
            public const int LauncherLayout = 2130968578;

            // aapt resource value: 0x7f030003
            public const int Layout2 = 2130968579;

            // aapt resource value: 0x7f030004
            public const int Layout2_Tablet = 2130968580;

            // aapt resource value: 0x7f030005
            public const int Layout3 = 2130968581;
            
            // aapt resource value: 0x7f030006
            public const int Layout3_Tablet = 2130968582;

            // aapt resource value: 0x7f030007
            public const int Main = 2130968583;

            // aapt resource value: 0x7f030008
            public const int Main_Tablet = 2130968584;
            
            static Layout()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Layout()
            {
            }
        }
        
        public class Mipmap
        {
            
            // aapt resource value: 0x7f040000
            public const int Icon = 2130903040;
            
            static Mipmap()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Mipmap()
            {
            }
        }
        
        public class String
        {
            
            // aapt resource value: 0x7f060000
            public const int accept = 2131034112;
            
            // aapt resource value: 0x7f06001c
            public const int app_name = 2131034140;
            
            // aapt resource value: 0x7f06000a
            public const int common_google_play_services_enable_button = 2131034122;
            
            // aapt resource value: 0x7f06000b
            public const int common_google_play_services_enable_text = 2131034123;
            
            // aapt resource value: 0x7f06000c
            public const int common_google_play_services_enable_title = 2131034124;
            
            // aapt resource value: 0x7f06000d
            public const int common_google_play_services_install_button = 2131034125;
            
            // aapt resource value: 0x7f06000e
            public const int common_google_play_services_install_text = 2131034126;
            
            // aapt resource value: 0x7f06000f
            public const int common_google_play_services_install_title = 2131034127;
            
            // aapt resource value: 0x7f060010
            public const int common_google_play_services_notification_ticker = 2131034128;
            
            // aapt resource value: 0x7f06001a
            public const int common_google_play_services_unknown_issue = 2131034138;
            
            // aapt resource value: 0x7f060011
            public const int common_google_play_services_unsupported_text = 2131034129;
            
            // aapt resource value: 0x7f060012
            public const int common_google_play_services_update_button = 2131034130;
            
            // aapt resource value: 0x7f060013
            public const int common_google_play_services_update_text = 2131034131;
            
            // aapt resource value: 0x7f060014
            public const int common_google_play_services_update_title = 2131034132;
            
            // aapt resource value: 0x7f060015
            public const int common_google_play_services_updating_text = 2131034133;
            
            // aapt resource value: 0x7f060016
            public const int common_google_play_services_wear_update_text = 2131034134;
            
            // aapt resource value: 0x7f060017
            public const int common_open_on_phone = 2131034135;
            
            // aapt resource value: 0x7f060018
            public const int common_signin_button_text = 2131034136;
            
            // aapt resource value: 0x7f060019
            public const int common_signin_button_text_long = 2131034137;
            
            // aapt resource value: 0x7f060001
            public const int create_calendar_message = 2131034113;
            
            // aapt resource value: 0x7f060002
            public const int create_calendar_title = 2131034114;
            
            // aapt resource value: 0x7f060003
            public const int debug_menu_ad_information = 2131034115;
            
            // aapt resource value: 0x7f060004
            public const int debug_menu_creative_preview = 2131034116;
            
            // aapt resource value: 0x7f060005
            public const int debug_menu_title = 2131034117;
            
            // aapt resource value: 0x7f060006
            public const int debug_menu_troubleshooting = 2131034118;
            
            // aapt resource value: 0x7f060007
            public const int decline = 2131034119;
            
            // aapt resource value: 0x7f06001b
            public const int hello = 2131034139;
            
            // aapt resource value: 0x7f060008
            public const int store_picture_message = 2131034120;
            
            // aapt resource value: 0x7f060009
            public const int store_picture_title = 2131034121;
            
            static String()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private String()
            {
            }
        }
        
        public class Style
        {
            
            // aapt resource value: 0x7f070000
            public const int Theme_IAPTheme = 2131165184;
            
            static Style()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Style()
            {
            }
        }
        
        public class Styleable
        {
            
            public static int[] AdsAttrs = new int[] {
                    2130771974,
                    2130771975,
                    2130771976};
            
            public const int AdsAttrs_adSize = 0;
            
            public const int AdsAttrs_adSizes = 1;
            
            public const int AdsAttrs_adUnitId = 2;
            
            public static int[] LoadingImageView = new int[] {
                    2130771968,
                    2130771969,
                    2130771970};
            
            public const int LoadingImageView_circleCrop = 2;
            
            public const int LoadingImageView_imageAspectRatio = 1;
            
            public const int LoadingImageView_imageAspectRatioAdjust = 0;
            
            public static int[] SignInButton = new int[] {
                    2130771971,
                    2130771972,
                    2130771973};
            
            public const int SignInButton_buttonSize = 0;
            
            public const int SignInButton_colorScheme = 1;
            
            public const int SignInButton_scopeUris = 2;
            
            static Styleable()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Styleable()
            {
            }
        }
    }
}
#pragma warning restore 1591
