/*
 * After each still capture completes, it logs the capture result for manual captures and resumes
 * the renderer's preview with its preview request.
 */
using Android.Hardware.Camera2;

namespace Bratero.IndustrialApps.Edata.Droid.CustomRenderers.Listeners
{
    public class CameraCaptureStillPictureSessionCallback : CameraCaptureSession.CaptureCallback
    {
        public RBICameraPageRenderer Parent { get; private set; }

        public CameraCaptureStillPictureSessionCallback(RBICameraPageRenderer parent)
        {
            Parent = parent;
        }
        public override void OnCaptureCompleted(CameraCaptureSession session, CaptureRequest request, TotalCaptureResult result)
        {
            // Logging needs both a manual-capture detector and its manual flag. Without them, only
            // the preview is resumed.
            if (Parent.mAndroidObjectDetectorManualCapture != null && Parent.mAndroidObjectDetectorManualCapture.mIsFromManualCapture == true)
            {
                Parent.LogCustomValues(result);
            }
            // Runs for every completed capture, manual or not.
            Parent.UpdatePreview(Parent.PreviewRequestBuilder);
        }
    }
}
