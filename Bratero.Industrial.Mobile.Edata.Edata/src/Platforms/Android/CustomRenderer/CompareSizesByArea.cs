/*
 * Orders Android Size objects by pixel area for Java comparator APIs, returning -1, 0 or 1 from
 * the sign of the area difference.
 */
using Java.Util;
using Android.Util;


namespace Bratero.Industrial.Mobile.Edata.Edata.Platforms.Android.CustomRenderer
{
    public class CompareSizesByArea : Java.Lang.Object, IComparator
    {

        public int Compare(Java.Lang.Object o1, Java.Lang.Object o2)
        {
            Size lhs = (Size)o1;
            Size rhs = (Size)o2;
            // We cast here to ensure the multiplications won't overflow
            return Java.Lang.Long.Signum((long)lhs.Width * lhs.Height - (long)rhs.Width * rhs.Height);
        }
    }
}
