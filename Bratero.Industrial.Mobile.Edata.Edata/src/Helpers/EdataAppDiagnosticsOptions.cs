/*
 * Provides diagnostics settings only through explicit IAppDiagnosticsOptions members. The
 * controller key and connection string come from app settings, while user and service details come
 * from App's static state. Every value is read afresh on each access.
 */
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.AppSettings;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Models;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces.Options;

namespace Bratero.Industrial.Mobile.Edata.Edata.Helpers
{
    public class EdataAppDiagnosticsOptions : IAppDiagnosticsOptions
    {
        public EdataAppDiagnosticsOptions() { }

        string IAppDiagnosticsOptions.AppDynamicsControllerKey => AppSettingsManager.Settings["APPD_EDATA_APP_KEY"];

        string IAppDiagnosticsOptions.LoggedInUserEmailId => App.LoggedInUserEmailId;

        string IAppDiagnosticsOptions.AppInsightConnectionString => AppSettingsManager.Settings["APP_INSIGHT_KEY"];

        string IAppDiagnosticsOptions.LoggedInUserName => App.LoggedInUserName;

        ServiceDiagnostics IAppDiagnosticsOptions.ServiceDiagnostics => App.ServiceDiagnosticsDetails;
    }
}
