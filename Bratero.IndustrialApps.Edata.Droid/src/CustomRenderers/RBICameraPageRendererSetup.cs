// The other part of RBICameraPageRenderer, which the first commit lacks: hooking the renderer to its page
// (camera view, background thread, listeners), choosing the camera and its output sizes, the viewfinder
// bounds, the tap that takes the picture and the hand-over of the processed images to the page's view
// model. Written from its callers in RBICameraPageRenderer.cs and the listeners.
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Hardware.Camera2;
using Android.Hardware.Camera2.Params;
using Android.Media;
using Android.Views;
using Android.Widget;
using Bratero.IndustrialApps.Edata.Droid.CustomRenderers.Listeners;
using Bratero.IndustrialApps.Edata.ViewModel.PageViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Size = Android.Util.Size;
using View = Android.Views.View;

namespace Bratero.IndustrialApps.Edata.Droid.CustomRenderers
{
    public partial class RBICameraPageRenderer
    {
        /// <summary>Largest preview size that Camera2 guarantees.</summary>
        private const int MAX_PREVIEW_WIDTH = 1920;
        private const int MAX_PREVIEW_HEIGHT = 1080;

        /// <summary>The page's view element that frames the strip (the camera page names it "cameraViewFinder").</summary>
        private const string VIEW_FINDER_AUTOMATION_ID = "cameraViewFinder";

        /// <summary>
        /// Builds the camera view (a texture view in a frame) once the page is set, starts the
        /// camera's background thread and hooks the page's appearing/disappearing events; the
        /// camera opens when the texture's surface is available.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement != null || Element == null)
            {
                return;
            }
            try
            {
                currentBindingContext = Element.BindingContext as RBICameraPageViewModel;
                ((ContentPage)Element).Appearing += onAppearing;
                ((ContentPage)Element).Disappearing += onDisappearing;

                var frame = new FrameLayout(Context);
                TextureView = new TextureView(Context);
                frame.AddView(TextureView);
                view = frame;
                AddView(view);

                StartBackgroundThread();
                mStateCallback = new CameraDeviceStateCallback(this);
                mSurfaceTextureListener = new TextureViewSurfaceTextureListener(this);
                TextureView.SurfaceTextureListener = mSurfaceTextureListener;
                view.SetOnTouchListener(this);
            }
            catch (Exception ex)
            {
                Log("Exception while setting up the camera page. Exception StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Picks the first camera that does not face the user: the still reader gets its largest
        /// JPEG size, the preview the optimal size of the same aspect ratio for the view, and the
        /// strip detector hands the still picture to ProcessFrame.
        /// </summary>
        private void SetUpCameraOutputs(int width, int height)
        {
            var manager = (CameraManager)Activity.GetSystemService(Context.CameraService);
            foreach (var cameraId in manager.GetCameraIdList())
            {
                CameraCharacteristics characteristics = manager.GetCameraCharacteristics(cameraId);
                var facing = characteristics.Get(CameraCharacteristics.LensFacing);
                if (facing != null && (int)facing == (int)LensFacing.Front)
                {
                    continue;
                }
                var map = (StreamConfigurationMap)characteristics.Get(CameraCharacteristics.ScalerStreamConfigurationMap);
                if (map == null)
                {
                    continue;
                }

                Size largest = (Size)Java.Util.Collections.Max(map.GetOutputSizes((int)ImageFormatType.Jpeg).ToList(), new CompareSizesByArea());
                mImageReaderManualCapture = ImageReader.NewInstance(largest.Width, largest.Height, ImageFormatType.Jpeg, 1);

                mPreviewSize = ChooseOptimalSize(map.GetOutputSizes(Java.Lang.Class.FromType(typeof(SurfaceTexture))),
                    Math.Max(width, height), Math.Min(width, height), MAX_PREVIEW_WIDTH, MAX_PREVIEW_HEIGHT, largest);
                mImageReaderPreviewImage = ImageReader.NewInstance(mPreviewSize.Width, mPreviewSize.Height, ImageFormatType.Jpeg, 2);

                var flashAvailable = characteristics.Get(CameraCharacteristics.FlashInfoAvailable);
                mFlashSupported = flashAvailable != null && (bool)flashAvailable;
                mcharacteristics = characteristics;
                mCameraSupportedHWlevel = (InfoSupportedHardwareLevel)(int)characteristics.Get(CameraCharacteristics.InfoSupportedHardwareLevel);
                mCameraId = cameraId;

                mAndroidObjectDetectorManualCapture = new AndroidStripDetector(mFileSystem, Context, currentBindingContext, mPreviewSize, ProcessFrame);
                return;
            }
        }

        /// <summary>
        /// Takes the viewfinder's bounds on the screen, in pixels: only a tap inside them takes the
        /// picture, and GetViewFinderImage cuts this band out of the photo.
        /// </summary>
        private void ViewMeasurements()
        {
            if (Element == null)
            {
                return;
            }
            var viewFinder = FindViewFinder(Element);
            if (viewFinder == null)
            {
                return;
            }
            coloredBorderGrid = viewFinder as Grid;
            double x = 0, y = 0;
            for (Element element = viewFinder; element is VisualElement visual && !(element is Page); element = element.Parent)
            {
                x += visual.X;
                y += visual.Y;
            }
            double density = Resources.DisplayMetrics.Density;
            coloredBorderStackLayoutHeight = viewFinder.Height;
            coloredBorderStackLayoutDensityHeight = viewFinder.Height * density;
            coloredBorderStackLayoutDensityY = y * density;
            mTappableMinYPosition = coloredBorderStackLayoutDensityY;
            mTappableMaxYPosition = coloredBorderStackLayoutDensityY + coloredBorderStackLayoutDensityHeight;
            mTappableMinXPosition = x * density;
            mTappableMaxXPosition = (x + viewFinder.Width) * density;
        }

        private static VisualElement FindViewFinder(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (child is VisualElement visual && visual.AutomationId == VIEW_FINDER_AUTOMATION_ID)
                {
                    return visual;
                }
                var found = FindViewFinder(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// A tap inside the viewfinder takes the picture once; taps while an image is being
        /// processed, or outside the viewfinder, are ignored.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            if (e.ActionMasked != MotionEventActions.Up || ImageProcessing || CurrentCameraDevice == null)
            {
                return true;
            }
            float x = e.GetX();
            float y = e.GetY();
            if (x < mTappableMinXPosition || x > mTappableMaxXPosition || y < mTappableMinYPosition || y > mTappableMaxYPosition)
            {
                return true;
            }
            ImageProcessing = true;
            mIsFromManualCapture = true;
            mCameraCaptureListener?.StopAutoFocusTimer();
            currentBindingContext.IsProcessing = true;
            try
            {
                Capture();
            }
            catch (Exception ex)
            {
                ImageProcessing = false;
                Log("Exception while capturing the image. Exception StackTrace: " + ex.StackTrace);
            }
            return true;
        }

        /// <summary>
        /// Hands the saved images to the page's view model, which opens the result page: success
        /// (auto) with the test area's pixels and size, failure without them.
        /// </summary>
        private void PushToSuccessOrFailscreen(bool auto, byte[] img4Bytes)
        {
            ImageProcessing = false;
            currentBindingContext.ImageProcessing = false;
            currentBindingContext.GetProcessedFiles(mImage1, mImage2, mImage3, mImage4, auto,
                stripTestAreaHeight, stripTestAreaWidth, auto ? points : null, img4Bytes);
        }
    }
}
