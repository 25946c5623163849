/*
 * Builds the app's shared MSAL public client while the module registers its types, then places
 * that client in the Prism container along with the authentication service that uses it.
 * RegisterTypes reads the directory options that must already be in the container. It picks a
 * redirect URI and platform settings from the runtime platform name and registers the built client
 * as one instance. On WinUI it also starts persisting the user token cache to a file through
 * AttachTokenCache, which reads the field the client was just stored in.
 */
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.AppSettings;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces.Options;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Extensions.Msal;
using Prism.Ioc;
using Prism.Modularity;
using System.Threading.Tasks;
using System;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Modules
{
    public class AppAuthenticationModule : IModule
    {
        private IPublicClientApplication mPublicClientApplication;

        /// <summary>
        /// When set before RegisterTypes runs, this replaces the default redirect URI, but only on
        /// WinUI; null keeps the default.
        /// </summary>
        public static string SpecialRedirectUri { get; set; }

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // The registry is resolved from as a provider, so the options must be registered
            // before this module loads.
            IIndustrialAppsADOptions options = ((IContainerProvider)containerRegistry).Resolve<IIndustrialAppsADOptions>();
            string authority = options.Authority;
            string redirectUri = "msal" + options.ClientId + "://auth";

            string runtype = Microsoft.Maui.Controls.Device.RuntimePlatform;
            if (runtype == "WinUI")
            {
                mPublicClientApplication = PublicClientApplicationBuilder.Create(options.ClientId)
                    .WithAuthority(authority).WithRedirectUri(SpecialRedirectUri ?? redirectUri)
                    
                    .Build();

                // The call is started without being awaited, so RegisterTypes returns before the
                // cache file is attached.
                AttachTokenCache(mPublicClientApplication.UserTokenCache);
            }
            else if (runtype == "Android")
            {
                mPublicClientApplication = PublicClientApplicationBuilder.Create(options.ClientId)
                    .WithAuthority(authority)
                    .WithRedirectUri("msal" + options.ClientId + "://auth")
                    .Build();
            }
            else
            {
                // Any platform other than WinUI and Android takes this branch and reads the
                // keychain access group from the IOS_KEYCHAIN_SECURITY_GROUP setting.
                mPublicClientApplication = PublicClientApplicationBuilder.Create(options.ClientId)
                    .WithAuthority(authority)
                    .WithIosKeychainSecurityGroup(AppSettingsManager.Settings["IOS_KEYCHAIN_SECURITY_GROUP"])
                    .WithRedirectUri("msal" + options.ClientId + "://auth")
                    .Build();
            }           

            // Because the client is registered as an instance, every AuthenticationService that is
            // resolved shares the same client and token cache.
            containerRegistry.RegisterInstance(mPublicClientApplication);

            containerRegistry.Register<IAuthenticationService, AuthenticationService>();
        }

        private async Task AttachTokenCache(ITokenCache tokenCache)
        {
            // The path is joined with a backslash, a Windows path, and the only caller is the
            // WinUI branch.
            var cacheFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\tcocache\msalcache.bin";
            var storageProperties = new StorageCreationPropertiesBuilder("tcocache", cacheFilePath).Build();

            var storageHelper = await MsalCacheHelper.CreateAsync(storageProperties);
            storageHelper.RegisterCache(tokenCache);
            var accounts = await mPublicClientApplication.GetAccountsAsync().ConfigureAwait(false);
        }
    }
}
