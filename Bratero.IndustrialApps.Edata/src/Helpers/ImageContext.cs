/*
 * Bindable wrapper that forwards image saves and crop cancellation to a RadImageEditor set through
 * its ImageEditor property. Every method does nothing while no editor is attached, so callers get
 * a completed task and the stream is left unwritten. Discarding a crop first cancels the editor's
 * active interactive command, then reloads the image kept in App.CameraCaptureResponse for manual
 * cropping.
 */
using System.Threading.Tasks;

using Xamarin.Forms;

using Telerik.XamarinForms.ImageEditor;
using System.IO;
using Xamarin.Essentials;

namespace Bratero.IndustrialApps.Edata.Helpers
{
    public class ImageContext : BindableObject, IImageContext
    {
        /// <summary>
        /// Registered as a bindable property so XAML can bind the editor instance into this
        /// context.
        /// </summary>
        public static readonly BindableProperty ImageEditorProperty =
                                                 BindableProperty.Create("ImageEditor", typeof(RadImageEditor), typeof(ImageContext), null);

        public RadImageEditor ImageEditor
        {
            get { return (RadImageEditor)GetValue(ImageEditorProperty); }
            set { SetValue(ImageEditorProperty, value); }
        }

        public async Task SaveAsync(Stream outputStream, ImageFormat imageFormat, double imageQuality)
        {
            if (ImageEditor != null)
            {
                await ImageEditor.SaveAsync(outputStream, imageFormat, imageQuality);
            }
        }
        /// <summary>
        /// The overloads differ only in how output size is limited: by a maximum size or by a scale
        /// factor.
        /// </summary>
        public async Task SaveAsync(Stream outputStream, ImageFormat imageFormat, double imageQuality, Xamarin.Forms.Size maximumSize)
        {
            if (ImageEditor != null)
            {
                await ImageEditor.SaveAsync(outputStream, imageFormat, imageQuality, maximumSize);
            }
        }

        public async Task SaveAsync(Stream outputStream, ImageFormat imageFormat, double imageQuality, double scaleFactor)
        {
            if (ImageEditor != null)
            {
                await ImageEditor.SaveAsync(outputStream, imageFormat, imageQuality, scaleFactor);
            }
        }

        public void DiscardCroppedImage()
        {
            if (ImageEditor != null)
            {
                ImageEditor.CancelInteractiveCommand.Execute(null);
                ImageEditor.Source = App.CameraCaptureResponse.ImageForManualCrop;
            }
        }
    }
}
