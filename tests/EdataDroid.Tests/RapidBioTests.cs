using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria;
using Bratero.IndustrialApps.Edata;
using Bratero.IndustrialApps.Edata.Dependencies;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialApps.Edata.ViewModel.PageViewModels;
using Bratero.IndustrialApps.Edata.Views;
using Bratero.IndustrialApps.Library.AppCore.Models;
using Prism.Navigation;
using SkiaSharp;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

// App.CameraCaptureResponse and ProcessImage's results are static: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EdataDroid.Tests
{
    /// <summary>The app as a platform head makes it, without the Android account sync.</summary>
    public sealed class TestApp : App
    {
        public override void InitAutosync()
        {
        }

        public override void TriggerAutosync()
        {
        }
    }

    /// <summary>
    /// The RBI result page's Accept (RapidBioPageViewModel.Proceed, then ProcessResults) on a manually
    /// cropped strip, in the running app with 032's file store, point reader and image checks found
    /// through their [assembly: Dependency] attributes, as Forms.Init finds them.
    /// </summary>
    public class RapidBioTests
    {
        private static readonly object sLock = new object();

        private static void StartApp()
        {
            lock (sLock)
            {
                if (Application.Current is TestApp) return;
                string data = Directory.CreateTempSubdirectory("edatadroid-rbi-").FullName;
                EssentialsHost.DataDirectory = data;
                SQLiteHelper.CreateTables(Path.Combine(data, "Edata.db3"));
                // Loaded before Forms.Init so that its Dependency attributes are found.
                _ = typeof(Bratero.IndustrialApps.Edata.Droid.AutoSync.FileSystem).Assembly;
                Forms.Init(Android.App.Application.Context, null);
                Application.Current = new TestApp();
            }
        }

        /// <summary>
        /// A 300 x 40 strip test area (PNG): light background with a test line (40 %) and a control line
        /// (55 %), each a dark Gaussian band.
        /// </summary>
        private static byte[] Strip(double background, double testLineDepth)
        {
            var rnd = new Random(1);
            using var bitmap = new SKBitmap(300, 40);
            for (int y = 0; y < 40; y++)
            {
                for (int x = 0; x < 300; x++)
                {
                    double gray = background + (rnd.NextDouble() - 0.5) * 6;
                    gray -= testLineDepth * Math.Exp(-Math.Pow(x / 300.0 - 0.40, 2) / (2 * 0.012 * 0.012));
                    gray -= 100 * Math.Exp(-Math.Pow(x / 300.0 - 0.55, 2) / (2 * 0.012 * 0.012));
                    byte v = (byte)Math.Clamp(Math.Round(gray), 0, 255);
                    bitmap.SetPixel(x, y, new SKColor(v, v, v));
                }
            }
            using var image = SKImage.FromBitmap(bitmap);
            using var png = image.Encode(SKEncodedImageFormat.Png, 100);
            return png.ToArray();
        }

        /// <summary>
        /// Opens the result page as the camera page does, with the crop of the strip saved as the
        /// crop view leaves it, taps Accept and waits for the result.
        /// </summary>
        private static async Task<(RapidBioPageViewModel vm, Page page)> AcceptManualCrop(byte[] crop)
        {
            StartApp();
            App.WebUser = new LoggedInUser { UserId = 101, EmailAddress = "ana.field@example.com" };
            App.Instance.SelectedSite = new SiteDetails { SiteId = 5900, SiteDisplayText = "Boiler house" };
            var samples = new ContentPage { Title = "Samples" };
            App.Instance.MainPage = new NavigationPage(samples);
            string image4 = await DependencyService.Get<IFileSystem>().SaveImage(App.MAGICWAND_IMAGES_FOLDER_NAME, "Image4_" + Guid.NewGuid(), crop);
            App.CameraCaptureResponse = new CaptureMessageResponse { Image4 = image4, IsImageManuallyCropped = true };

            // The samples page's navigation service (as Prism gives each page), opening the page as the camera page does.
            var navigation = new PageNavigationService(App.Instance.Container) { Page = samples };
            var result = await navigation.NavigateAsync("RapidBioPage", new NavigationParameters { { "TabId", 2 }, { "MeasurementInstanceId", 59011 }, { "UnitOfMeasure", "CFU/mL" } });
            Assert.True(result.Success, result.Exception?.ToString());
            var page = App.Instance.MainPage.Navigation.NavigationStack.Last();
            var vm = (RapidBioPageViewModel)page.BindingContext;
            Assert.True(vm.IsVisibleImageConfirmationView);
            vm.ManuallyCroppedImageBytes = crop;

            var accept = page.LogicalChildren.OfType<Element>().SelectMany(Descendants).OfType<Button>().Single(b => b.AutomationId == "AcceptButton");
            ((IButtonController)accept).SendClicked();
            for (int i = 0; i < 300 && (vm.IsLoading || vm.IsVisibleImageConfirmationView && App.Instance.MainPage.Navigation.NavigationStack.Contains(page)); i++)
            {
                await Task.Delay(50);
            }
            return (vm, page);
        }

        private static System.Collections.Generic.IEnumerable<Element> Descendants(Element element)
            => new[] { element }.Concat(element.LogicalChildren.SelectMany(Descendants));

        private static async Task<EdataSyncActionEntity> QueuedImage4(string path)
            => Assert.Single(await SQLiteHelper.DB.Table<EdataSyncActionEntity>().ToListAsync(), a => a.SyncParameter.Contains(Path.GetFileName(path)));

        [X64Fact]
        public async Task Accept_CountsTheStripRenamesTheImageAndQueuesItsUpload()
        {
            var (_, page) = await AcceptManualCrop(Strip(200, 30));

            Assert.Equal(20000, App.CameraCaptureResponse.ImageReadingValue);
            Assert.InRange(App.CameraCaptureResponse.AABRatio.Value, 0.20, 0.26);
            Assert.DoesNotContain(page, App.Instance.MainPage.Navigation.NavigationStack);
            string image4 = App.CameraCaptureResponse.Image4;
            Assert.True(File.Exists(image4));
            Assert.StartsWith("Success_", Path.GetFileName(image4));
            Assert.Contains("_4_ManualCrop_ratio_", image4);
            var upload = await QueuedImage4(image4);
            Assert.Equal(("SaveRBIImages", 5900L, SyncActionStatusType.Pending), (upload.SyncAction, upload.SiteId, upload.SyncStatus));
            Assert.Contains("\"ReadingValue\":20000", upload.SyncParameter);
        }

        [X64Fact]
        public async Task Accept_OnATooBrightCrop_ShowsTheCalculationFailure()
        {
            var (vm, page) = await AcceptManualCrop(Strip(255, 0));

            Assert.True(vm.IsVisibleCalculationFailureView);
            Assert.Contains(RapidBioPageViewModel.BacteriaCalculation.GetErrorMessage(CalculationErrorValue.ImageUnacceptableTooBright), vm.CalculationErrorMessage);
            Assert.Null(App.CameraCaptureResponse.ImageReadingValue);
            Assert.Contains(page, App.Instance.MainPage.Navigation.NavigationStack);
            Assert.StartsWith("Failure_", Path.GetFileName(App.CameraCaptureResponse.Image4));
            Assert.Contains("_4_ManualCropProcessingFailure_", App.CameraCaptureResponse.Image4);
            await QueuedImage4(App.CameraCaptureResponse.Image4);
        }
    }
}
