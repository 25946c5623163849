/*
 * Builds an MSAL public client on demand, using the same per-platform authority, redirect and
 * keychain choices as AppAuthenticationModule. It returns the client and also keeps it in a public
 * field. On WinUI it then attaches a file-backed token cache without awaiting it, so the returned
 * client can be used before the cache is registered.
 */
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.AppSettings;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces.Options;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Extensions.Msal;
using System;
using System.Threading.Tasks;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services
{
    public class AuthenticationBuilder
    {
        public IPublicClientApplication mPublicClientApplication;

        /// <summary>
        /// Overrides the msal&lt;clientId&gt;://auth redirect only in the WinUI branch; null keeps
        /// the default.
        /// </summary>
        public static string SpecialRedirectUri { get; set; }

        public IPublicClientApplication CreateBuilder(IIndustrialAppsADOptions options)
        {
            string authority = options.Authority;
            string redirectUri = "msal" + options.ClientId + "://auth";            

            string runtype = Microsoft.Maui.Controls.Device.RuntimePlatform;
            if (runtype == "WinUI")
            {
                mPublicClientApplication = PublicClientApplicationBuilder.Create(options.ClientId)
                    .WithAuthority(authority).WithRedirectUri(SpecialRedirectUri ?? redirectUri)

                    .Build();            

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
                // Any platform other than WinUI and Android lands here and takes its keychain
                // access group from the IOS_KEYCHAIN_SECURITY_GROUP setting.
                mPublicClientApplication = PublicClientApplicationBuilder.Create(options.ClientId)
                    .WithAuthority(authority)
                    .WithIosKeychainSecurityGroup(AppSettingsManager.Settings["IOS_KEYCHAIN_SECURITY_GROUP"])
                    .WithRedirectUri("msal" + options.ClientId + "://auth")
                    .Build();
            }

            return mPublicClientApplication;
        }

        private async Task AttachTokenCache(ITokenCache tokenCache)
        {
            var cacheFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\tcocache\msalcache.bin";
            // The storage is named tcocache and the file sits at
            // LocalApplicationData\tcocache\msalcache.bin; RegisterCache makes MSAL read and write
            // the user's tokens through that file.
            var storageProperties = new StorageCreationPropertiesBuilder("tcocache", cacheFilePath).Build();

            var storageHelper = await MsalCacheHelper.CreateAsync(storageProperties);
            storageHelper.RegisterCache(tokenCache);
        }
    }
}
