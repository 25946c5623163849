/*
 * Supplies sign-in options by reading the client id and authority from app settings on every
 * access, so nothing is cached here.
 */
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.AppSettings;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces.Options;

namespace Bratero.Industrial.Mobile.Edata.Edata.Helpers
{
    public class EdataADOptions : IIndustrialAppsADOptions
    {
        public string ClientId => AppSettingsManager.Settings["CREDENTIAL_NATIVE_CLIENT_ID_B2C"];

        public string Authority => AppSettingsManager.Settings["CREDENTIAL_AUTHORITY_B2C"];

        /// <summary>
        /// Each read builds a new one-element array whose only scope is the resource id setting.
        /// </summary>
        public string[] Scopes
        {
            get
            {
                return new string[] { AppSettingsManager.Settings["CREDENTIAL_RESOURCE_ID_B2C"] };
            }
        }

    }
}
