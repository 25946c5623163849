/*
 * Reads the client id, authority and a one-element scope array from app settings anew each time a
 * property is accessed.
 */
using Bratero.IndustrialApps.Library.AppCore.Services;

namespace Bratero.IndustrialApps.Edata.Helpers
{
    public class EdataADOptions : IIndustrialAppsADOptions
    {
        public string ClientId => AppCore.AppSettingsManager.Settings["CREDENTIAL_NATIVE_CLIENT_ID_B2C"];
        public string Authority => AppCore.AppSettingsManager.Settings["CREDENTIAL_AUTHORITY_B2C"];
        public string[] Scopes => new string[] { AppCore.AppSettingsManager.Settings["CREDENTIAL_RESOURCE_ID_B2C"] };
    }
}
