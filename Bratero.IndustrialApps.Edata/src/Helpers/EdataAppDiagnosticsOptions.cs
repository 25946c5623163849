/*
 * Gives the diagnostics service two keys from app settings, plus the signed-in user's email, name
 * and service details from static App state, each read when accessed.
 */
using Bratero.IndustrialApps.Library.AppCore.Models;
using Bratero.IndustrialApps.Library.AppCore.Services;

namespace Bratero.IndustrialApps.Edata.Helpers
{
    public class EdataAppDiagnosticsOptions : IAppDiagnosticsOptions
    {
        /// <summary>
        /// Members are explicit, so callers must go through the interface type.
        /// </summary>
        string IAppDiagnosticsOptions.AppCenterSecret => AppCore.AppSettingsManager.Settings["EDATA_APP_SECRET"];
        string IAppDiagnosticsOptions.AppDynamicsControllerKey => AppCore.AppSettingsManager.Settings["APPD_EDATA_APP_KEY"];
        string IAppDiagnosticsOptions.LoggedInUserEmailId => App.LoggedInUserEmailId;
        string IAppDiagnosticsOptions.LoggedInUserName => App.LoggedInUserName;
        ServiceDiagnostics IAppDiagnosticsOptions.ServiceDiagnostics => App.ServiceDiagnosticsDetails;
    }
}
