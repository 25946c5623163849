using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Hardware.Camera2;
using Android.Hardware.Camera2.Params;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Bratero.IndustrialApps.Edata.Converters;
using Bratero.IndustrialApps.Edata.Dependencies;
using Bratero.IndustrialApps.Edata.Droid.AutoSync;
using Bratero.IndustrialApps.Edata.Droid.CustomRenderers;
using Bratero.IndustrialApps.Edata.Droid.CustomRenderers.Listeners;
using Bratero.IndustrialApps.Edata.ViewModel.PageViewModels;
using Java.Util.Concurrent;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Size = Android.Util.Size;
using View = Android.Views.View;
using Semaphore = Java.Util.Concurrent.Semaphore;

[assembly: ExportRenderer(typeof(Bratero.IndustrialApps.Edata.Views.RBICameraPage), typeof(Bratero.IndustrialApps.Edata.Droid.CustomRenderers.RBICameraPageRenderer))]

namespace Bratero.IndustrialApps.Edata.Droid.CustomRenderers
{
    public partial class RBICameraPageRenderer : PageRenderer, View.IOnTouchListener
    {
        /// <summary>
        /// This is the renderer's Context cast to an Activity, so it is null when that context is
        /// not an Activity; ConfigureTransform returns without changing anything in that case.
        /// </summary>
        public Activity Activity => Context as Activity;
        internal TextureView TextureView { get; set; }
        internal CameraCaptureSession CaptureSession { get; set; }
        internal CameraDevice CurrentCameraDevice { get; set; }
        internal CameraDeviceState CameraDeviceState { get; set; }
        /// <summary>
        /// Camera open, session and capture calls in this class pass this handler, so their
        /// callbacks run on the CameraBackground thread. StartBackgroundThread creates it and
        /// StopBackgroundThread sets it back to null.
        /// </summary>
        internal Handler BackgroundHandler { get; set; }

        View view;
        /// <summary>
        /// CreateCameraPreviewSession sizes the SurfaceTexture buffer with this value, and
        /// ConfigureTransform swaps its width and height into the buffer rectangle.
        /// </summary>
        Size mPreviewSize;
        SurfaceTexture texture;
        Surface surface;
        /// <summary>
        /// Outputs for the next session: the TextureView surface plus the preview ImageReader in
        /// CreateCameraPreviewSession, or only the manual-capture ImageReader after Capture.
        /// </summary>
        List<Surface> surfaces;
        /// <summary>
        /// ARGB pixels of the last strip test-area image in row-major order, filled by GetPoints.
        /// </summary>
        int[] points;
        private Bitmap mFullCameraView;
        private Bitmap stripImage;
        private Bitmap stripTestAreaImage;
        private Grid coloredBorderGrid;
        private double coloredBorderStackLayoutHeight;
        private double coloredBorderStackLayoutDensityHeight;
        private double coloredBorderStackLayoutDensityY;
        /// <summary>
        /// CreateCameraPreviewSession sets this. It gates the custom settings in Capture and is
        /// passed on to edge scanning in ProcessFrame.
        /// </summary>
        private bool mIsCameraCustomizationSupported;
        private CameraCharacteristics mcharacteristics;
        private InfoSupportedHardwareLevel mCameraSupportedHWlevel;
        /// <summary>
        /// Written as SensorSensitivity; IsCameraCustomParametersApplied accepts any value from 99
        /// to 101.
        /// </summary>
        private int CAMERA_CUSTOM_ISO = 100;
        /// <summary>
        /// Colour temperature passed to TemperatureToRGBConverter to build the fixed
        /// colour-correction gains.
        /// </summary>
        private int CAMERA_CUSTOM_WHITE_BALANCE = 5500;
        private string mCameraId;
        /// <summary>
        /// Camera2 metering weights run from 0 to 1000, so the tap region gets a middle weight.
        /// </summary>
        private const int METERING_RECTANGLE_WEIGHT = 500;
        /// <summary>
        /// 33,333,332 ns is about 1/30 s per frame. SetCameraCustomISOAndExposureTime clamps it
        /// between the device's minimum and maximum frame duration.
        /// </summary>
        private const long CAMERA_CUSTOM_FRAME_DURATION = 33333332;
        /// <summary>
        /// Exposure value in t = N² / 2^EV, where N is the first listed aperture. The Limited value
        /// of 11 is one step lower, which doubles the exposure time.
        /// </summary>
        private const double CAMERA_CUSTOM_EXPOSURE_VALUE = 12;
        private const double CAMERA_CUSTOM_EXPOSURE_VALUE_LIMITED = 11;
       
        /// <summary>
        /// ProcessFrame fills these: 1 is the raw frame, 2 the view-finder crop, 3 the strip and 4
        /// the strip test area. An empty 3 or 4 sends the user to the failure result.
        /// </summary>
        private string mImage1 = string.Empty;
        private string mImage2 = string.Empty;
        private string mImage3 = string.Empty;
        private string mImage4 = string.Empty;
        /// <summary>
        /// On-screen bounds of the view finder. GetViewFinderImage scales the Y pair to crop the
        /// frame, and SetCameraCustomMeteringArea uses all four bounds for the autofocus region.
        /// </summary>
        private double mTappableMinYPosition;
        private double mTappableMaxYPosition;
        private double mTappableMinXPosition;
        private double mTappableMaxXPosition;
        /// <summary>
        /// Extra pixels added to the crop height in GetViewFinderImage.
        /// </summary>
        private double adjustedHeightForCrop;
        /// <summary>
        /// Exposure time in ns written by the last SetCameraCustomISOAndExposureTime call;
        /// IsCameraCustomParametersApplied compares the built request against it exactly.
        /// </summary>
        private double mCalculatedExposureTime;
        /// <summary>
        /// Becomes true once a custom exposure has been written, which makes
        /// IsCameraCustomParametersApplied also check the exposure time.
        /// </summary>
        private bool isExposureTimeInNanoSecsEnabled;
        private int stripTestAreaHeight;
        private int stripTestAreaWidth;
        private bool mFlashSupported = false;
        private IFileSystem mFileSystem = new FileSystem();
        /// <summary>
        /// Single permit. OpenCamera takes it before opening the device, the preview session's
        /// configured callback (or a failed open) gives it back, and CloseCamera waits on it so a
        /// close cannot run in the middle of an open.
        /// </summary>
        public Semaphore mCameraOpenCloseLock = new Semaphore(1);
        public bool ImageProcessing;
        HandlerThread handlerThread;
        Handler handler;
        HandlerThread mBackgroundThread;
        TextureViewSurfaceTextureListener mSurfaceTextureListener;
        CameraDeviceStateCallback mStateCallback;
        CameraCaptureSessionStateCallback mCameraCaptureSessionStateCB;        
        RBICameraPageViewModel currentBindingContext;
        /// <summary>
        /// The preview reader is the second output of the preview session. The manual reader is the
        /// only output of the still-capture session that Capture builds.
        /// </summary>
        public ImageReader mImageReaderPreviewImage, mImageReaderManualCapture;
        internal CameraCaptureListener mCameraCaptureListener;
        /// <summary>
        /// Once Capture has created captureBuilder, TurnOnOrOffFlash and SetRepeatingRequest use it
        /// in place of PreviewRequestBuilder.
        /// </summary>
        internal CaptureRequest.Builder PreviewRequestBuilder, captureBuilder;
        internal CameraCaptureStillPictureSessionCallback mCameraCaptureStillPictureSession;
        /// <summary>
        /// Capture sets this as the manual reader's image listener and starts it when the still
        /// session is configured; ProcessFrame stops it.
        /// </summary>
        internal AndroidStripDetector mAndroidObjectDetectorManualCapture;
        internal bool mIsFromManualCapture = false;

        public RBICameraPageRenderer(Context context) : base(context)
        {

        }
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            // Both the inflated view and the TextureView get the renderer's full bounds as exact
            // measure specs. For bounds 0,0,1080,1920, both are laid out at 1080 by 1920 from the
            // origin before ViewMeasurements runs.
            int msw = MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly);
            int msh = MeasureSpec.MakeMeasureSpec(b - t, MeasureSpecMode.Exactly);
            view.Measure(msw, msh);
            view.Layout(0, 0, r - l, b - t);
            TextureView.Measure(msw, msh);
            TextureView.Layout(0, 0, r - l, b - t);
            ViewMeasurements();
        }

        protected override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // OnSurfaceTextureAvailable puts the larger dimension first anyway, so both branches
            // end with layout params whose width is the longer side of the current TextureView.
            if (newConfig.Orientation == Android.Content.Res.Orientation.Landscape)
            {
                OnSurfaceTextureAvailable(TextureView.Height, TextureView.Width);
            }
            else
            {
                OnSurfaceTextureAvailable(TextureView.Width, TextureView.Height);
            }
        }

        protected override void OnDetachedFromWindow()
        {
            ((ContentPage)Element).Disappearing -= onDisappearing;
            ((ContentPage)Element).Appearing -= onAppearing;
            // Unhooking the page events stops onAppearing from reopening the camera later. The
            // background thread is stopped before CloseCamera runs, so BackgroundHandler is
            // already null at that point.
            StopBackgroundThread();
            CloseCamera();
        }

        internal void OpenCamera(int width, int height)
        {
            bool lockTaken = false;
            try
            {
                // Without camera permission the method returns before taking the lock, so there is
                // nothing to release.
                if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.Camera) != (int)Permission.Granted)
                {
                    return;
                }
                // SetUpCameraOutputs runs before ConfigureTransform, which returns early while
                // mPreviewSize is still null.
                SetUpCameraOutputs(width, height);
                ConfigureTransform(width, height);
                var manager = (CameraManager)Activity.GetSystemService(Context.CameraService);
                // Waits up to 2.5 s for the single permit. A timeout throws into the catch below
                // with lockTaken still false, so no permit is released that was not taken here.
                if (!mCameraOpenCloseLock.TryAcquire(2500, TimeUnit.Milliseconds))
                {
                    throw new Java.Lang.RuntimeException("Time out waiting to lock camera opening.");
                }
                lockTaken = true;

                // Opening is asynchronous: mStateCallback receives the device on the
                // BackgroundHandler thread, and the permit stays held after this method returns.
                manager.OpenCamera(mCameraId, mStateCallback, BackgroundHandler);
            }
            catch (Exception ex)
            {
                // Only a permit taken by this call is given back. Errors are logged and not
                // rethrown.
                if (lockTaken)
                {
                    mCameraOpenCloseLock.Release();
                }
                Log("Exception while opening camera. Exception StackTrace: " + ex.StackTrace);
            }
        }

        internal void CreateCameraPreviewSession()
        {
            try
            {
                if (TextureView != null && TextureView.SurfaceTexture != null)
                {
                    // We configure the size of default buffer to be the size of camera preview we want
                    texture = TextureView.SurfaceTexture;
                    // The SurfaceTexture buffer is given the preview size, so the camera produces
                    // frames at that size for the TextureView.
                    texture.SetDefaultBufferSize(mPreviewSize.Width, mPreviewSize.Height);
                    // This is the output Surface we need to start the preview
                    surface = new Surface(texture);
                    // We set up a CaptureRequest.Builder with the output Surface
                    PreviewRequestBuilder = CurrentCameraDevice.CreateCaptureRequest(CameraTemplate.Preview);
                    PreviewRequestBuilder.AddTarget(surface);

                    var manager = (CameraManager)Activity.GetSystemService(Context.CameraService);
                    // Characteristics are re-read for the opened device and kept in
                    // mcharacteristics, which the exposure, capture and logging methods read
                    // later.
                    mcharacteristics = manager.GetCameraCharacteristics(CurrentCameraDevice.Id);
                    mCameraSupportedHWlevel = (InfoSupportedHardwareLevel)(int)mcharacteristics.Get(CameraCharacteristics.InfoSupportedHardwareLevel);
                    // Shows the camera id and hardware level on the page only when the app-wide
                    // flag is set.
                    if (App.ShowHideCameraHardwareLevelSupport)
                    {
                        string message = "Camera ID: " + mCameraId.ToString() + ". HWLevel: " + mCameraSupportedHWlevel.ToString();
                        currentBindingContext.SupportedCameraHardwarelevel = message;
                    }
                    var caps = (int[])mcharacteristics.Get(CameraCharacteristics.RequestAvailableCapabilities);
                    bool manualSensorCap = false;
                    if (caps != null)
                    {
                        // Looks for the ManualPostProcessing capability; only whether it is found
                        // (index 0 or more) matters.
                        var isManualSensorFound = Array.IndexOf(caps, (int)Android.Hardware.Camera2.RequestAvailableCapabilities.ManualPostProcessing);
                        if (isManualSensorFound >= 0)
                        {
                            manualSensorCap = true;
                        }
                    }

                    // Publishes the hardware level app-wide as text.
                    App.CameraSupportedHWlevel = mCameraSupportedHWlevel.ToString();

                    // Custom settings apply on Full-level hardware, or when that capability is
                    // present and Build.Manufacturer does not start with the prefix checked here.
                    // In that case torch, ISO, exposure and frame duration go on the preview
                    // request, and white balance is skipped on Limited hardware.
                    if (mCameraSupportedHWlevel == InfoSupportedHardwareLevel.Full || (manualSensorCap &&
                    !Build.Manufacturer.StartsWith("LGE")))
                    {
                        // Turn on flash
                        TurnOnOrOffFlash(true);
                        mIsCameraCustomizationSupported = true;
                        SetCameraCustomISOAndExposureTime(PreviewRequestBuilder);
                        if(mCameraSupportedHWlevel != InfoSupportedHardwareLevel.Limited)
                        {
                            SetCameraCustomWhiteBalance(PreviewRequestBuilder);
                        }
                    }
                    else
                    {
                        mIsCameraCustomizationSupported = false;
                    }
                    // The session gets two outputs, the TextureView surface and the preview
                    // ImageReader. Its configured action stores the session, starts the repeating
                    // preview and only then returns the permit taken by OpenCamera.
                    if (mImageReaderPreviewImage != null && mImageReaderPreviewImage.Surface != null)
                    {
                        surfaces = new List<Surface>
                        {
                                // Surface provides the buffers for preview
                                surface,
                                // Also need to add mImageReaderPreviewImage.Surface here
                                mImageReaderPreviewImage.Surface
                        };
                        mCameraCaptureListener = new CameraCaptureListener(this);
                        mCameraCaptureStillPictureSession = new CameraCaptureStillPictureSessionCallback(this);
                        mCameraCaptureSessionStateCB = new CameraCaptureSessionStateCallback(this);
                        mCameraCaptureSessionStateCB.OnConfiguredAction = (session) =>
                        {
                            CaptureSession = session;
                            UpdatePreview(PreviewRequestBuilder);
                            mCameraOpenCloseLock.Release();
                        };
                        CurrentCameraDevice?.CreateCaptureSession(surfaces,
                            mCameraCaptureSessionStateCB, BackgroundHandler);
                    }
                    else
                    {
                        // Each branch that does not create a session returns the permit itself;
                        // otherwise CloseCamera, which acquires without a timeout, would wait
                        // forever.
                        Log("Error while creating the preview session as mImageReaderPreviewImage or mImageReaderPreviewImage.Surface is NULL");
                        mCameraOpenCloseLock.Release();
                    }
                }
                else
                {
                    // With no SurfaceTexture yet, the permit is returned and the page shows the
                    // camera error and navigates back.
                    mCameraOpenCloseLock.Release();
                    currentBindingContext.ShowCameraExceptionAlertAndNavigateBack();
                }

            }
            catch (Exception e)
            {
                // Any failure marks the device state Closed, returns the permit and leaves the
                // page with the error alert.
                CameraDeviceState = CameraDeviceState.Closed;
                mCameraOpenCloseLock.Release();
                currentBindingContext.ShowCameraExceptionAlertAndNavigateBack();
            }
        }


        internal void UpdatePreview(CaptureRequest.Builder builder)
        {
            try
            {
                // The builder argument only guards the call; SetRepeatingRequest picks
                // captureBuilder when it exists and PreviewRequestBuilder otherwise. Exceptions
                // the helper does not catch are logged here.
                if (builder != null)
                {
                    SetRepeatingRequest(CaptureSession, builder, mCameraCaptureListener, BackgroundHandler);
                }
            }
            catch (Exception ex)
            {
                Log("Exception while updating preview. Exception StackTrace: " + ex.StackTrace);
            }
        }

        internal void ConfigureTransform(int viewWidth, int viewHeight)
        {
            var activity = Activity;
            if (TextureView == null || mPreviewSize == null || activity == null)
            {
                return;
            }
            // Set the Rotation for any Mobile
            int rotation = (int)activity.WindowManager.DefaultDisplay.Rotation;
            // Set the Matrix
            Matrix matrix = new Matrix();
            RectF viewRect = new RectF(0, 0, viewWidth, viewHeight);
            // The buffer rectangle swaps the preview width and height, so a 1920x1080 preview
            // becomes 1080 by 1920 here.
            RectF bufferRect = new RectF(0, 0, mPreviewSize.Height, mPreviewSize.Width);
            float centerX = viewRect.CenterX();
            float centerY = viewRect.CenterY();
            // Based on the Rotation
            if ((int)SurfaceOrientation.Rotation90 == rotation || (int)SurfaceOrientation.Rotation270 == rotation)
            {
                bufferRect.Offset(centerX - bufferRect.CenterX(), centerY - bufferRect.CenterY());
                matrix.SetRectToRect(viewRect, bufferRect, Matrix.ScaleToFit.Fill);
                float scale = Math.Max((float)viewHeight / mPreviewSize.Height, (float)viewWidth / mPreviewSize.Width);
                matrix.PostScale(scale, scale, centerX, centerY);
                matrix.PostRotate(90 * (rotation - 2), centerX, centerY);
            }
            else if ((int)SurfaceOrientation.Rotation180 == rotation)
            {
                // Upside-down rotation only turns the image half way around its centre, with no
                // scaling.
                matrix.PostRotate(180, centerX, centerY);
            }
            // Set the Transform to configure
            TextureView.SetTransform(matrix);
        }

        internal void SetCameraCustomMeteringArea(CaptureRequest.Builder request)
        {
            // Legacy hardware is skipped entirely.
            if (mCameraSupportedHWlevel != InfoSupportedHardwareLevel.Legacy)
            {
                // First sends one capture that cancels autofocus and turns AF off, before the
                // region changes.
                request.Set(CaptureRequest.ControlAfTrigger, (int)ControlAFTrigger.Cancel);
                request.Set(CaptureRequest.ControlAfMode, (int)ControlAFMode.Off);
                CaptureFrame(CaptureSession, request.Build(), mCameraCaptureStillPictureSession, BackgroundHandler);

                // The AF region is the tappable area taken from the stored bounds. Example: X from
                // 100 to 500 and Y from 300 to 700 give a rectangle at (100, 300), 400 by 400,
                // with weight 500.
                var meteringRect = new MeteringRectangle((int)mTappableMinXPosition,
                    (int)mTappableMinYPosition, (int)(mTappableMaxXPosition - mTappableMinXPosition),
                    (int)(mTappableMaxYPosition - mTappableMinYPosition), METERING_RECTANGLE_WEIGHT);


                MeteringRectangle[] meteringRectArray = new MeteringRectangle[] { meteringRect };
                request.Set(CaptureRequest.ControlAfRegions, meteringRectArray);

                // A second capture sets Auto mode with the Start trigger so focus runs on that
                // region. Both captures go through CaptureFrame and report to
                // mCameraCaptureStillPictureSession.
                request.Set(CaptureRequest.ControlAfMode, (int)ControlAFMode.Auto);
                request.Set(CaptureRequest.ControlAfTrigger, (int)ControlAFTrigger.Start);
                CaptureFrame(CaptureSession, request.Build(), mCameraCaptureStillPictureSession, BackgroundHandler);
            }
        }

        internal void LogCustomValues(TotalCaptureResult result)
        {
            // Writes a diagnostic dump: device and app version, the values in
            // PreviewRequestBuilder, the values in result, and the exposure value and AE
            // compensation range in use. mcharacteristics must already be set by
            // CreateCameraPreviewSession.
            Extensions.LogCameraValues("######################### Camera Characteristics #############################");
            var hardwareLevel = (InfoSupportedHardwareLevel)(int)mcharacteristics.Get(CameraCharacteristics.InfoSupportedHardwareLevel);
            string deviceInfo = string.Format("Camera Supported Hardware Level : {0}\nManufacturer: {1}\n Brand: {2}\nModel: {3}\nBoard: {4}\nHardware: {5}\nSerial: {6}\nRelease: {7}\nRelease: {8}",
                hardwareLevel.ToString(), Build.Manufacturer, Build.Brand, Build.Model, Build.Board, Build.Hardware, Build.Serial,
                Build.VERSION.Release, Activity.PackageManager.GetPackageInfo(Activity.PackageName, 0).VersionName);
            Extensions.LogCameraValues(deviceInfo);
            Extensions.LogCameraValues("######################### CAPTURE REQUEST #############################");
            Extensions.LogCameraValues("ControlAwbMode = " + PreviewRequestBuilder.Get(CaptureRequest.ControlAwbMode));
            Extensions.LogCameraValues("ControlAfMode = " + PreviewRequestBuilder.Get(CaptureRequest.ControlAfMode));
            Extensions.LogCameraValues("ControlAfTrigger = " + PreviewRequestBuilder.Get(CaptureRequest.ControlAfTrigger));
            Extensions.LogCameraValues("ControlAeMode = " + PreviewRequestBuilder.Get(CaptureRequest.ControlAeMode));
            Extensions.LogCameraValues("EdgeMode = " + PreviewRequestBuilder.Get(CaptureRequest.EdgeMode));
            Extensions.LogCameraValues("NoiseReductionMode = " + PreviewRequestBuilder.Get(CaptureRequest.NoiseReductionMode));
            Extensions.LogCameraValues("SensorSensitivity = " + PreviewRequestBuilder.Get(CaptureRequest.SensorSensitivity));
            Extensions.LogCameraValues("SensorFrameDuration = " + PreviewRequestBuilder.Get(CaptureRequest.SensorFrameDuration));
            Extensions.LogCameraValues("SensorExposureTime = " + PreviewRequestBuilder.Get(CaptureRequest.SensorExposureTime));
            var caps = (int[])mcharacteristics.Get(CameraCharacteristics.RequestAvailableCapabilities);
            if (caps != null)
            {
                Extensions.LogCameraValues("RequestAvailableCapabilities = " + string.Join(",", caps));
            }
            Extensions.LogCameraValues("FlashInfoAvailable = " + mcharacteristics.Get(CameraCharacteristics.FlashInfoAvailable));
            foreach (CaptureRequest.Key requestKey in mcharacteristics.AvailableCaptureRequestKeys)
            {
                // Keys whose name contains "tonemap" are skipped; every other request key the
                // device lists is printed with the builder's current value.
                if (!requestKey.Name.Contains("tonemap"))
                {
                    Extensions.LogCameraValues(requestKey.ToString() + "=" + PreviewRequestBuilder.Get(requestKey));
                }
            }
            Extensions.LogCameraValues("#################### CAPTURE RESULT ####################");
            Extensions.LogCameraValues("ControlAwbMode = " + result.Get(CaptureResult.ControlAwbMode));
            Extensions.LogCameraValues("ControlAfMode = " + result.Get(CaptureResult.ControlAfMode));
            Extensions.LogCameraValues("ControlAfTrigger = " + result.Get(CaptureResult.ControlAfTrigger));
            Extensions.LogCameraValues("ControlAeMode = " + result.Get(CaptureResult.ControlAeMode));
            Extensions.LogCameraValues("EdgeMode = " + result.Get(CaptureResult.EdgeMode));
            Extensions.LogCameraValues("NoiseReductionMode = " + result.Get(CaptureResult.NoiseReductionMode));
            Extensions.LogCameraValues("SensorSensitivity = " + result.Get(CaptureResult.SensorSensitivity));
            Extensions.LogCameraValues("SensorFrameDuration = " + result.Get(CaptureResult.SensorFrameDuration));
            Extensions.LogCameraValues("SensorExposureTime = " + result.Get(CaptureResult.SensorExposureTime));
            foreach (CaptureResult.Key resultKey in mcharacteristics.AvailableCaptureResultKeys)
            {
                if (!resultKey.Name.Contains("tonemap"))
                {
                    Extensions.LogCameraValues(resultKey.ToString() + "=" + result.Get(resultKey));
                }
            }
            Extensions.LogCameraValues("#################### CUSTOM VALUES SET ####################");
            // Matches the choice in SetCameraCustomISOAndExposureTime: 11 for Limited hardware, 12
            // otherwise.
            if (hardwareLevel == InfoSupportedHardwareLevel.Limited)
            {
                Extensions.LogCameraValues(string.Format("CAMERA_CUSTOM_EXPOSURE_VALUE={0}", CAMERA_CUSTOM_EXPOSURE_VALUE_LIMITED));
            }
            else
            {
                Extensions.LogCameraValues(string.Format("CAMERA_CUSTOM_EXPOSURE_VALUE={0}", CAMERA_CUSTOM_EXPOSURE_VALUE));
            }
            Extensions.LogCameraValues("ControlAeCompensationRange minimum value : " + ((Android.Util.Range)mcharacteristics.Get(CameraCharacteristics.ControlAeCompensationRange)).Lower.ToString());
            Extensions.LogCameraValues("ControlAeCompensationRange maximum value : " + ((Android.Util.Range)mcharacteristics.Get(CameraCharacteristics.ControlAeCompensationRange)).Upper.ToString());
            Extensions.LogCameraValues("ControlAeCompensationStep: " + mcharacteristics.Get(CameraCharacteristics.ControlAeCompensationStep).ToString());
            Extensions.LogCameraValues("++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
        }

        private void Log(string message)
        {
            // Each message goes through a new FileSystem instance rather than mFileSystem.
            new FileSystem().Log(message);
        }

        void onDisappearing(object sender, EventArgs e)
        {
            CloseCamera();
        }

        void onAppearing(object sender, EventArgs e)
        {
            // The camera reopens only if the TextureView already has a surface; onDisappearing
            // closes it through CloseCamera.
            if (TextureView.SurfaceTexture != null)
            {
                OpenCamera(TextureView.Width, TextureView.Height);
            }
        }

        void OnSurfaceTextureAvailable(int width, int height)
        {
            // Swaps the two values without a temporary so width is never smaller than height.
            // Example: 720 and 1280 give width 2000, height 720, then width 1280.
            if (width < height)
            {
                // change values
                width += height;
                height = width - height;
                width -= height;
            }
            // Size will be modified based on camera hardware
            TextureView.LayoutParameters = new FrameLayout.LayoutParams(width, height);
        }

        private void CloseCamera()
        {
            try
            {
                // Blocks without a timeout until no open is in progress, so the device and readers
                // are not torn down in the middle of an open.
                mCameraOpenCloseLock?.Acquire();
                if (CurrentCameraDevice != null)
                {
                    // The device is closed, disposed and set to null so later calls skip it.
                    CurrentCameraDevice.Close();
                    CurrentCameraDevice.Dispose();
                    CurrentCameraDevice = null;
                }
                if (mImageReaderManualCapture != null)
                {
                    // Both readers are closed and cleared; Capture has already cleared the preview
                    // reader field, so after a capture only the manual reader is closed here.
                    mImageReaderManualCapture.Close();

                    mImageReaderManualCapture = null;
                }

                if (mImageReaderPreviewImage != null)
                {
                    mImageReaderPreviewImage.Close();
                    mImageReaderPreviewImage = null;
                }

                if (mCameraCaptureListener != null)
                {
                    // Stops the capture listener's autofocus timer before dropping the listener.
                    mCameraCaptureListener.StopAutoFocusTimer();
                    mCameraCaptureListener = null;
                }

            }
            catch (Exception ex)
            {
                Log("Exception while closing the camera. Exception StackTrace: " + ex.StackTrace);
            }
            finally
            {
                // The permit is returned even when closing threw.
                mCameraOpenCloseLock?.Release();
            }

            // The capture session is closed after the permit is returned and outside the try.
            if (CaptureSession != null)
            {
                CaptureSession.Close();
                CaptureSession = null;
            }
        }
        private static Size ChooseOptimalSize(Size[] choices, int textureViewWidth, int textureViewHeight, int maxWidth, int maxHeight, Size aspectRatio)
        {
            // Collect size of preview width and preview height
            List<Size> suitableSizes = new List<Size>();
            List<Size> suboptimalSizes = new List<Size>();
            int mPreviewWidth = aspectRatio.Width;
            int mPreviewHeight = aspectRatio.Height;

            // Compare if choices are suitable for the texture view
            foreach (Size size in choices)
            {
                // Keeps sizes within the maximum whose height equals width * aspect height /
                // aspect width in integer arithmetic. It then splits them by whether they cover
                // the texture view in both dimensions.
                if (size.Width <= maxWidth && size.Height <= maxHeight && size.Height == size.Width * mPreviewHeight / mPreviewWidth)
                {
                    if (size.Width >= textureViewWidth && size.Height >= textureViewHeight)
                        suitableSizes.Add(size);
                    else
                        suboptimalSizes.Add(size);
                }
            }

            // The smallest covering size wins; failing that, the largest non-covering one; failing
            // both, the first choice. Example: aspect 4:3, texture 1000x700, maximum 1920x1080 and
            // choices 1920x1440, 1280x960 and 640x480: 1920x1440 is too tall, and 1280x960 covers
            // the view and is returned.
            if (suitableSizes.Any())
            {
                return (Size)Java.Util.Collections.Min(suitableSizes, new CompareSizesByArea());
            }
            if (suboptimalSizes.Any())
            {
                return (Size)Java.Util.Collections.Max(suboptimalSizes, new CompareSizesByArea());
            }
            return choices[0];
        }

        private bool IsCameraCustomParametersApplied()
        {
            // Reads the values back from captureBuilder, so SetCameraCustomISOAndExposureTime must
            // have run on it first.
            int cSensitivity = (int)captureBuilder.Get(CaptureRequest.SensorSensitivity);
            double cExposureTimeNano = (double)captureBuilder.Get(CaptureRequest.SensorExposureTime);
            // The ISO may differ by one either way, so 99 to 101 pass for 100.
            int cISOMinusRange = CAMERA_CUSTOM_ISO - 1;
            int cISOPlusRange = CAMERA_CUSTOM_ISO + 1;
            // After a custom exposure has been set, the exposure time must also equal
            // mCalculatedExposureTime exactly; otherwise only the ISO range is checked.
            if (isExposureTimeInNanoSecsEnabled)
            {
                return cSensitivity >= cISOMinusRange && cSensitivity <= cISOPlusRange &&
                    mCalculatedExposureTime.Equals(cExposureTimeNano);
            }
            else
            {
                return cSensitivity >= cISOMinusRange && !(cSensitivity > cISOPlusRange);
            }
        }

        private void Capture()
        {
            // With this field cleared, CloseCamera no longer closes the preview reader. The new
            // session's only output is the manual-capture reader.
            mImageReaderPreviewImage = null;
            surfaces = new List<Surface>
            {
                mImageReaderManualCapture.Surface
            };
            if (CurrentCameraDevice != null)
            {
                // On a first capture captureBuilder is still null, so this turns the torch off in
                // PreviewRequestBuilder; on later captures it targets the previous captureBuilder.
                TurnOnOrOffFlash(false);
                try
                {
                    currentBindingContext.ImageProcessing = true;
                    int sUpportedHardwareLevel = (int)mcharacteristics.Get(CameraCharacteristics.InfoSupportedHardwareLevel);

                    // The still request targets only the manual-capture reader's surface.
                    captureBuilder = CurrentCameraDevice.CreateCaptureRequest(CameraTemplate.StillCapture);
                    captureBuilder?.AddTarget(mImageReaderManualCapture.Surface);
                    if (mIsCameraCustomizationSupported)
                    {
                        // With customization, the torch goes back on for the still request,
                        // followed by ISO, exposure and frame duration. White balance is added
                        // unless the level is 0, the value Camera2 uses for Limited.
                        TurnOnOrOffFlash(true);
                        SetCameraCustomISOAndExposureTime(captureBuilder);
                        if (sUpportedHardwareLevel != 0)
                        {
                            SetCameraCustomWhiteBalance(captureBuilder);
                        }
                        // If the request does not hold the values just written, the page alerts
                        // and navigates back without capturing; ImageProcessing stays set.
                        if (!IsCameraCustomParametersApplied())
                        {
                            Extensions.LogCameraValues("Error in application of custom settings; please try again.");
                            Extensions.LogCameraValues("Current Device ISO value :" + captureBuilder.Get(CaptureRequest.SensorSensitivity));
                            currentBindingContext.ShowAlertAndNavigateBack();
                            return;
                        }
                    }
                    if (mCameraCaptureStillPictureSession != null)
                    {
                        // The detector is attached as the reader's listener before the session
                        // exists, so images from the new session reach it.
                        mImageReaderManualCapture.SetOnImageAvailableListener(mAndroidObjectDetectorManualCapture, BackgroundHandler);
                        // Replacing the configured action changes the shared state callback: the
                        // new session is stored, the detector is started and one still frame is
                        // captured instead of a repeating preview.
                        mCameraCaptureSessionStateCB.OnConfiguredAction = (session) =>
                        {
                            CaptureSession = session;
                            mAndroidObjectDetectorManualCapture.Start();
                            CaptureFrame(session, captureBuilder.Build(),
                                 mCameraCaptureStillPictureSession, BackgroundHandler);
                        };
                        CurrentCameraDevice?.CreateCaptureSession(surfaces,
                            mCameraCaptureSessionStateCB, BackgroundHandler);
                    }
                }
                catch (Exception ex)
                {
                    // Shows the error and logs it, then rethrows to the caller.
                    currentBindingContext.ShowCameraExceptionAlertAndNavigateBack();
                    Log(ex.StackTrace);
                    throw;
                }
                // Reached only when no exception was thrown and the parameter check did not return
                // early.
                mAndroidObjectDetectorManualCapture.mIsFromManualCapture = true;
            }

        }
        private void StopBackgroundThread()
        {
            // QuitSafely lets messages already due run, and Join waits for the thread to end
            // before both references are cleared. StartBackgroundThread creates a fresh pair.
            mBackgroundThread.QuitSafely();
            mBackgroundThread.Join();
            mBackgroundThread = null;
            BackgroundHandler = null;

        }

        private void StartBackgroundThread()
        {
            mBackgroundThread = new HandlerThread("CameraBackground");
            mBackgroundThread.Start();
            // The handler is bound to the new thread's Looper, so work posted through
            // BackgroundHandler runs off the UI thread.
            BackgroundHandler = new Handler(mBackgroundThread.Looper);
        }

        private void SetRepeatingRequest(CameraCaptureSession session, CaptureRequest.Builder builder, CameraCaptureListener cameraCaptureListener, Handler handler)
        {
            try
            {
                // The builder argument is replaced: captureBuilder when it exists, otherwise
                // PreviewRequestBuilder.
                builder = captureBuilder != null ? captureBuilder : PreviewRequestBuilder;
                if (session != null)
                {
                    // A null session does nothing. The two camera exceptions below are logged, and
                    // other exceptions reach the caller.
                    session.SetRepeatingRequest(builder?.Build(), cameraCaptureListener, handler);
                }
            }
            catch (Java.Lang.IllegalStateException ex)
            {
                Log("Exception while setting repeating request - IllegalStateException: " + ex.StackTrace);
            }
            catch (CameraAccessException ex)
            {
                Log("Exception while setting repeating request - CameraAccessException: " + ex.StackTrace);
            }
        }
        private void SetCameraCustomWhiteBalance(CaptureRequest.Builder request)
        {
            // Turns auto white balance off and applies fixed gains from
            // CAMERA_CUSTOM_WHITE_BALANCE in transform-matrix colour-correction mode.
            request.Set(CaptureRequest.ControlAwbMode, (int)ControlAwbMode.Off);
            request.Set(CaptureRequest.ColorCorrectionMode, (int)ColorCorrectionMode.TransformMatrix);
            request.Set(CaptureRequest.ColorCorrectionGains, ColorTemperature(CAMERA_CUSTOM_WHITE_BALANCE));
        }

        private Android.Hardware.Camera2.Params.RggbChannelVector ColorTemperature(int whiteBalance)
        {
            float R = 0.0F, G = 0.0F, B = 0.0F;
            // The converter fills R, G and B by reference, and G fills both green channels of the
            // RGGB vector.
            TemperatureToRGBConverter.ConvertTemperatureToRGB(whiteBalance, ref R, ref G, ref B);
            return new RggbChannelVector(R, G, G, B);
        }

        private void SetCameraCustomISOAndExposureTime(CaptureRequest.Builder request)
        {
            if (request != null)
            {
                // Uses the first listed aperture as N.
                float aperture = ((float[])mcharacteristics.Get(CameraCharacteristics.LensInfoAvailableApertures))[0];
                int sUpportedHardwareLevel = (int)mcharacteristics.Get(CameraCharacteristics.InfoSupportedHardwareLevel);
                // Level 0 (Limited) uses EV 11; any other level uses EV 12.
                double CAMERA_EXPOSURE_VALUE = sUpportedHardwareLevel == 0? CAMERA_CUSTOM_EXPOSURE_VALUE_LIMITED : CAMERA_CUSTOM_EXPOSURE_VALUE;
                // Exposure time in seconds is t = N² / 2^EV. Example: N = 1.8 and EV 12 give 3.24
                // / 4096 = 0.000791 s, truncated to 791,015 ns; EV 11 doubles it to 1,582,031 ns.
                double d = Math.Pow(aperture, 2) / Math.Pow(2, CAMERA_EXPOSURE_VALUE);
                long exposureTimeNanoSec = (long)(d * 1000000000);
                if (sUpportedHardwareLevel != 0)
                {
                    // The Auto set a few lines below replaces this Off. Manual white balance comes
                    // only from SetCameraCustomWhiteBalance, which both callers run after this
                    // method.
                    request.Set(CaptureRequest.ControlAwbMode, (int)ControlAwbMode.Off);
                }
                // Asks for autofocus with a Start trigger, AE on, high-quality edge and noise
                // processing, and ISO CAMERA_CUSTOM_ISO.
                request.Set(CaptureRequest.ControlAfMode, (int)ControlAFMode.Auto);
                request.Set(CaptureRequest.ControlAfTrigger, (int)ControlAFTrigger.Start);
                request.Set(CaptureRequest.ControlAeMode, (int)ControlAEMode.On);
                request.Set(CaptureRequest.ControlAwbMode, (int)ControlAwbMode.Auto);
                request.Set(CaptureRequest.EdgeMode, (int)EdgeMode.HighQuality);
                request.Set(CaptureRequest.NoiseReductionMode, (int)NoiseReductionMode.HighQuality);
                request.Set(CaptureRequest.SensorSensitivity, CAMERA_CUSTOM_ISO);
                StreamConfigurationMap map = (StreamConfigurationMap)mcharacteristics.Get(
                    CameraCharacteristics.ScalerStreamConfigurationMap);
                // Frame duration is clamped between the minimum for the first output format's
                // first size and the sensor's maximum. Example: a 50,000,000 ns minimum raises
                // 33,333,332 to 50,000,000.
                int[] widths = map.GetOutputFormats();
                var sizes = map.GetOutputSizes(widths[0]);
                var framedur = map.GetOutputMinFrameDuration(widths[0], sizes[0]);
                var maxframedur = (long)mcharacteristics.Get(CameraCharacteristics.SensorInfoMaxFrameDuration);
                var nFrameDur = Math.Max(CAMERA_CUSTOM_FRAME_DURATION, framedur);
                nFrameDur = Math.Min(nFrameDur, maxframedur);
                request.Set(CaptureRequest.SensorFrameDuration, nFrameDur);

                // Exposure is clamped into the sensor's range, then stored for
                // IsCameraCustomParametersApplied. For example, 791,015 ns with a 1,000,000 ns
                // lower bound becomes 1,000,000 ns.
                Android.Util.Range fTimeRange = (Android.Util.Range)mcharacteristics.Get(CameraCharacteristics.SensorInfoExposureTimeRange);
                exposureTimeNanoSec = Math.Max(exposureTimeNanoSec, (long)fTimeRange.Lower);
                exposureTimeNanoSec = Math.Min(exposureTimeNanoSec, (long)fTimeRange.Upper);
                mCalculatedExposureTime = exposureTimeNanoSec;
                request.Set(CaptureRequest.SensorExposureTime, exposureTimeNanoSec);
                isExposureTimeInNanoSecsEnabled = true;
            }
        }
        private void CaptureFrame(CameraCaptureSession session, CaptureRequest request, CameraCaptureStillPictureSessionCallback captureCallback, Handler handler)
        {
            // Sends one request, not a repeating one, only when a callback is given and the
            // session has a device. IllegalStateException is logged here; other exceptions reach
            // the caller.
            if (captureCallback != null && session.Device != null)
            {
                try
                {
                    if (session != null)
                    {
                        session.Capture(request, captureCallback, handler);
                    }
                }
                catch (Java.Lang.IllegalStateException ex)
                {
                    Log("Exception capturing frame. IllegalStateException StackTrace: " + ex.StackTrace);
                }
            }
        }
        private void TurnOnOrOffFlash(bool onOrOffFlash)
        {
            // Torch keeps the flash lit on every frame built from the chosen builder. The change
            // only takes effect when that builder is next built and submitted.
            var builder = captureBuilder != null ? captureBuilder : PreviewRequestBuilder;
            if (onOrOffFlash)
            {
                builder.Set(CaptureRequest.FlashMode, (int)FlashMode.Torch);
            }
            else
            {
                builder.Set(CaptureRequest.FlashMode, (int)FlashMode.Off);
            }
        }

        private Bitmap GetViewFinderImage()
        {
            try
            {
                // Maps the on-screen band from mTappableMinYPosition to mTappableMaxYPosition onto
                // the full frame by ratio, keeping the full width. Example: a 2000 px display, a
                // band from 500 to 900 and a 4000 px tall frame give yDivisor 4 and top 1000, then
                // heightDivisor 5 and height 800 plus adjustedHeightForCrop.
                int displayHeight = Resources.DisplayMetrics.HeightPixels;
                double yDivisor = displayHeight / mTappableMinYPosition;
                double heightDivisor = displayHeight / (mTappableMaxYPosition - mTappableMinYPosition);
                return Bitmap.CreateBitmap(mFullCameraView, 0,
                    (int)(mFullCameraView.Height / yDivisor),
                    mFullCameraView.Width, (int)(mFullCameraView.Height / heightDivisor + adjustedHeightForCrop));
            }
            catch (Exception ex)
            {
                // A band outside the bitmap makes CreateBitmap throw; the error is logged, and the
                // null result sends ProcessFrame to the failure screen.
                Log("Exception while getting ViewFinder Image. Exception StackTrace: " + ex.StackTrace);
                return null;
            }
        }

        private async Task<string> SaveImage(string filename, byte[] bytes)
        {
            // Stores the bytes in App.MAGICWAND_IMAGES_FOLDER_NAME and returns the string the file
            // system hands back, which the callers log as the saved location.
            return await mFileSystem.SaveImage(App.MAGICWAND_IMAGES_FOLDER_NAME, filename, bytes);
        }
        private void GetPoints(Bitmap bm)
        {
            // Copies every pixel as a packed ARGB int, row-major with stride Width. A 10 by 4
            // image gives 40 entries, with (x, y) at y * 10 + x.
            points = new int[bm.Width * bm.Height];
            bm.GetPixels(points, 0, bm.Width, 0, 0, bm.Width, bm.Height);
        }

        private async void ProcessFrame(byte[] frame)
        {
            try
            {
                // Detaching the listener first stops further frames from reaching the detector
                // while this one is handled.
                mImageReaderManualCapture.SetOnImageAvailableListener(null, BackgroundHandler);
                TurnOnOrOffFlash(false);
                // Without a session the request below is skipped, but the finally block still
                // processes the frame.
                if (CaptureSession == null)
                    return;

                // Resubmitting captureBuilder as a repeating request with no listener makes its
                // torch-off setting take effect.
                CaptureSession.SetRepeatingRequest(captureBuilder?.Build(), null, BackgroundHandler);

            }
            catch (Exception e)
            {
                Log("Exception stopping the preview in ProcessFrame: " + e.StackTrace);
            }
            finally
            {
                // The processing runs in finally, so it happens whether or not stopping the
                // preview worked.
                await Task.Run(async () =>
                {
                    if (mAndroidObjectDetectorManualCapture != null)
                        mAndroidObjectDetectorManualCapture.Stop();

                    currentBindingContext.IsImageAutoCaptured = false;
                    // A null frame ends here, after the detector stops, and no result screen is
                    // pushed.
                    if (frame != null)
                    {
                        Bitmap v = await BitmapFactory.DecodeByteArrayAsync(frame, 0, frame.Length);

                        Bitmap bm = v;
                        System.Guid uniqueFileName = System.Guid.NewGuid();
                        Bitmap unrotatedStripImage = null;
                        float unrotatedStripAngle = 0.0f;
                        mFullCameraView = bm;
                        currentBindingContext.ImageProcessing = true;
                        
                        // Can be null; the failure screen is then shown.
                        Bitmap croppedImage = GetViewFinderImage();
                        if (croppedImage == null)
                        {
                            PushToSuccessOrFailscreen(false, null);
                            return;
                        }
                        Log($"Saving Images for {uniqueFileName} started at {DateTime.Now.ToString()}");
                        Bitmap cannyBitmap = null;
                        Bitmap blurImage = null;
                        // Three tasks run in parallel: one saves the raw frame as Image1, one
                        // saves the crop as Image2 plus a copy for manual cropping, and one scans
                        // the crop for the strip.
                        var saveImage1Task = Task.Run(async () =>
                        {
                            mImage1 = await SaveImage("Image1_" + uniqueFileName.ToString(), frame);
                            Log("Image 1 Saved @ " + mImage1);
                        });
                        var saveImage2Task = Task.Run(async () =>
                        {
                            mImage2 = await SaveImage("Image2_" + uniqueFileName.ToString(),
                                        (await croppedImage.BitmapToBytes()));
                            Log("Image 2 Saved @ " + mImage2);
                            // A provisional Image4 name is published before the strip results
                            // exist.
                            mImage4 = "Image4_" + uniqueFileName.ToString();
                            App.CameraCaptureResponse.UniqueImageName = mImage4;
                            string destFileName = "Duplicate_Image2_" + uniqueFileName.ToString() + ".jpg";
                            App.CameraCaptureResponse.ImageForManualCrop = mFileSystem.CreateCopy(App.MAGICWAND_IMAGES_FOLDER_NAME, mImage2, destFileName);
                        });
                        var scanImageForEdgesTask = Task.Run(() =>
                        {
                            Log("Edge detection Started @ " + DateTime.Now.ToString());
                            // ScanImageForEdges leaves its other results on ProcessImage's static
                            // properties, so they are copied out right after the call inside this
                            // task.
                            stripImage = ProcessImage.ScanImageForEdges(croppedImage, mIsCameraCustomizationSupported);
                            stripTestAreaImage = ProcessImage.StripTestAreaImage;
                            cannyBitmap = ProcessImage.CannyBitmap;
                            unrotatedStripImage = ProcessImage.UnRotatedStrip;
                            unrotatedStripAngle = ProcessImage.UnRotatedStripAngle;
                            blurImage = ProcessImage.BlurImage;
                            Log("Edge detection Ended @ " + DateTime.Now.ToString());
                        });
                        // All three tasks must finish before the strip results are read.
                        await Task.WhenAll(saveImage1Task, saveImage2Task, scanImageForEdgesTask);

                        // Images 3 and 4 are saved only when a strip was found. The test area also
                        // fills points and the size fields before it is saved.
                        if (stripImage != null)
                        {
                            var saveImage3Task = Task.Run(async () =>
                            {
                                mImage3 = await SaveImage("Image3_" + uniqueFileName.ToString(),
                                    (await stripImage.BitmapToBytes()));
                                Log("Image 3 Saved @ " + mImage3);
                            });
                            var saveImage4Task = Task.Run(async () =>
                            {
                                mImage4 = "Image4_" + uniqueFileName.ToString();

                                App.CameraCaptureResponse.UniqueImageName = mImage4;
                                if (stripTestAreaImage != null)
                                {
                                    stripTestAreaHeight = stripTestAreaImage.Height;
                                    stripTestAreaWidth = stripTestAreaImage.Width;
                                    GetPoints(stripTestAreaImage);
                                    mImage4 = await SaveImage("Image4_" + uniqueFileName.ToString(),
                                        (await stripTestAreaImage.BitmapToBytes()));
                                    Log("Image 4 Saved @ " + mImage4);
                                }
                                else
                                {
                                    // Without a test area, Image4 is emptied, which forces the
                                    // failure result.
                                    mImage4 = string.Empty;
                                }
                            });
                            await Task.WhenAll(saveImage3Task, saveImage4Task);
                        }
                        else
                        {
                            mImage3 = string.Empty;
                            mImage4 = string.Empty;
                        }
                        Log($"Saving Images for {uniqueFileName} Ended at {DateTime.Now.ToString()}");
                        // Success needs both Image3 and Image4 saved. Either way, the test-area
                        // bytes, or null, are read synchronously through Result and passed on.
                        if (string.IsNullOrEmpty(mImage3) || string.IsNullOrEmpty(mImage4))
                        {
                            bool auto = false;
                            PushToSuccessOrFailscreen(auto, stripTestAreaImage?.BitmapToBytes()?.Result);
                        }
                        else
                        {
                            bool auto = true;
                            PushToSuccessOrFailscreen(auto, stripTestAreaImage?.BitmapToBytes()?.Result);
                        }
                    }
                });
            }
        }
    }
}
