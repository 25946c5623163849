/*
 * Prism module that builds the MSAL public client application while types are registered. It puts
 * that client in the container as one shared instance and registers AuthenticationService as the
 * transient IAuthenticationService. Client id and authority come from IIndustrialAppsADOptions,
 * which must already be registered when RegisterTypes runs.
 */
using Bratero.IndustrialApps.Library.AppCore.Services;
using Microsoft.Identity.Client;
using Prism.Ioc;
using Prism.Modularity;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Library.AppCore
{
    public class AppAuthenticationModule : IModule
    {
        /// <summary>
        /// Set in RegisterTypes and handed to the container as the instance every resolve returns.
        /// </summary>
        private IPublicClientApplication mPublicClientApplication;

        public void OnInitialized(IContainerProvider containerProvider)
        {

        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Resolving through the registry works only when the container object also implements
            // IContainerProvider; otherwise the cast throws InvalidCastException.
            IIndustrialAppsADOptions options = ((IContainerProvider)containerRegistry).Resolve<IIndustrialAppsADOptions>();
            
            var authority = options.Authority;

            if (Device.RuntimePlatform == Device.Android)
            {
                mPublicClientApplication = PublicClientApplicationBuilder.Create(options.ClientId)
                                        .WithAuthority(authority, true)
                                        .WithRedirectUri("msal" + options.ClientId + "://auth")
                                        .Build();
            }
            else
            {
                //ONLY IF THE APP USES A SINGLE iOS KEYCHAIN GROUP!
                mPublicClientApplication = PublicClientApplicationBuilder.Create(options.ClientId)
                                        .WithAuthority(authority, true)
                                        .WithIosKeychainSecurityGroup(global::AppCore.AppSettingsManager.Settings["IOS_KEYCHAIN_SECURITY_GROUP"])
                                        .WithRedirectUri("msal" + options.ClientId + "://auth")
                                        .Build();
            }

            containerRegistry.RegisterInstance(mPublicClientApplication);

            containerRegistry.Register<IAuthenticationService, AuthenticationService>();
        }

    }
}
