/*
 * Wraps the generated lite configurator API client with sign-in and token handling for a
 * Xamarin.Forms app. The constructor picks the service URL and builds default request headers.
 * Authenticate gets a token through a login provider resolved from the DependencyService, turns it
 * into bearer credentials and stores it. The two API methods first call ValidateAndRefreshToken,
 * which re-runs Authenticate when the cached result has expired, and then return the response
 * body. Authenticate must therefore succeed before the API calls for their requests to carry a
 * token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionPlatform.EnvisionLiteConfiguratorClient;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using Microsoft.Identity.Client;
using Microsoft.Rest;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.Library.AppCore
{
    public class LiteConfiguratorServiceClient : EnvisionLiteConfiguratorApi, IAuthenticator, INotifyPropertyChanged
    {
        /// <summary>
        /// The B2C flag is read once, when the class is first used, so changing
        /// GlobalSettings.IsAlarmB2CEnable afterwards doesn't change the base URL of new clients
        /// unless this field is reassigned.
        /// </summary>
        public static string LITECONFIGURATORAPP_API_URL = GlobalSettings.IsAlarmB2CEnable ? GlobalSettings.LITECONFIGURATORAPP_API_URL_B2C : GlobalSettings.LITECONFIGURATORAPP_API_URL;

        public LiteConfiguratorServiceClient()
                : base(new Uri(LITECONFIGURATORAPP_API_URL))
        {
            // Building the headers needs an IPackageInformation registration in the
            // DependencyService; without one, constructing the client throws.
            ServiceHeaders = CreateEncodingRequestHeader();
        }
        private ILoginProvider mLoginProvider;
        public AuthenticationResult LoginResult { get; set; }
        public Dictionary<string, List<string>> ServiceHeaders { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        public bool IsAuthenticated
        {
            // Tracks only whether credentials were set, not whether the token behind them has
            // expired.
            get { return this.Credentials != null; }
        }

        public bool IsTokenAvailable
        {
            get
            {
                // Blocks the caller until the secure-store lookup completes. It fails if no login
                // provider has been set yet by SetLoginProvider or Authenticate.
                return Task.Run(() => mLoginProvider.RetrieveTokenFromSecureStore()).Result != null;
            }
        }
        public string CurrentUserName { get; private set; }

        public void Init()
        {

        }

        /// <summary>
        /// Returns null when offline or when the provider yields nothing. In that case any
        /// credentials set by an earlier call are kept.
        /// </summary>
        public async Task<AuthenticationResult> Authenticate(bool isConnected)
        {
            if (mLoginProvider == null)
            {
                SetLoginProvider(DependencyService.Get<ILoginProvider>());
            }
            await mLoginProvider.RetrieveTokenFromSecureStore();
            // Reset first so an offline call returns null instead of the previous result.
            LoginResult = null;
            if (isConnected)
            {
                // The branches differ only in the non-B2C return URI; B2C passes the same four
                // arguments on both platforms.
                if (Device.RuntimePlatform == "Android")
                {
                    if (GlobalSettings.IsAlarmB2CEnable)
                    {
                        LoginResult = await mLoginProvider?.DoLogin(GlobalSettings.CREDENTIAL_AUTHORITY_B2C, GlobalSettings.LITECONFIGURATORAPP_CREDENTIAL_RESOURCE_ID_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RETURN_URI_B2C);
                    }
                    else
                    {
                        LoginResult = await mLoginProvider?.DoLogin(GlobalSettings.CREDENTIAL_AUTHORITY, GlobalSettings.LITECONFIGURATORAPP_CREDENTIAL_RESOURCE_ID, GlobalSettings.CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RETURN_URI_ANDROID);
                    }
                }
                else
                {
                    if (GlobalSettings.IsAlarmB2CEnable)
                    {
                        LoginResult = await mLoginProvider?.DoLogin(GlobalSettings.CREDENTIAL_AUTHORITY_B2C, GlobalSettings.LITECONFIGURATORAPP_CREDENTIAL_RESOURCE_ID_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RETURN_URI_B2C);
                    }
                    else
                    {
                        LoginResult = await mLoginProvider?.DoLogin(GlobalSettings.CREDENTIAL_AUTHORITY, GlobalSettings.LITECONFIGURATORAPP_CREDENTIAL_RESOURCE_ID, GlobalSettings.CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RETURN_URI_IOS);
                    }
                }
            }

            if (LoginResult?.AccessToken != null)
            {
                SetCredentials(new TokenCredentials(LoginResult.AccessToken));
            }

            // Both checks are needed because credentials left from an earlier sign-in make
            // IsAuthenticated true even when this call produced no result.
            if (IsAuthenticated && LoginResult != null)
            {
                mLoginProvider.StoreTokenInSecureStore(LoginResult);
                CurrentUserName = LoginResult.Account.Username;
            }

            // Raised on every call, even when the authentication state did not change.
            OnPropertyChanged("IsAuthenticated");

            return LoginResult;
        }

        public void SetLoginProvider(ILoginProvider loginProvider)
        {
            mLoginProvider = loginProvider;
        }

        public async Task Logout()
        {
            // Only the provider's account cache is cleared. Credentials, LoginResult and
            // CurrentUserName stay set, so IsAuthenticated remains true.
            await mLoginProvider.ClearAccountCache();
        }

        public async Task<string> SaveControllerConfiguration(ControllerConfiguration controllerConfiguration, int userid, string requestGUID = null, string ipAddress = null)
        {
            await ValidateAndRefreshToken();
            // The token is checked and refreshed first, and only the response body is returned to
            // the caller.
            return (await MultiConfig.SaveConfigurationWithHttpMessagesAsync(controllerConfiguration, requestGUID, ipAddress)).Body;
        }

        public async Task<string> SendRequestToSAC(string requestGUID)
        {
            await ValidateAndRefreshToken();
            return (await MultiConfig.SendRequestToSACWithHttpMessagesAsync(requestGUID)).Body;
        }

        /// <summary>
        /// This method check token expiration before making any API calls.
        /// If token expires, then it refreshes new token otherwise it continues
        /// with existing token.
        /// </summary>
        private async Task ValidateAndRefreshToken()
        {
            // A null LoginResult, whether never signed in or offline at the last call, skips the
            // refresh. An expired token triggers Authenticate as if connected and awaits it.
            if (LoginResult != null && LoginResult.ExpiresOn < DateTimeOffset.UtcNow)
            {
                LoginResult = await Authenticate(true);
            }
        }
        private Dictionary<string, List<string>> CreateEncodingRequestHeader()
        {
            var package = DependencyService.Get<IPackageInformation>();
            // Each header maps to a list of values, one entry per value: the app version reported
            // by the package information service, and deflate as the only accepted encoding.
            return new Dictionary<string, List<string>>
            {
                { "AppVersion", new List<string>() { package.GetAppVersion() } },
                { "Accept-Encoding", new List<string> { "deflate" } }
            };

        }

    }

}
