/*
 * Turns one camera frame into saved images and a success flag for the camera page view model.
 * ProcessFrame crops a horizontal band from the frame. It then saves the raw frame and the band in
 * parallel, with a copy of the band kept for manual cropping, and runs an edge scan on the band at
 * the same time. The scan's results are read back from ProcessImage's static properties. If a
 * strip is found, the strip and its test area are saved as well. All file names, the test area
 * size and its pixels then go to the view model.
 */
using Android.Graphics;
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;
using Bratero.Industrial.Mobile.Edata.Edata.ViewModel.PageViewModels;

namespace Bratero.Industrial.Mobile.Edata.Edata.Platforms.Android.Dependencies
{
    public class ImageCrop : IImageCrop
    {
        #region Private Fields

        private Bitmap mFullCameraView;
        private Bitmap stripImage;
        private Bitmap stripTestAreaImage;

        private int stripTestAreaHeight;
        private int stripTestAreaWidth;

        private int[] points;
        private byte[] image4;
        /// <summary>
        /// The band starts at 45% of the frame height and is 20% of it tall. For a 1000-pixel-high
        /// frame it covers rows 450 to 649 at full width.
        /// </summary>
        private const double yStripPostion = 0.45;
        private const double heightForCrop = 0.2;


        string mImage1 = string.Empty;
        string mImage2 = string.Empty;
        string mImage3 = string.Empty;
        string mImage4 = string.Empty;
        IFileStore mFileSystem = new FileStore();
        readonly RBICameraPageViewModel VmInstance = RBICameraPageViewModel.Instance;
        #endregion

        #region Public Methods

        public async Task<string> ProcessFrame(byte[] imageByte)
        {
            Bitmap bmp = await BitmapFactory.DecodeByteArrayAsync(imageByte, 0, imageByte.Length);
            Guid uniqueFileName = Guid.NewGuid();
            Bitmap unrotatedStripImage = null;
            float unrotatedStripAngle = 0f;
            mFullCameraView = bmp;
            // Reads mFullCameraView, so it must run after the assignment above. It is null if
            // cropping throws.
            Bitmap croppedImage = GetViewFinderImage();
            Bitmap cannyBitmap = null;
            Bitmap blurImage = null;


            var task1 = Task.Run(async () =>
            {
                mImage1 = await SaveImage("Image1_" + uniqueFileName.ToString(), imageByte);
            });

            var task2 = Task.Run(async () =>
            {
                mImage2 = await SaveImage("Image2_" + uniqueFileName.ToString(), await croppedImage.BitmapToBytes());
                mImage4 = "Image4_" + uniqueFileName.ToString();
                App.CameraCaptureResponse.UniqueImageName = mImage4;
                string duplicateFile = "Duplicate_Image2_" + uniqueFileName + ".jpg";
                App.CameraCaptureResponse.ImageForManualCrop = mFileSystem.CreateCopy(App.MAGICWAND_IMAGES_FOLDER_NAME, mImage2, duplicateFile);
            });

            // ProcessImage's properties are filled by ScanImageForEdges, so they are read only
            // after that call returns within this task.
            var task3 = Task.Run(() =>
            {
                stripImage = ProcessImage.ScanImageForEdges(croppedImage, true);
                stripTestAreaImage = ProcessImage.StripTestAreaImage;
                cannyBitmap = ProcessImage.CannyBitmap;
                unrotatedStripImage = ProcessImage.UnRotatedStrip;
                unrotatedStripAngle = ProcessImage.UnRotatedStripAngle;
                blurImage = ProcessImage.BlurImage;
            });

            // All three tasks must finish before the strip result is checked, because task3 sets
            // stripImage and stripTestAreaImage.
            await Task.WhenAll(task1, task2, task3);

            // A null strip means no strip was found. Both later images are then marked empty, so
            // the result reports failure.
            if (stripImage is not null)
            {
                //Crop suceess
                var task4 = Task.Run(async () =>
                {
                    mImage3 = await SaveImage("Image3_" + uniqueFileName.ToString(), await stripImage.BitmapToBytes());
                });

                var task5 = Task.Run(async () =>
                {
                    mImage4 = "Image4_" + uniqueFileName.ToString();
                    App.CameraCaptureResponse.UniqueImageName = mImage4;
                    // Without a test area, mImage4 is cleared. That alone makes the result a
                    // failure, even though the strip image was saved.
                    if (stripTestAreaImage is not null)
                    {
                        stripTestAreaHeight = stripTestAreaImage.Height;
                        stripTestAreaWidth = stripTestAreaImage.Width;
                        GetPoints(stripTestAreaImage);
                        image4 = await stripTestAreaImage?.BitmapToBytes();
                        mImage4 = await SaveImage("Image4_" + uniqueFileName.ToString(), image4);
                    }
                    else
                    {
                        mImage4 = string.Empty;
                    }
                });
                await Task.WhenAll(task4, task5);
            }
            else
            {
                mImage3 = string.Empty;
                mImage4 = string.Empty;
            }

            // Success needs both the strip image and the test area image saved. The raw frame and
            // the band are not checked here.
            if (string.IsNullOrEmpty(mImage3) || string.IsNullOrEmpty(mImage4))
            {
                PushToSuccessOrFailscreen(false, image4);
            }
            else
            {
                PushToSuccessOrFailscreen(true, image4);
            }
            // Always empty; the results reach the view model instead.
            return "";
        }
        #endregion

        #region Private Methods
        private Bitmap GetViewFinderImage()
        {
            try
            {

                Bitmap bitmap = Bitmap.CreateBitmap(mFullCameraView,
                    0, (Int32)(mFullCameraView.Height * yStripPostion),
                    mFullCameraView.Width,
                    (Int32)(mFullCameraView.Height * heightForCrop));
                return bitmap;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        private void GetPoints(Bitmap bm)
        {
            // Holds one ARGB int per pixel in row order, with a stride equal to the width. A
            // 100x20 test area gives 2000 entries.
            points = new int[bm.Width * bm.Height];
            bm.GetPixels(points, 0, bm.Width, 0, 0, bm.Width, bm.Height);
        }

        private void PushToSuccessOrFailscreen(bool status, byte[] imgBytes)
        {
            try
            {
                // Any exception from the view model is caught and dropped, so ProcessFrame still
                // returns.
                VmInstance.GetProcessedFiles(mImage1, mImage2, mImage3, mImage4, status, stripTestAreaHeight, stripTestAreaWidth, points, imgBytes);
            }
            catch (Exception error)
            {
            }
        }

        private async Task<string> SaveImage(string filename, byte[] bytes)
        {
            // Returns the name or path the file store reports, which becomes mImage1 to mImage4.
            string fileToSave = await mFileSystem.SaveImage(App.MAGICWAND_IMAGES_FOLDER_NAME, filename, bytes);
            return fileToSave;
        }

        #endregion
    }
}
