/*
 * Registers ClientService as the IClientService implementation. OnInitialized does nothing, so
 * this registration is the module's only effect, and Prism's Register creates a new instance for
 * each resolution.
 */
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces;
using Prism.Ioc;
using Prism.Modularity;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Modules
{
    public class ClientServiceModule : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.Register<IClientService, ClientService>();
        }
    }
}
