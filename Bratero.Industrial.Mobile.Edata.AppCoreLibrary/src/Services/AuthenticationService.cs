/*
 * Signs the user in through the shared MSAL client and manages stored tokens. LoginAsync and
 * IsUserAuthenticated both first try a silent token for the first cached account, and only
 * LoginAsync falls back to an interactive embedded web view when MSAL says UI is required.
 * StoreTokenInSecureStore and RemoveTokenFromSecureStore keep a copy of the access token in
 * SecureStorageAccountStore, keyed by package name. Removal also signs every account out of the
 * MSAL cache.
 */
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Helpers;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces.Options;
using Microsoft.Identity.Client;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services
{
    public class AuthenticationService : IAuthenticationService
    {
        private IPublicClientApplication mPublicClientApplication { get; }

        private IIndustrialAppsADOptions mIndustrialAppsADOptions { get; }

        /// <summary>
        /// This static value is passed as the parent for interactive login on every platform except
        /// WinUI, so it must be set before LoginAsync needs to show UI.
        /// </summary>
        public static object RootViewController { get; set; }

        public AuthenticationService(IPublicClientApplication client, IIndustrialAppsADOptions options)
        {
            mPublicClientApplication = client;
            mIndustrialAppsADOptions = options;
        }

        public async Task<AuthenticationResult> LoginAsync()
        {
            AuthenticationResult result = null;
            try
            {
                // With no cached account, firstAccount is null and the silent call fails with
                // MsalUiRequiredException, which leads to the interactive path.
                IAccount firstAccount = (await mPublicClientApplication.GetAccountsAsync()).FirstOrDefault();
                result = await mPublicClientApplication.AcquireTokenSilent(mIndustrialAppsADOptions.Scopes, firstAccount).ExecuteAsync();

                return result;
            }
            catch (MsalUiRequiredException ex)
            {
                // Only MsalUiRequiredException reaches this point, and other failures of the
                // silent attempt propagate to the caller; any exception from the interactive
                // attempt returns null.
                try
                {
                    if (Microsoft.Maui.Controls.Device.RuntimePlatform == "WinUI")
                    {
                        result = await mPublicClientApplication.AcquireTokenInteractive(mIndustrialAppsADOptions.Scopes)
                          .WithUseEmbeddedWebView(true)
                          .ExecuteAsync();
                    }
                    else
                    {
                        // On mobile platforms, the sign-in page is hosted by the parent activity
                        // or view controller passed here.
                        result = await mPublicClientApplication.AcquireTokenInteractive(mIndustrialAppsADOptions.Scopes)
                          .WithUseEmbeddedWebView(true)
                          .WithParentActivityOrWindow(RootViewController)
                          .ExecuteAsync();
                    }
                    return result;
                }
                catch (MsalException)
                {
                    return null;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Works without showing UI. A result means a token could be obtained silently, and null
        /// means interactive sign-in is needed; exceptions other than MsalUiRequiredException
        /// propagate.
        /// </summary>
        public async Task<AuthenticationResult> IsUserAuthenticated()
        {
            AuthenticationResult result = null;
            try
            {
                IAccount firstAccount = (await mPublicClientApplication.GetAccountsAsync()).FirstOrDefault();
                result = await mPublicClientApplication.AcquireTokenSilent(mIndustrialAppsADOptions.Scopes, firstAccount).ExecuteAsync();

                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (MsalUiRequiredException ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Because the method is async void, callers cannot await it or see when it completes.
        /// Nothing is stored unless both UniqueId and AccessToken are non-empty.
        /// </summary>
        public async void StoreTokenInSecureStore(AuthenticationResult authResult, string packageName)
        {
            if (!string.IsNullOrEmpty(authResult.UniqueId) && !string.IsNullOrEmpty(authResult.AccessToken))
            {
                // The stored account is keyed by the user's unique id and holds the access token
                // under the property name token.
                Helpers.Account savedAccount = new Helpers.Account(authResult.UniqueId)
                {
                    Properties = { { "token", authResult.AccessToken } }
                };
                try
                {
                    await SecureStorageAccountStore.SaveAsync(savedAccount, packageName);
                }
                catch (Exception)
                {
                    // The save is best effort; a failure leaves nothing stored.
                }
            }
        }

        /// <summary>
        /// Clears both stores, first every account saved under packageName and then every account
        /// in MSAL's cache.
        /// </summary>
        public async Task RemoveTokenFromSecureStore(string packageName)
        {
            System.Collections.Generic.IEnumerable<IAccount> accounts = null;

            var storedAccounts = await SecureStorageAccountStore.FindAccountsForServiceAsync(packageName);

            if (storedAccounts != null && storedAccounts.Count() > 0)
            {
                foreach (var account in storedAccounts)
                {
                    await SecureStorageAccountStore.DeleteAsync(account, packageName);
                }
            }

            if (mPublicClientApplication != null)
            {
                accounts = await mPublicClientApplication.GetAccountsAsync();
                // Re-reads the account list after each removal and stops only when MSAL reports
                // none, so cached accounts are removed one at a time.
                while (accounts.Any())
                {
                    await mPublicClientApplication.RemoveAsync(accounts.First());
                    accounts = await mPublicClientApplication.GetAccountsAsync();
                }
            }
        }
    }
}
