#pragma warning disable 1591
// The Android build generates this class from the app's Resources folder (aapt ids); this head's
// layouts Tabbar and Toolbar are the ones its code names.

namespace ControllerApp.Droid
{
    /// <summary>
    ///  Resource Linker.  Transforms file names of app resources into global identifiers.
    /// </summary>
    public partial class Resource
    {
        /// <summary>  Layout</summary>
        public partial class Layout
        {
            // aapt resource value: 0x7f0c0000
            public const int Tabbar = 2131492864;

            // aapt resource value: 0x7f0c0001
            public const int Toolbar = 2131492865;

            static Layout()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Layout()
            {
            }
        }
    }
}
