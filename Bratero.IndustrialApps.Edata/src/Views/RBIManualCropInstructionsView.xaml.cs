/*
 * Shows crop instructions as an animated GIF in a web view, built from inline HTML and styled with
 * an app-level background color. The constructor loads the XAML, reads the binding context and
 * then builds the web view source.
 */
using Bratero.IndustrialApps.Edata.ViewModel.PageViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RBIManualCropInstructionsView : ContentView
	{
		RapidBioPageViewModel mBindingContextVM;
		private const string CROP_INSTRUCTIONS_GIF = "CropInstuctions.GIF";
		public RBIManualCropInstructionsView()
		{
			InitializeComponent();
			// The "as" cast gives null when the binding context is not a RapidBioPageViewModel.
			mBindingContextVM = this.BindingContext as RapidBioPageViewModel;
			SetUpCropInstructionWebView();
		}
		private void SetUpCropInstructionWebView()
		{
			HtmlWebViewSource cropInstructionHtmlWebViewSource = new HtmlWebViewSource();
			// On Android the GIF is addressed through the bundled-asset path; other platforms get
			// the bare file name.
			string gifPath = Device.RuntimePlatform == Device.Android ? "file:///android_asset/" + CROP_INSTRUCTIONS_GIF : CROP_INSTRUCTIONS_GIF;
			// The resource key must exist in the application resources, or the indexer throws.
			string gifBackgroundColor = Application.Current.Resources[$"CroppingInstructionsGIFBackgroundColor"].ToString();
			cropInstructionHtmlWebViewSource.Html = $@"<html>
						<body style='background: {gifBackgroundColor};'>
						<img src='{gifPath}'  style='width:100%;height:100%;' />
						</body></html>";
			CropInstructionsWebView.Source = cropInstructionHtmlWebViewSource;
		}
		private void SetUpImageEditorWithImage()
		{
			// When there is no image to crop, whether null or empty, the editor is left unchanged.
			if (!string.IsNullOrEmpty(App.CameraCaptureResponse.ImageForManualCrop))
			{
				imageEditor.Source = App.CameraCaptureResponse.ImageForManualCrop;
				Device.BeginInvokeOnMainThread(() =>
				{
					Telerik.XamarinForms.ImageEditor.Commands.CropCommandContext cropContext = new Telerik.XamarinForms.ImageEditor.Commands.CropCommandContext();
					cropContext.Bounds = new Rectangle(0, 0, 400, 400);
				});
			}
		}
	}
}
