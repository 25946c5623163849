/*
 * Checks image upload sizing and the ImageUploader and FeedBackControl controls on the headless
 * Xamarin.Forms platform. Sizing goes through Utilities: GetImageDimensions measures a file,
 * ResizeImage computes a size within the limits, and its byte overload scales the image through
 * the registered IImageSizer. Control tests set properties, or the text of child views found with
 * FindByName, then read back validity, error text and picker items.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionApps.Library.AppCore.CustomControls;
using Bratero.EnvisionPlatform.Library.Model.Tco;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;

namespace ControllerCore.Tests
{
    /// <summary>
    /// The rules of 008's ImageUploader (validation, resizing through IImageSizer) and FeedBackControl
    /// (category filter, required fields, length limit), on the headless platform.
    /// </summary>
    public class ControlsTests
    {
        public ControlsTests()
        {
            // Init has an empty body; calling it makes TestPlatform's static constructor run once
            // per process, so Forms is initialised and the platform services are registered before
            // any control is built.
            TestPlatform.Init();
        }

        /// <summary>
        /// First case: 4000 exceeds 270, so the scale is 270 / 4000 = 0.0675 and the height becomes
        /// 3000 × 0.0675 = 202.5. Second case: 200 is already under 1000, so the size stays 200 ×
        /// 100. The height limit is int.MaxValue, so only the width constrains.
        /// </summary>
        [Theory]
        [InlineData(4000, 3000, 270, 270, 202.5)]
        [InlineData(200, 100, 1000, 200, 100)]
        public void UploadSizeFitsTheWidthLimitAndNeverEnlarges(double width, double height, double maxWidth, double expectedWidth, double expectedHeight)
        {
            Assert.Equal(new Size(expectedWidth, expectedHeight), Utilities.ResizeImage(width, height, int.MaxValue, maxWidth));
        }

        [Fact]
        public async Task PickedImageIsMeasuredAndScaledToPng()
        {
            var path = Path.Combine(Path.GetTempPath(), "controllercore-" + System.Guid.NewGuid() + ".png");
            using (var bitmap = new SKBitmap(540, 360))
            using (var file = File.Create(path))
                bitmap.Encode(file, SKEncodedImageFormat.Png, 100);

            // With a 270 width limit, 540 × 360 is halved to 270 × 180, which the decoded PNG must
            // match.
            var size = await Utilities.GetImageDimensions(path);
            var newSize = Utilities.ResizeImage(size.Width, size.Height, int.MaxValue, 270);
            byte[] png = await Utilities.ResizeImage(File.ReadAllBytes(path), newSize.Width, newSize.Height);
            File.Delete(path);

            using (var resized = SKBitmap.Decode(png))
                Assert.Equal((540.0, 360.0, 270, 180), (size.Width, size.Height, resized.Width, resized.Height));
        }

        [Fact]
        public void UploaderRequiresAnImageUnlessAnOutsideErrorComesFirst()
        {
            var uploader = new ImageUploader();

            Assert.False(uploader.Validate());
            Assert.Equal("Required.", uploader.ErrorMessage);

            // As asserted, an outside message does not replace the required-image error while no
            // image is set.
            uploader.ExternalErrorMessage = "Too large";
            Assert.False(uploader.Validate());
            Assert.Equal("Required.", uploader.ErrorMessage);

            uploader.ExternalErrorMessage = "";
            uploader.Required = false;
            Assert.True(uploader.Validate());
            Assert.Equal(("", true), (uploader.ErrorMessage, uploader.IsValid));
        }

        [Fact]
        public void FeedbackOffersOnlyTheIssuesOfTheChosenCategory()
        {
            var control = new FeedBackControl();
            control.IssueTypeList = new List<ResponseItem>
            {
                new ResponseItem { Id = "1", Description = "Slow", Group = "Performance" },
                new ResponseItem { Id = "2", Description = "Crash", Group = "Stability" },
            };
            control.CategoryList = new List<ResponseItem>
            {
                new ResponseItem { Id = "P", Description = "Performance" },
                new ResponseItem { Id = "S", Description = "Stability" },
            };
            var issues = control.FindByName<FreshEssentials.BindablePicker>("IssuePicker");
            Assert.Equal(2, issues.ItemsSource.Count);

            // Index 1 is the second CategoryList entry, so Category becomes its Description and
            // only issues whose Group equals it remain.
            control.FindByName<FreshEssentials.BindablePicker>("CategoryPicker").SelectedIndex = 1;

            Assert.Equal("Stability", control.Category);
            Assert.Equal(new[] { "Crash" }, issues.ItemsSource.Cast<ResponseItem>().Select(i => i.Description));
        }

        [Theory]
        [InlineData(null, "text", false, "Issue Type is required.")]
        [InlineData("Crash", "   ", false, "Additional Description is required.")]
        [InlineData("Crash", "It closes", true, null)]
        public void FeedbackSendNeedsAnIssueTypeAndADescription(string issueType, string description, bool valid, string error)
        {
            var control = new FeedBackControl { IssueType = issueType };
            control.FindByName<Editor>("AddDescription").Text = description;

            // SendClicked runs validation. A missing issue type gives its own message, and in the
            // second case a description of only spaces counts as empty.
            control.SendButton.SendClicked();

            Assert.Equal(valid, control.IsValid);
            if (error != null)
            {
                Assert.Equal(error, control.FindByName<Label>("DescriptionError").Text);
            }
        }

        [Fact]
        public void FeedbackDescriptionOver2000CharactersIsInvalidUntilShortened()
        {
            var control = new FeedBackControl();
            var editor = control.FindByName<Editor>("AddDescription");
            var error = control.FindByName<Label>("DescriptionError");

            // 2001 characters fails validation and shows the error without pressing send; 2000
            // passes and hides it, so the limit includes 2000.
            editor.Text = new string('a', 2001);
            Assert.Equal((false, true), (control.IsValid, error.IsVisible));

            editor.Text = new string('a', 2000);
            Assert.Equal((true, false), (control.IsValid, error.IsVisible));
        }
    }
}
