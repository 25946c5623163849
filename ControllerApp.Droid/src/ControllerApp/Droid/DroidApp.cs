/*
 * Forwards every sign-in and secure-store override of the shared App to one ILoginProvider, so
 * this class holds no login logic of its own. The Android-specific platform setup reaches the
 * shared App through the AndroidInitializer passed to its constructor.
 */
using System.Threading.Tasks;
using Bratero.EnvisionApps.ControllerApp;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Microsoft.Identity.Client;
using Microsoft.Rest;
using Xamarin.Forms.Platform.Android;

namespace ControllerApp.Droid
{
    /// <summary>
    /// The Android App: the shared App with the Android platform initializer, whose sign-in members
    /// are those of the login provider the activity gives it.
    /// </summary>
    class DroidApp : App
    {
        private FormsAppCompatActivity mainActivity;
        private ILoginProvider loginProvider;

        /// <summary>
        /// The provider is kept for the app's lifetime and is not checked for null. A null provider
        /// fails only when the first sign-in or token member is called.
        /// </summary>
        public DroidApp(FormsAppCompatActivity mainFormsActivity, ILoginProvider provider) : base(new AndroidInitializer())
        {
            mainActivity = mainFormsActivity;
            loginProvider = provider;
        }

        public override Task<AuthenticationResult> DoLogin(string authority, string resource, string clientId, string returnUri)
        {
            // The provider's task is returned without being awaited, so its failures reach whoever
            // awaits DoLogin.
            return loginProvider.DoLogin(authority, resource, clientId, returnUri);
        }

        public override Task<TokenCredentials> RetrieveTokenFromSecureStore()
        {
            return loginProvider.RetrieveTokenFromSecureStore();
        }

        public override void StoreTokenInSecureStore(AuthenticationResult user)
        {
            loginProvider.StoreTokenInSecureStore(user);
        }

        public override Task RemoveTokenFromSecureStore()
        {
            return loginProvider.RemoveTokenFromSecureStore();
        }

        public override Task ClearAccountCache()
        {
            return loginProvider.ClearAccountCache();
        }

        public override bool IsUserAuthenticated(string authority, string clientId, string returnUri)
        {
            return loginProvider.IsUserAuthenticated(authority, clientId, returnUri);
        }
    }
}
