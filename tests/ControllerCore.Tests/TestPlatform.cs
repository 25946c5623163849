using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionApps.Library.AppCore.Droid.Dependencies;
using Microsoft.Identity.Client;
using Microsoft.Rest;
using Xamarin.Forms;

namespace ControllerCore.Tests
{
    /// <summary>
    /// Starts the headless Android platform once (Device.RuntimePlatform "Android") and registers 009's
    /// implementations of 008's interfaces, as the app's Android head does.
    /// </summary>
    public static class TestPlatform
    {
        static TestPlatform()
        {
            Forms.Init(Android.App.Application.Context, null);
            DependencyService.Register<IPackageInformation, PackageInformation>();
            DependencyService.Register<IImageSizer, ImageSizer>();
            DependencyService.Register<IFileStore, FileStore>();
        }

        public static void Init()
        {
        }
    }

    /// <summary>
    /// The sign-in a client asks for: records the arguments and hands out the results queued by the test.
    /// </summary>
    public sealed class RecordingLoginProvider : ILoginProvider
    {
        public readonly Queue<AuthenticationResult> Results = new Queue<AuthenticationResult>();
        public readonly List<string[]> Logins = new List<string[]>();
        public readonly List<AuthenticationResult> Stored = new List<AuthenticationResult>();

        /// <summary>When set, the sign-in answers later, on the caller's thread, as an interactive sign-in page does.</summary>
        public bool AnswersOnTheCallersThread;

        public async Task<AuthenticationResult> DoLogin(string authority, string resource, string clientId, string returnUri)
        {
            Logins.Add(new[] { authority, resource, clientId, returnUri });
            if (AnswersOnTheCallersThread)
            {
                await Task.Yield();
            }
            return Results.Dequeue();
        }

        public Task<TokenCredentials> RetrieveTokenFromSecureStore() => Task.FromResult<TokenCredentials>(null);

        public void StoreTokenInSecureStore(AuthenticationResult authResult) => Stored.Add(authResult);

        public Task RemoveTokenFromSecureStore() => Task.CompletedTask;

        public Task ClearAccountCache() => Task.CompletedTask;

        public bool IsUserAuthenticated(string authority, string clientId, string returnUri) => Stored.Count > 0;

        /// <summary>A token result as MSAL returns it: account without user name, e-mail claim in the id token.</summary>
        public static AuthenticationResult Token(string accessToken, DateTimeOffset expiresOn, string email = "sam.tech@example.com")
        {
            var principal = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim("email", email) }));
            return new AuthenticationResult(accessToken, false, "uid-1", expiresOn, expiresOn, "controller", new Account(""), null,
                new[] { "scope" }, Guid.NewGuid(), "Bearer", null, principal, null, null);
        }

        private sealed class Account : IAccount
        {
            public Account(string username) { Username = username; }
            public string Username { get; }
            public string Environment => "127.0.0.1";
            public AccountId HomeAccountId => null;
        }
    }
}
