/*
 * Signs the user in through MSAL and keeps the resulting access token in a secure account store
 * for reuse. DoLogin and IsUserAuthenticated both build the shared clientApplication field. Each
 * picks a B2C authority, or a standard authority with an optional broker, from the app name and
 * global flags. RemoveTokenFromSecureStore can clear MSAL's cache only once one of them has run on
 * the same instance. StoreTokenInSecureStore and RetrieveTokenFromSecureStore pair through a
 * "token" property under one service key, and ClearAccountCache wipes web view cookies before
 * removing stored tokens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Preferences;
using Android.Webkit;
using Plugin.CurrentActivity;
using Microsoft.Identity.Client;
using Microsoft.Rest;
using Xamarin.Auth;
using Xamarin.Essentials;
using Xamarin.Forms;
using AppCore = Bratero.EnvisionApps.Library.AppCore;

namespace Bratero.EnvisionApps.Library.AppCore.Droid.Dependencies
{
    public class AuthenticatorLoginProvider : AppCore.Dependencies.ILoginProvider
    {        
        private IPublicClientApplication clientApplication;
        public const string NETWORK_ERROR_TITLE = "Network Error";
        public const string NETWORK_ERROR_TEXT = "Application has encountered an network error. Please try again. ";

        /// <summary>
        /// Apps whose name contains "Alarm" use the Alarm flag even if the name also contains
        /// "E-data"; a name matching neither is never B2C.
        /// </summary>
        private bool IsB2CEnable =>
            AppInfo.Name.Contains("Alarm") ? GlobalSettings.IsAlarmB2CEnable :
            AppInfo.Name.Contains("E-data") && GlobalSettings.IsEdataB2CEnable;

        public AuthenticatorLoginProvider()
        {
        }

        public async Task<AuthenticationResult> DoLogin(string authority, string resource, string clientId, string returnUri)
        {
            // A one-element array, so the standard branch can rewrite the scope in place.
            var scope = new[] { resource };
            if (IsB2CEnable)
            {
                // A new client is built on every call and replaces any earlier one in the field.
                clientApplication = PublicClientApplicationBuilder.Create(clientId)
                 .WithB2CAuthority(authority)
                 .WithRedirectUri(returnUri)
                 .Build();
            }
            else
            {
                // For a resource "R" the requested scope becomes "R/.default"; the B2C branch
                // passes the resource unchanged.
                scope[0] = resource + "/.default";
                // Brokered sign-in is requested only when DetectBroker finds the authenticator
                // package installed.
                bool broker = DetectBroker();
                clientApplication = PublicClientApplicationBuilder.Create(clientId)
                    .WithAuthority(authority, true)
                    .WithBroker(broker)
                    .WithRedirectUri(returnUri)
                    .Build();
            }

            try
            {
                // Picks the first cached account. With none cached, currentUser is null and the
                // silent call cannot succeed, so control moves to the interactive branch.
                var currentUser = (await clientApplication.GetAccountsAsync()).FirstOrDefault();
                return await clientApplication.AcquireTokenSilent(scope, currentUser).ExecuteAsync();
            }
            catch (MsalUiRequiredException)
            {
                // Exceptions thrown inside this catch are not handled by the sibling WebException
                // or logging catches below. An MsalException from the interactive prompt therefore
                // reaches the caller without being logged.
                try
                {
                    // If unsucessful login silently, user needs to login by providing credentials
                    return await clientApplication.AcquireTokenInteractive(scope)
                        .WithUseEmbeddedWebView(true)
                        .WithParentActivityOrWindow((Activity)GlobalSettings.RootViewController)
                        .ExecuteAsync();
                }
                catch (MsalException)
                {
                    throw;
                }
                catch (Exception)
                {
                    // Any non-MSAL failure of the interactive prompt reaches the caller as a null
                    // result.
                    return null;
                }                
            }
            catch (System.Net.WebException)
            {
                // Suppressing "The SSL connection could not be established, see inner exception." exception.
                var alertDialog = new AlertDialog.Builder(Forms.Context).Create();
                // The dialog's OK handler does nothing; the caller gets null and must treat it as
                // a failed login.
                alertDialog.SetTitle(NETWORK_ERROR_TITLE);
                alertDialog.SetMessage(NETWORK_ERROR_TEXT);
                alertDialog.SetButton("OK", (__, ___) => { });
                alertDialog.Show();
                return null;
            }
            catch (Exception ex)
            {
                // Appends a timestamp, the message and the stack trace to logs.txt through the
                // file-store dependency, then rethrows.
                DependencyService.Get<AppCore.Dependencies.IFileStore>().Log("DoLogin Exception occurred" + string.Format("{0}, Exception - {1}, StackTrace - {2} ", DateTime.Now,ex.Message,ex.StackTrace), "logs.txt");
                throw;
            }
        }
        public async Task<TokenCredentials> RetrieveTokenFromSecureStore()
        {
            //************Start: remove temporarying to remove stale entries.***************
            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Forms.Context);
            // The flag defaults to false. The first call on a fresh install therefore wipes stored
            // and MSAL tokens and then finds nothing, returning null; later calls skip this step.
            bool hasClearedAuthCache = prefs.GetBoolean("hasClearedAuthCache", false);
            if (!hasClearedAuthCache)
            {                
                await RemoveTokenFromSecureStore();
                ISharedPreferencesEditor editor = prefs.Edit();
                editor.PutBoolean("hasClearedAuthCache", true);
                // Apply writes the flag to disk in the background, but the in-memory preferences
                // already read true for later calls.
                editor.Apply();
            }
            //************End: remove temporarying to remove stale entries.***************
            var accounts = await AppCore.Helpers.SecureStorageAccountStore.FindAccountsForServiceAsync(AppCore.ClientGlobalConstants.BRATERO_ENVISION_SECURE_STORAGE_KEY);
            if (accounts != null)
            {
                if (accounts.Count > 0)
                {
                    // The first stored account that carries a "token" property wins. Accounts
                    // without one are skipped, and null is returned when none has it.
                    foreach (Account acct in accounts)
                    {
                        string accessToken;
                        if (acct.Properties.TryGetValue("token", out accessToken))
                        {
                            return new TokenCredentials(accessToken);
                        }                          
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Declared async void, so callers cannot await the save or observe its completion.
        /// </summary>
        public async void StoreTokenInSecureStore(AuthenticationResult ar)
        {
            // Nothing is saved when either the unique id or the access token is null or empty.
            if (!string.IsNullOrEmpty(ar.UniqueId) && !string.IsNullOrEmpty(ar.AccessToken))
            {
                Account account = new Account(ar.UniqueId);
                // This key must match the one RetrieveTokenFromSecureStore looks up.
                account.Properties.Add("token", ar.AccessToken);
                try
                {
                    await AppCore.Helpers.SecureStorageAccountStore.SaveAsync(account, AppCore.ClientGlobalConstants.BRATERO_ENVISION_SECURE_STORAGE_KEY);
                }
                catch (Exception)
                {
                    // The save is best effort; a failure leaves nothing stored.
                }
            }
        }

        public async Task RemoveTokenFromSecureStore()
        {
            // First check Xamarin.Auth store and remove accounts from it.
            var accounts = await AppCore.Helpers.SecureStorageAccountStore.FindAccountsForServiceAsync(AppCore.ClientGlobalConstants.BRATERO_ENVISION_SECURE_STORAGE_KEY);
            if (accounts != null)
            {
                if (accounts.Count() > 0)
                {
                    foreach (Account acct in accounts)
                    {
                        await AppCore.Helpers.SecureStorageAccountStore.DeleteAsync(acct, AppCore.ClientGlobalConstants.BRATERO_ENVISION_SECURE_STORAGE_KEY);
                    }
                }
            }

            // Then clear tokens from MSAL clientApplication for it.
            IEnumerable<IAccount> msalAccounts = null;
            // MSAL accounts are removed only when this instance has already built a client.
            if (clientApplication != null)
            {
                msalAccounts = await clientApplication.GetAccountsAsync();
                // The account list is read again after each removal, and the loop ends once the
                // cache reports no accounts.
                while (msalAccounts.Any())
                {
                    await clientApplication.RemoveAsync(msalAccounts.First());
                    msalAccounts = await clientApplication.GetAccountsAsync();
                }
            }
        }

        public async Task ClearAccountCache()
        {
            // Clears all WebView cookies, including any session left by the embedded sign-in view
            // used in DoLogin.
            CookieManager.Instance.RemoveAllCookie();

            await RemoveTokenFromSecureStore();
        }

        public bool IsUserAuthenticated(string authority, string clientId, string returnUri)
        {
            // An existing client is reused as is, so the authority, client id and redirect
            // arguments matter only when no client has been built yet.
            if (clientApplication == null)
            {
                if (IsB2CEnable)
                {
                    clientApplication = PublicClientApplicationBuilder.Create(clientId)
                    .WithB2CAuthority(authority)
                    .WithRedirectUri(returnUri)
                    .Build();
                }
                else
                {
                    bool broker = DetectBroker();
                    clientApplication = PublicClientApplicationBuilder.Create(clientId)
                        .WithAuthority(authority, true)
                        .WithBroker(broker)
                        .WithRedirectUri(returnUri)
                        .Build();
                }
            }

            // Blocks the calling thread on the account query. Returns true when MSAL holds at
            // least one cached account, without checking whether its token has expired.
            var accounts = clientApplication.GetAccountsAsync().Result;
            if (accounts != null && accounts.Any())
            {
                return true;
            }
            return false;
        }
        private const string PACKAGE = "com.azure.authenticator";
        private bool DetectBroker()
        {
            try
            {
                // The package lookup succeeds only when the authenticator is installed; a missing
                // package throws NameNotFoundException, which maps to false.
                CrossCurrentActivity.Current.Activity.PackageManager.GetPackageInfo(PACKAGE, PackageInfoFlags.Activities);
                return true;
            }
            catch (PackageManager.NameNotFoundException)
            {
                return false;
            }
        }
    }
}
