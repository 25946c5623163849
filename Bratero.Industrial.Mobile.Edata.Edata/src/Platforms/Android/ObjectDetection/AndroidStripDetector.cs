using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;
using Bratero.Industrial.Mobile.Edata.Edata.Platforms.Android;
using Bratero.Industrial.Mobile.Edata.Edata.ViewModel.PageViewModels;
using Emgu.CV;
using Emgu.CV.Structure;
using System;

namespace Bratero.Industrial.Mobile.Edata.Edata.Platforms.Android.ObjectDetection
{
    /// <summary>
    /// This class captures processed image. It is not responsible to detect any object
    /// </summary>
    public class AndroidStripDetector : Java.Lang.Object, ImageReader.IOnImageAvailableListener
    {
        /// <summary>
        /// Handler Thread
        /// </summary>
        private Handler mBackgroundHandler;

        /// <summary>
        /// Background Handler thread
        /// </summary>
        private HandlerThread mBackgroundThread;
        /// <summary>
        /// Image capture complete callback
        /// </summary>
        private System.Action<byte[]> mImageCaptureCompleted;

        /// <summary>
        /// Specify whether manual capture is done
        /// </summary>
        internal bool mIsFromManualCapture = false;

        private global::Android.Util.Size mPreviewSize;

        private readonly IFileStore mFileSystem;
        private readonly Context mContext;
        private readonly RBICameraPageViewModel mCameraPageViewModel;


        /// <summary>
        /// Android strip detector
        /// </summary>
        /// <param name="imageCaptureCompleted">image capture complete callback implementation</param>
        public AndroidStripDetector(IFileStore fileSystem, Context context, RBICameraPageViewModel cameraPageViewModel, global::Android.Util.Size previewSize, System.Action<byte[]> imageCaptureCompleted)
        {           
            mFileSystem = fileSystem;
            mContext = context;
            mCameraPageViewModel = cameraPageViewModel;
            mPreviewSize = previewSize;
            mImageCaptureCompleted = imageCaptureCompleted;
        }

        /// <summary>
        /// Start strip detector
        /// </summary>
        public void Start()
        {
            // Starting this thread does not move work onto it, because the handler below has no
            // looper argument.
            mBackgroundThread = new HandlerThread("CameraBGManualCapture");
            mBackgroundThread.Start();
            mBackgroundHandler = new Handler();
        }
        /// <summary>
        /// Stop strip detector
        /// </summary>
        public void Stop()
        {
            if (mBackgroundHandler != null)
            {
                // Passing null removes every pending callback and message on the handler.
                mBackgroundHandler.RemoveCallbacksAndMessages(null);
                mBackgroundHandler = null;
            }
            if (mBackgroundThread != null)
            {
                // Quit drops any pending messages; the thread field keeps its reference after
                // stopping.
                mBackgroundThread.Quit();
            }
        }

        /// <summary>
        /// ImageReader callback events, fired when new frame is available
        /// </summary>        
        /// <param name="reader">image reader</param>
        public void OnImageAvailable(ImageReader reader)
        {
            // AcquireLatestImage skips older queued frames, so slow processing loses frames
            // instead of lagging behind.
            var image = reader.AcquireLatestImage();
            if (image != null)
            {
                // Only the first plane is read, which holds the whole encoded image for JPEG
                // readers.
                global::Android.Media.Image.Plane plane0 = image.GetPlanes()[0];
                var buffer = plane0.Buffer;
                // Rewinding makes sure the copy starts at the start of the buffer.
                buffer.Rewind();
                byte[] bytes = new byte[buffer.Remaining()];
                buffer.Get(bytes);
                // The callback runs on the thread ImageReader uses for its listener, before the
                // image is closed, and gets its own copy of the bytes.
                mImageCaptureCompleted.Invoke(bytes);
                if (image != null)
                {
                    // The image must be closed, or the reader runs out of buffers and stops
                    // sending frames.
                    image.Close();
                }
            }
        }
    }
}
