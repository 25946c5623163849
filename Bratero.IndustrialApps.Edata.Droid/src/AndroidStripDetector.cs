/*
 * Copies the bytes of each new ImageReader frame into a managed array and hands them to the
 * callback given at construction. The class is registered as the reader's image-available
 * listener: OnImageAvailable does the copy and closes the image, while Start and Stop create and
 * tear down a HandlerThread and a Handler. Stop checks both fields for null, so it does nothing
 * harmful when called before Start or more than once.
 */
using Android.Graphics;
using Android.Media;
using Android.OS;
using Bratero.IndustrialApps.Edata.Dependencies;
using Bratero.IndustrialApps.Edata.Droid.AutoSync;
using Bratero.IndustrialApps.Edata.ViewModel.PageViewModels;
using Java.Nio;
using System;
using System.Runtime.CompilerServices;

namespace Bratero.IndustrialApps.Edata.Droid
{
    public class AndroidStripDetector : Java.Lang.Object, ImageReader.IOnImageAvailableListener
    {
        private Handler mBackgroundHandler;
        private HandlerThread mBackgroundThread;

        private readonly IFileSystem mFileSystem;
        private readonly Android.Content.Context mContext;
        private readonly RBICameraPageViewModel mCameraPageViewModel;
        private Action<byte[]> mImageCaptureCompleted;
        private Android.Util.Size mPreviewSize;
        internal bool mIsFromManualCapture;

        public AndroidStripDetector(IFileSystem fileSystem, Android.Content.Context context, RBICameraPageViewModel cameraPageViewModel, Android.Util.Size previewSize, Action<byte[]> imageCaptureCompleted)
        {
            this.mFileSystem = fileSystem;
            this.mContext = context;
            this.mCameraPageViewModel = cameraPageViewModel;
            this.mPreviewSize = previewSize;
            this.mImageCaptureCompleted = imageCaptureCompleted;
        }

        public void Start()
        {
            mBackgroundThread = new HandlerThread("CameraBGManualCapture");
            mBackgroundThread.Start();
            mBackgroundHandler = new Handler();
        }

        /// <summary>
        /// A null token removes every pending callback and message. Nulling the handler makes a
        /// later Stop skip this block, but the thread field is kept after Quit.
        /// </summary>
        public void Stop()
        {
            if (mBackgroundHandler != null)
            {
                mBackgroundHandler.RemoveCallbacksAndMessages(null);
                mBackgroundHandler = null;
            }
            if (mBackgroundThread != null)
            {
                mBackgroundThread.Quit();
            }
        }

        public void OnImageAvailable(ImageReader reader)
        {
            // AcquireLatestImage drops any older queued frames and returns null when no frame is
            // ready, so the whole body is skipped in that case.
            Image image = reader.AcquireLatestImage();

            if (image != null)
            {
                // Only plane 0 is read; for multi-plane formats the other planes are never passed
                // on.
                var plane = image.GetPlanes()[0];

                ByteBuffer buffer = plane.Buffer;
                // Rewind moves the position back to 0, so Remaining equals the buffer's limit and
                // the whole plane is copied.
                buffer.Rewind();

                byte[] data = new byte[buffer.Remaining()];
                buffer.Get(data);
                // The callback runs on the listener's thread before Close, so it receives a copy
                // and never the buffer itself. Closing returns the slot to the reader, which can
                // hold only a fixed number of open images.
                mImageCaptureCompleted(data);
                image?.Close();
            }
        }
    }
}
