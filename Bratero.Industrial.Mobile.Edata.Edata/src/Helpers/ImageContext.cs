using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.IO;
using System.Threading.Tasks;
using Telerik.Maui.Controls;

namespace Bratero.Industrial.Mobile.Edata.Edata.Helpers
{
    /// <summary>
    /// Context object exposed through the TemplateBindingSource.Context property when using a user defined ControlTemplate.
    /// Has properties and methods providing functionality for the most natural and common scenarios.
    /// </summary>
    public class ImageContext : BindableObject, IImageContext
    {
        /// <summary>
        /// Bindable Property for RadImageEditor.
        /// </summary>
        public static readonly BindableProperty ImageEditorProperty = BindableProperty.Create("ImageEditor", typeof(RadImageEditor), typeof(ImageContext));

        /// <summary>
        /// Property for RadImageEditor
        /// </summary>
        public RadImageEditor ImageEditor
        {
            get { return (RadImageEditor)GetValue(ImageEditorProperty); }
            set { SetValue(ImageEditorProperty, value); }
        }

        /// <summary>
        /// Saves the image in the provided output stream.
        /// </summary>
        /// <param name="outputStream">The output stream in which to save the image.</param>
        /// <param name="imageFormat">The format in which to save the image.</param>
        /// <param name="imageQuality">The quality of the saved image.</param>
        /// <returns>Task</returns>
        public async Task SaveAsync(Stream outputStream, ImageFormat imageFormat, double imageQuality)
        {
            // With no editor attached, the task completes without writing anything to
            // outputStream, and no error reaches the caller.
            if (ImageEditor != null)
            {
                await ImageEditor.SaveAsync(outputStream, imageFormat, imageQuality);
            }
        }

        /// <summary>
        /// Saves the image in the provided output stream, constraining it by the given maximum size parameter.
        /// </summary>
        /// <param name="outputStream">The output stream in which to save the image.</param>
        /// <param name="imageFormat">The format in which to save the image.</param>
        /// <param name="imageQuality">The quality of the saved image.</param>
        /// <param name="maximumSize">The maximum size that the image should take when saved.</param>
        /// <returns>Task</returns>
        public async Task SaveAsync(Stream outputStream, ImageFormat imageFormat, double imageQuality, Size maximumSize)
        {
            // Same as the plain overload when no editor is attached: nothing is written to the
            // stream.
            if (ImageEditor != null)
            {
                await ImageEditor.SaveAsync(outputStream, imageFormat, imageQuality, maximumSize);
            }
        }

        /// <summary>
        /// Saves the image in the provided output stream, scaling it by the given scale factor.
        /// </summary>
        /// <param name="outputStream">The output stream in which to save the image.</param>
        /// <param name="imageFormat">The format in which to save the image.</param>
        /// <param name="imageQuality">The quality of the saved image.</param>
        /// <param name="scaleFactor">The factor for scaling the saved image.</param>
        /// <returns>Task</returns>
        public async Task SaveAsync(Stream outputStream, ImageFormat imageFormat, double imageQuality, double scaleFactor)
        {
            // Same as the plain overload when no editor is attached: nothing is written to the
            // stream.
            if (ImageEditor != null)
            {
                await ImageEditor.SaveAsync(outputStream, imageFormat, imageQuality, scaleFactor);
            }
        }

        /// <summary>
        /// Calls the basic Cancel command of RadImageEditor for the current interactive mode operation.
        /// </summary>
        public void DiscardCroppedImage()
        {
            if (ImageEditor != null)
            {
                
                // Cancels the current interactive operation before the source changes, so the
                // pending crop is not applied to the newly set image.
                ImageEditor.CancelInteractiveCommand.Execute(null);
                // Restores the uncropped capture. App.CameraCaptureResponse must be set whenever
                // an editor is attached.
                ImageEditor.Source = App.CameraCaptureResponse.ImageForManualCrop;
            }
        }
    }
}
