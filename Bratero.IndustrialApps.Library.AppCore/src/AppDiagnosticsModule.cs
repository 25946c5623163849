/*
 * Prism module that starts App Center (Analytics and Crashes) and the AppDynamics agent with keys
 * from IAppDiagnosticsOptions while types are registered. It then registers AppDiagnosticsService
 * as the transient IAppDiagnosticsService.
 */
using Bratero.IndustrialApps.Library.AppCore.Services;
using Prism.Ioc;
using Microsoft.AppCenter;
using Prism.Modularity;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;


namespace Bratero.IndustrialApps.Library.AppCore
{
    public class AppDiagnosticsModule : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
           
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            IAppDiagnosticsOptions options = ((IContainerProvider)containerRegistry).Resolve<IAppDiagnosticsOptions>();

            // Because both SDKs start at registration, they are running before
            // AppDiagnosticsService can be resolved.
            AppCenter.Start(options.AppCenterSecret, typeof(Analytics), typeof(Crashes));
            AppDynamics.Agent.Instrumentation.InitWithConfiguration(AppDynamics.Agent.AgentConfiguration.Create(options.AppDynamicsControllerKey));

            containerRegistry.Register<IAppDiagnosticsService, AppDiagnosticsService>();
        }
    }
}
