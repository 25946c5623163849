using Bratero.IndustrialApps.Library.AppCore.Models;

namespace Bratero.IndustrialApps.Library.AppCore.Services
{
    /// <summary>
    /// Telemetry keys and the signed-in user that diagnostics reports carry; the app supplies them.
    /// </summary>
    public interface IAppDiagnosticsOptions
    {
        string AppCenterSecret { get; }

        string AppDynamicsControllerKey { get; }

        string LoggedInUserEmailId { get; }

        string LoggedInUserName { get; }

        ServiceDiagnostics ServiceDiagnostics { get; }
    }
}
