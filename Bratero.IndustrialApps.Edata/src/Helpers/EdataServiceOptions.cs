/*
 * Gives service calls the platform API base URL from app settings and the current App access
 * token, read per access.
 */
using Bratero.IndustrialApps.Library.AppCore.Services;

namespace Bratero.IndustrialApps.Edata.Helpers
{
    public class EdataServiceOptions : IServiceOptions
    {
        string IServiceOptions.BaseUrl => AppCore.AppSettingsManager.Settings["INDUSTRIAL_PLATFORM_API_URL"];
        string IServiceOptions.AccessToken => App.UserAccessToken;
    }
}
