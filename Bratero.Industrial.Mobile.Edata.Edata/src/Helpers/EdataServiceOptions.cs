/*
 * Supplies the API base url from app settings and the current access token from App, both read on
 * each access through IServiceOptions.
 */
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.AppSettings;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces.Options;

namespace Bratero.Industrial.Mobile.Edata.Edata.Helpers
{
    public class EdataServiceOptions : IServiceOptions
    {
        string IServiceOptions.BaseUrl => AppSettingsManager.Settings["INDUSTRIAL_PLATFORM_API_URL"];

        string IServiceOptions.AccessToken => App.UserAccessToken;
    }

}
