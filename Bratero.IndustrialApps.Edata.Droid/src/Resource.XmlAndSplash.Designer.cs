#pragma warning disable 1591

namespace Bratero.IndustrialApps.Edata.Droid {
    
    
    /// <summary>
    ///  Resource Linker.  Transforms file names of app resources into global identifiers.
    /// </summary>
    public partial class Resource {
        /// <summary>  Styleable</summary>
        public partial class Styleable {
            private Styleable() {
            }
        }
        
        /// <summary>  Xml</summary>
        public class Xml {
            // aapt resource value: 0x7f100000
            public const int authenticator = 2131755008;
            
            // aapt resource value: 0x7f100001
            public const int chart_palettes_dark_selected = 2131755009;
            
            // aapt resource value: 0x7f100002
            public const int chart_palettes_default_dark = 2131755010;
            
            // aapt resource value: 0x7f100003
            public const int chart_palettes_default_light = 2131755011;
            
            // aapt resource value: 0x7f100004
            public const int chart_palettes_light_selected = 2131755012;
            
            // aapt resource value: 0x7f100005
            public const int image_share_filepaths = 2131755013;
            
            // aapt resource value: 0x7f100006
            public const int standalone_badge = 2131755014;
            
            // aapt resource value: 0x7f100007
            public const int standalone_badge_gravity_bottom_end = 2131755015;
            
            // aapt resource value: 0x7f100008
            public const int standalone_badge_gravity_bottom_start = 2131755016;
            
            // aapt resource value: 0x7f100009
            public const int standalone_badge_gravity_top_start = 2131755017;
            
            // aapt resource value: 0x7f10000a
            public const int standalone_badge_offset = 2131755018;
            
            // aapt resource value: 0x7f10000b
            public const int syncadapter = 2131755019;
            
            // aapt resource value: 0x7f10000c
            public const int xamarin_essentials_fileprovider_file_paths = 2131755020;
            
            static Xml() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Xml() {
            }
        }
    }

    public class SplashActivity {
        [global::Android.App.Activity(Theme="@style/Theme.Splash", MainLauncher=true, NoHistory=true)]
        [global::Android.App.IntentFilter(new string[] {"android.intent.action.VIEW"}, Categories=new string[] {"android.intent.action.VIEW", "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE"}, DataScheme="nalcoedata")]
        public class SplashScreenActivity : global::Android.App.Activity
        {
            protected override void OnCreate(global::Android.OS.Bundle bundle)
            {
                base.OnCreate(bundle);

                StartActivity(typeof(MainActivity));
                Finish();
            }
        }
    }
}
#pragma warning restore 1591
