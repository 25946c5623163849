/*
 * Starts the AppDynamics agent with the configured controller key on every platform except WinUI,
 * then registers the diagnostics service. If resolving the options or starting the agent throws,
 * the exception is caught and ignored, and IAppDiagnosticsService is left unregistered.
 */
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces.Options;
using AppDynamics.Agent;
using Prism.Ioc;
using Prism.Modularity;
using System;
using Microsoft.Maui.Devices;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Modules
{
    public class AppDiagnosticsModule : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            try
            {
                IAppDiagnosticsOptions options = ((IContainerProvider)containerRegistry).Resolve<IAppDiagnosticsOptions>();

                if (DeviceInfo.Current.Platform != DevicePlatform.WinUI)
                    Instrumentation.InitWithConfiguration(AgentConfiguration.Create(options.AppDynamicsControllerKey));
                
                // The service is registered on WinUI too, where the agent was not initialized.
                containerRegistry.Register<IAppDiagnosticsService, AppDiagnosticsService>();
            }
            catch (Exception ex)
            {
            }
        }        
    }
}
