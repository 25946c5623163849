/*
 * Signs users in through the MSAL client registered by AppAuthenticationModule and mirrors tokens
 * into secure storage. LoginAsync and IsUserAuthenticated both try a silent token for the first
 * cached account. When MSAL demands UI, both fall back to an interactive embedded web view whose
 * parent is the static RootViewController. StoreTokenInSecureStore and RemoveTokenFromSecureStore
 * keep SecureStorageAccountStore entries under a package name, and removal also clears the MSAL
 * account cache.
 */
using Bratero.IndustrialApps.Library.AppCore.Helpers;
using Microsoft.Identity.Client;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Auth;

namespace Bratero.IndustrialApps.Library.AppCore.Services
{
    public class AuthenticationService : IAuthenticationService
    {
        IPublicClientApplication mPublicClientApplication
        {
            get;
        }

        IIndustrialAppsADOptions mIndustrialAppsADOptions
        {
            get;
        }

        /// <summary>
        /// Static and shared by all instances. Platform code sets it to the parent object on which
        /// MSAL's interactive flow shows its web view.
        /// </summary>
        public static object RootViewController { get; set; }

        public AuthenticationService(IPublicClientApplication client,
            IIndustrialAppsADOptions options)
        {
            mPublicClientApplication = client;
            mIndustrialAppsADOptions = options;
        }

        public async Task<AuthenticationResult> LoginAsync()
        {
            try
            {
                var accounts = await mPublicClientApplication.GetAccountsAsync();
                // With no cached account the silent call gets null, MSAL throws
                // MsalUiRequiredException, and control goes to the interactive path.
                var account = accounts.FirstOrDefault();
                return await (mPublicClientApplication.AcquireTokenSilent(mIndustrialAppsADOptions.Scopes, account)).ExecuteAsync();
            }
            catch (MsalUiRequiredException)
            {
                try
                {
                    return await (mPublicClientApplication.AcquireTokenInteractive(mIndustrialAppsADOptions.Scopes)
                                        .WithUseEmbeddedWebView(true)
                                            .WithParentActivityOrWindow(RootViewController)).ExecuteAsync();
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
        /// Same flow as LoginAsync, except that without RootViewController it returns null instead
        /// of opening interactive sign-in.
        /// </summary>
        public async Task<AuthenticationResult> IsUserAuthenticated()
        {
            AuthenticationResult authResult = null;
            try
            {
                var accounts = await mPublicClientApplication.GetAccountsAsync();
                var account = accounts.FirstOrDefault();
                authResult = await mPublicClientApplication.AcquireTokenSilent(mIndustrialAppsADOptions.Scopes, account).ExecuteAsync();

                if (authResult != null)
                {
                    return authResult;
                }
                return null;
            }
            catch (MsalUiRequiredException)   //No token available in cache. Call interactive flow
            {
                if (RootViewController != null)
                {
                    try
                    {
                        return await (mPublicClientApplication.AcquireTokenInteractive(mIndustrialAppsADOptions.Scopes)
                                            .WithUseEmbeddedWebView(true)
                                                .WithParentActivityOrWindow(RootViewController)).ExecuteAsync();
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
                else
                    return null;

            }
        }

        /// <summary>
        /// Declared async void, so callers cannot await the save or see when it finishes. A null
        /// authResult throws before anything is stored.
        /// </summary>
        public async void StoreTokenInSecureStore(AuthenticationResult authResult, string packageName)
        {
            if (!string.IsNullOrEmpty(authResult.UniqueId)
                && !string.IsNullOrEmpty(authResult.AccessToken))
            {
                // The account is keyed by UniqueId, so a later save for the same user replaces the
                // token stored under the token property.
                var account = new Account(authResult.UniqueId)
                {
                    Properties = { {"token", authResult.AccessToken } }
                };
                try
                {
                    await SecureStorageAccountStore.SaveAsync(account, packageName);
                }
                catch (Exception)
                {
                    // The save is best effort; a failure leaves nothing stored.
                }
            }
        }

        public async Task RemoveTokenFromSecureStore(string packageName)
        {
            var msalAccounts = default(System.Collections.Generic.IEnumerable<IAccount>);
            // Each DeleteAsync rereads and rewrites the list, and the last deletion leaves the
            // package key removed.
            var authenticatedUsers = await SecureStorageAccountStore.FindAccountsForServiceAsync(packageName);

            if (authenticatedUsers != null && authenticatedUsers.Count() > 0)
            {
                foreach (var account in authenticatedUsers)
                {
                    await SecureStorageAccountStore.DeleteAsync(account, packageName);
                }
            }
            if (mPublicClientApplication != null)
            {
                msalAccounts = await mPublicClientApplication.GetAccountsAsync();
                // The account list is fetched again after each removal, and the loop runs until
                // MSAL reports no cached accounts.
                while (msalAccounts.Any())
                {
                    await mPublicClientApplication.RemoveAsync(msalAccounts.First());
                    msalAccounts = await mPublicClientApplication.GetAccountsAsync();
                }
            }
        }
    }
}
