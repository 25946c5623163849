/*
 * Writes a supplied stream to a file in external storage and asks Android to open it as a PDF.
 * OpenFile starts LaunchFile without awaiting it, so it returns before the copy and launch
 * complete.
 */
using System;
using System.IO;
using Android.Content;
using Android.Net;
using Android.OS;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.Library.AppCore.Droid.Dependencies
{
    public class FileController : IFileController
    { 
        public static void Init()
        { }

        public void OpenFile(Stream file, string name)
        {
            LaunchFile(file, name);
        }

        private async void LaunchFile(Stream file, string name)
        {
            try
            {
            // The file goes directly into the external storage root under the given name,
            // overwriting any existing file.
            string storagePath = Android.OS.Environment.ExternalStorageDirectory.Path;
            string filePath = System.IO.Path.Combine(storagePath, name);

            // The stream is rewound first, so it must support seeking; copying starts at byte zero
            // wherever the caller left the position.
            file.Position = 0;
            using (var outStream = File.Create(filePath))
            {
                byte[] buf = new byte[1024];
                int len;

                while ((len = await file.ReadAsync(buf, 0, 1024)) > 0)
                {
                    await outStream.WriteAsync(buf, 0, len);
                }
            }

            Java.IO.File fi = new Java.IO.File(filePath);
            Intent intent = new Intent(Intent.ActionView);
            Android.Net.Uri uri = Android.Net.Uri.FromFile(fi);
            intent.SetDataAndType(uri, "application/pdf");
            intent.SetFlags(ActivityFlags.ClearTop);            
            Forms.Context.StartActivity(intent);
            }
            catch (Exception ex)
            {
                // Failures go only to debug output; the caller is never told.
                System.Diagnostics.Debug.WriteLine(ex);
            }
        }
    }
}
