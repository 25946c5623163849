/*
 * Drives the password generator view model after TestHost.SignIn. A test sets a reason and a
 * serial number, runs GeneratePasswordCommand, and then polls the view model's visibility flags,
 * because the result arrives after Execute returns. Every test gets a new view model with a fixed
 * date and the reason Other already set. The cases cover a known controller, an unknown serial, a
 * missing reason and a stand-alone controller id that is too short.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Bratero.EnvisionApps.ControllerApp;
using Bratero.EnvisionApps.ControllerApp.ViewModels.PageViewModels;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Prism.Navigation;
using Xunit;

namespace ControllerApp.Tests
{
    /// <summary>
    /// The password-of-the-day page through the stand-in server.
    /// </summary>
    [Collection("App")]
    public class PasswordOfTheDayTests
    {
        /// <summary>
        /// xUnit constructs the class again for each test, so each test gets a fresh view model.
        /// </summary>
        readonly PasswordGeneratorPageViewModel mPage;

        public PasswordOfTheDayTests()
        {
            TestHost.SignIn();
            // The reason Other is preset so that tests about other inputs get past the check that
            // a reason was picked.
            mPage = new PasswordGeneratorPageViewModel(new PageNavigationService(TestHost.App.Container), new CustomNavigationHelper())
            {
                SelectedDate = new DateTime(2026, 12, 5),
                SelectedReason = "Other"
            };
        }

        /// <summary>
        /// Runs the command and then polls every 20 ms until either the password or the status is
        /// visible. It gives up after 20 seconds, so a call that never finishes makes the asserts
        /// fail instead of blocking the test run.
        /// </summary>
        void Generate()
        {
            mPage.GeneratePasswordCommand.Execute();
            var clock = Stopwatch.StartNew();
            while (!mPage.IsPasswordVisible && !mPage.IsPasswordStatusVisible && clock.Elapsed < TimeSpan.FromSeconds(20))
                Thread.Sleep(20);
        }

        [Fact]
        public void ReasonsAreTheServiceReasonsByTheirTexts()
        {
            // Seven reasons are expected, listed by their display text.
            Assert.Equal(7, mPage.PasswordReasons.Count);
            Assert.Contains("Cellular Connection Bad", mPage.PasswordReasons);
        }

        [Fact]
        public void ControllerPasswordIsShownAndTheInputCleared()
        {
            mPage.SerialNo = "NGC-0401";

            Generate();

            Assert.True(mPage.IsPasswordVisible);
            Assert.Equal(PasswordGenerationStatus.Success, mPage.PasswordDetails.Status);
            // A successful password is expected to be eight characters, all of them digits.
            Assert.Equal(8, mPage.PasswordDetails.Result.Length);
            Assert.True(mPage.PasswordDetails.Result.All(char.IsDigit));
            // The serial number input is emptied after a success.
            Assert.Equal(string.Empty, mPage.SerialNo);
        }

        [Fact]
        public void UnknownControllerShowsTheServiceStatus()
        {
            mPage.SerialNo = "NO-SUCH-SERIAL";

            Generate();

            Assert.False(mPage.IsPasswordVisible);
            // An unknown serial keeps the password hidden and shows the service's status name as
            // text.
            Assert.Equal("NoControllerFound", mPage.PasswordStatus);
        }

        /// <summary>With no reason picked yet, no password is asked for (the service would give reason 0's).</summary>
        [Fact]
        public void WithoutAReasonNoPasswordIsAsked()
        {
            mPage.SelectedReason = "Select Reason";
            mPage.SerialNo = "NGC-0401";

            mPage.GeneratePasswordCommand.Execute();
            var clock = Stopwatch.StartNew();
            // The loop also stops when the toast line appears in DialogConsole, because without a
            // reason neither visibility flag may ever turn on.
            while (!Plugins.DialogConsole.Lines.Contains("[toast] Please select a reason.") && !mPage.IsPasswordVisible && !mPage.IsPasswordStatusVisible && clock.Elapsed < TimeSpan.FromSeconds(20))
                Thread.Sleep(20);

            Assert.False(mPage.IsPasswordVisible);
            Assert.Null(mPage.PasswordDetails);
        }

        [Fact]
        public void StandAloneNeedsTheFullControllerIdBeforeAsking()
        {
            mPage.IsStandAlone = true;
            mPage.ControllerGUID = "too-short";

            // There is no polling here: the id check is expected to fail inside Execute itself, so
            // PasswordDetails stays null.
            mPage.GeneratePasswordCommand.Execute();

            Assert.True(mPage.IsGUIDValidationVisisble);
            Assert.Null(mPage.PasswordDetails);
        }
    }
}
