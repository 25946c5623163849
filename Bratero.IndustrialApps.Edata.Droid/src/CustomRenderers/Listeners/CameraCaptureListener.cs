/*
 * Runs a repeating 6-second timer during automatic capture. It starts when the session reports
 * frame 1, and each tick tells the owning renderer to apply its custom metering area to the
 * preview request. StopAutoFocusTimer stops and closes the timer.
 */
using System;
using Android.Hardware.Camera2;
using Xamarin.Forms;

using Timer = System.Timers.Timer;

namespace Bratero.IndustrialApps.Edata.Droid.CustomRenderers.Listeners
{
    public class CameraCaptureListener : CameraCaptureSession.CaptureCallback
    {
        /// <summary>
        /// Must not be null; the constructor throws ArgumentNullException otherwise.
        /// </summary>
        readonly RBICameraPageRenderer owner;

        private Timer mTimer;

        /// <summary>
        /// Kept so StopAutoFocusTimer can detach the same delegate it attached.
        /// </summary>
        private event System.Timers.ElapsedEventHandler mAFElapsedEventHandler;
       
        public CameraCaptureListener (RBICameraPageRenderer owner)
        {
           
            if (owner == null) {
                throw new ArgumentNullException ("owner");
            }
            this.owner = owner;
           
        }

        public override void OnCaptureStarted (CameraCaptureSession session, CaptureRequest request, long timestamp, long frameNumber)
        {
            // Manual captures never start the timer.
            if (owner.mIsFromManualCapture == false)
            {
                // Only the frame numbered 1 starts the timer, so later frames in the session do
                // not add more timers.
                if (frameNumber == 01)
                {
                    StartAutoFocusTimer();
                }
            }
        }

        public void StartAutoFocusTimer()
        {
            // Each call creates a fresh timer and replaces the reference held in mTimer.
            mTimer = new Timer();
            mAFElapsedEventHandler = new System.Timers.ElapsedEventHandler(OnTimedEvent);
            // 6000 ms. System.Timers.Timer repeats by default, so the metering area is applied
            // again every 6 seconds until the timer is stopped.
            mTimer.Interval = 6000;
            mTimer.Elapsed += mAFElapsedEventHandler;
            mTimer.Enabled = true;
        }

        /// <summary>
        /// Called on a thread-pool thread, not the UI thread.
        /// </summary>
        private void OnTimedEvent(Object sender, System.Timers.ElapsedEventArgs e)
        {
                
         owner.SetCameraCustomMeteringArea(owner.PreviewRequestBuilder);
        }

        /// <summary>
        /// Does nothing if no timer was started. Close releases the timer, so a new start must
        /// create another one.
        /// </summary>
        public void StopAutoFocusTimer()
        {
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer.Elapsed -= mAFElapsedEventHandler;
                mTimer.Close();
            }
        }
    }
}
