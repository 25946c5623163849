/*
 * Forwards a configured capture session to the renderer's OnConfiguredAction, unless the
 * renderer's camera device has already been cleared. The file also declares CameraDeviceState, the
 * values CameraDeviceStateCallback assigns to the renderer.
 */
using System;
using Android.Hardware.Camera2;
using Android.Runtime;

namespace Bratero.IndustrialApps.Edata.Droid.CustomRenderers.Listeners
{
    public class CameraCaptureSessionStateCallback : CameraCaptureSession.StateCallback
    {
        /// <summary>
        /// Must be set before configuration finishes, because OnConfigured invokes it without a
        /// null check.
        /// </summary>
        public Action<CameraCaptureSession> OnConfiguredAction;
        public RBICameraPageRenderer Parent { get; private set; }

        public CameraCaptureSessionStateCallback(RBICameraPageRenderer parent)
        {
            Parent = parent;
        }
        public override void OnConfigured(CameraCaptureSession session)
        {
            // CameraDeviceStateCallback clears CurrentCameraDevice on disconnect or error, so a
            // late session is dropped here.
            if (Parent.CurrentCameraDevice == null)
                //camera already closed
                return;
            OnConfiguredAction(session);

        }

        /// <summary>
        /// A failed configuration is ignored, and nothing is reported to the renderer.
        /// </summary>
        public override void OnConfigureFailed(CameraCaptureSession session)
        {

        }
    }

    /// <summary>
    /// CameraDeviceStateCallback sets Opened and Closed on the renderer. Disconnected and Error are
    /// not assigned anywhere in this code.
    /// </summary>
    public enum CameraDeviceState
    {
        Closed = 0,
        Disconnected = 1,
        Error = 2,
        Opened = 3
    }
}
