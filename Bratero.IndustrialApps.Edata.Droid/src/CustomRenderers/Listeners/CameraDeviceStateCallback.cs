/*
 * Tracks the renderer's camera device across Android's device callbacks. On open, it stores the
 * device and starts the preview session. On disconnect or error, it releases the renderer's
 * open/close lock, closes the device and clears the stored reference. Errors also finish the
 * hosting activity.
 */
using System;
using Android.Hardware.Camera2;
using Android.Runtime;
using static Android.Hardware.Camera2.CameraDevice;

namespace Bratero.IndustrialApps.Edata.Droid.CustomRenderers.Listeners
{
    public class CameraDeviceStateCallback : StateCallback
    {
        public RBICameraPageRenderer Parent { get; private set; }

        public CameraDeviceStateCallback(RBICameraPageRenderer parent)
        {
            Parent = parent;
        }
        public override void OnDisconnected(CameraDevice camera)
        {
            try
            {
                // Releases the renderer's open/close semaphore so code waiting on it can continue.
                Parent.mCameraOpenCloseLock.Release();
                // Close on the callback argument, which is valid even when the device is not yet
                // stored.
                camera.Close();
                // Clearing this makes a preview session that configures afterwards stop in
                // CameraCaptureSessionStateCallback.OnConfigured.
                Parent.CurrentCameraDevice = null;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Exceptions in the disconnect and error paths are swallowed, so cleanup can stop part-way
        /// without any report.
        /// </summary>
        public override void OnError(CameraDevice camera, [GeneratedEnum] CameraError error)
        {
            try
            {
                if (Parent == null)
                {
                    return;
                }
                // Same release, close and clear order as OnDisconnected.
                Parent.mCameraOpenCloseLock.Release();
                // Close on the callback argument, which is valid even when the device is not yet
                // stored.
                camera.Close();
                Parent.CurrentCameraDevice = null;
                // The hosting activity is finished only on error, not on a disconnect.
                var activity = Parent.Activity;
                if (activity != null)
                {
                    activity.Finish();
                }
            }
            catch (Exception ex)
            {
            }
        }

        public override void OnOpened(CameraDevice camera)
        {
            // Stored before the preview session is created, because the session's OnConfigured
            // callback checks this field.
            Parent.CurrentCameraDevice = camera;
            Parent.CreateCameraPreviewSession();
            // The state becomes Opened only after preview setup has been started.
            Parent.CameraDeviceState = CameraDeviceState.Opened;
        }

        public override void OnClosed(CameraDevice camera)
        {
            // Only the state changes here. CurrentCameraDevice is cleared only in OnDisconnected
            // and OnError.
            Parent.CameraDeviceState = CameraDeviceState.Closed;
        }
    }
}
