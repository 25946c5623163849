using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bratero.IndustrialApps.Library.AppCore;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Microsoft.Identity.Client;
using Prism.Ioc;
using Prism.Unity;
using Tests.Shared;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

// The device's data folder (EssentialsHost.DataDirectory) is one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EdataCore.Tests
{
    /// <summary>
    /// AuthenticationService as AppAuthenticationModule registers it, from the embedded settings, against the stand-in
    /// sign-in on 127.0.0.1:5081: the interactive sign-in shows the authority's form as a modal page over the running app.
    /// </summary>
    public class AuthenticationServiceTests
    {
        /// <summary>The directory options the Edata app gives (031 EdataADOptions reads the same settings).</summary>
        private class Options : IIndustrialAppsADOptions
        {
            public string ClientId => global::AppCore.AppSettingsManager.Settings["CREDENTIAL_NATIVE_CLIENT_ID_B2C"];
            public string Authority => global::AppCore.AppSettingsManager.Settings["CREDENTIAL_AUTHORITY_B2C"];
            public string[] Scopes => new[] { global::AppCore.AppSettingsManager.Settings["CREDENTIAL_RESOURCE_ID_B2C"] };
        }

        private static async Task<IAuthenticationService> Start(PlatformServerHost server)
        {
            // Tokens are cached in this test's data.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", server.DataDirectory);
            EssentialsHost.DataDirectory = server.DataDirectory;
            Forms.Init(Android.App.Application.Context, null);
            await Device.InvokeOnMainThreadAsync(() => Application.Current = new Application { MainPage = new ContentPage() });
            var container = new UnityContainerExtension();
            container.RegisterInstance<IIndustrialAppsADOptions>(new Options());
            new AppAuthenticationModule().RegisterTypes(container);
            return container.Resolve<IAuthenticationService>();
        }

        /// <summary>Waits for the sign-in page, fills its inputs and taps the button with the text.</summary>
        private static async Task Answer(string button, string email = null, string password = null)
        {
            var modals = Application.Current.MainPage.Navigation.ModalStack;
            Assert.True(SpinWait.SpinUntil(() => modals.Count > 0, TimeSpan.FromSeconds(30)), "no sign-in page");
            await Device.InvokeOnMainThreadAsync(() =>
            {
                var views = ((StackLayout)((ScrollView)((ContentPage)modals.Last()).Content).Content).Children;
                foreach (var entry in views.OfType<Entry>().Where(e => e.IsVisible))
                    entry.Text = entry.AutomationId == "password" ? password : email;
                views.OfType<Button>().First(b => b.Text == button).Command.Execute(null);
            });
        }

        [Fact]
        public async Task InteractiveSignInThenSilentTokenUntilRemoved()
        {
            using var server = new PlatformServerHost("seed-edata.json");
            var authentication = await Start(server);
            AuthenticationService.RootViewController = null;
            Assert.Null(await authentication.IsUserAuthenticated());

            var login = authentication.LoginAsync();
            await Answer("Sign in", "ana.field@example.com", "edata-pass");
            var result = await login;
            Assert.Equal("ana.field@example.com", result.Account.Username);

            // Silently, from the cache: the same token while it is valid, and no page.
            Assert.Equal(result.AccessToken, (await authentication.IsUserAuthenticated()).AccessToken);
            await authentication.RemoveTokenFromSecureStore("com.example.edata");
            Assert.Null(await authentication.IsUserAuthenticated());

            // Cancelling the page ends the sign-in without a result.
            login = authentication.LoginAsync();
            await Answer("Cancel");
            Assert.Null(await login);
        }
    }
}
