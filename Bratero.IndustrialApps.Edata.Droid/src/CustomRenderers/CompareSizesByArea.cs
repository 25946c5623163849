/*
 * Orders Android Size objects by pixel area (width times height) as a Java IComparator.
 */
using Android.Hardware.Camera2;
using Android.Util;
using Java.Lang;
using Java.Util;

namespace Bratero.IndustrialApps.Edata.Droid.CustomRenderers
{
    /// <summary>
    /// https://developer.android.com/reference/android/hardware/camera2/CameraCharacteristics#SCALER_STREAM_CONFIGURATION_MAP
    /// </summary>
    public class CompareSizesByArea : Object, IComparator
    {
        // We cast here to ensure the multiplications won't overflow
        public int Compare(Object o1, Object o2)
        {
            Size lhs = (Size)o1;
            Size rhs = (Size)o2;
            // Example: 1920x1080 gives 2073600 and 1280x720 gives 921600, so Signum returns 1; the
            // result is always -1, 0 or 1.
            return Long.Signum((long)lhs.Width * lhs.Height - (long)rhs.Width * rhs.Height);
        }
    }
}
