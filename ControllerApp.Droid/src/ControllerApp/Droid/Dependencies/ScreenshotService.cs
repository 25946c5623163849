/*
 * Captures the current activity's whole window as a PNG, saves it through
 * FileSystem.SaveFileToGallery and returns the saved path. The Context property throws when no
 * current activity is set.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Plugin.CurrentActivity;
using System;
using System.IO;
using System.Threading.Tasks;
using AndroidPath = Android.OS.Environment;

namespace ControllerApp.Droid.Dependencies
{
    public class ScreenshotService : IScreenshotService
    {
        private Activity Context
        {
            get
            {
                return CrossCurrentActivity.Current.Activity ?? throw new System.NullReferenceException(
                           "Current Context/Activity is null, ensure that the MainApplication.cs file is setting the CurrentActivity in your source code so the Screenshot can use it.");
            }
        }

        public async Task<string> SaveScreenshot(string fileName, bool forEmailAttachment)
        {
            // The capture is taken one second after the call, so the image shows the window as it
            // looks at that moment.
            await Task.Delay(1000);
            var rootView = Context.Window.DecorView.RootView;
            // The bitmap matches the root view's size in pixels at 4 bytes per pixel. A view with
            // zero width or height makes Bitmap.CreateBitmap throw.
            using (var screenshot = Bitmap.CreateBitmap(rootView.Width, rootView.Height, Bitmap.Config.Argb8888))
            {
                Canvas canvas = new Canvas(screenshot);
                rootView.Draw(canvas);
               
                using (var bitmapStream = new MemoryStream())
                {
                    screenshot.Compress(Bitmap.CompressFormat.Png, 90, bitmapStream);
                    var fileSystem = new FileSystem();
                    return fileSystem.SaveFileToGallery(fileName, bitmapStream.ToArray(), forEmailAttachment);
                }
            }
        }
    }
}
