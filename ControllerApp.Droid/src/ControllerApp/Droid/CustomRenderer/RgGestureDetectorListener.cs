/*
 * Gesture listener that raises Clicked on each single tap-up and returns false, so the tap is not
 * reported as consumed.
 */
using System;
using Android.Views;

namespace ControllerApp.Droid.CustomRenderer
{
    class RgGestureDetectorListener : GestureDetector.SimpleOnGestureListener
    {
        public event EventHandler<MotionEvent> Clicked;

        public override bool OnSingleTapUp(MotionEvent e)
        {
            Clicked?.Invoke(this, e);
            return false;
        }
    }
}
