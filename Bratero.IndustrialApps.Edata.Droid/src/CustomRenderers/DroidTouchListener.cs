using Android.Views;

namespace Bratero.IndustrialApps.Edata.Droid.CustomRenderers
{
    public class DroidTouchListener : Java.Lang.Object, Android.Views.View.IOnTouchListener
    {
        public bool OnTouch(View v, MotionEvent e)
        {
            // Get the parent object and disallow the parent to intercept touch events for this control
            v.Parent?.RequestDisallowInterceptTouchEvent(true);

            // Interception is handed back to the parent once the finger lifts.
            if ((e.Action & MotionEventActions.Up) != 0 && (e.ActionMasked & MotionEventActions.Up) != 0)
            {
                v.Parent?.RequestDisallowInterceptTouchEvent(false);
            }
            // Returning false leaves the event to the view's own handling, so scrolling and
            // editing still work.
            return false;
        }
    }
}
