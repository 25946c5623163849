/*
 * Prism module that registers ClientService as a transient IClientService. Each resolve constructs
 * a new instance, which rebuilds the shared static HttpClient.
 */
using Bratero.IndustrialApps.Library.AppCore.Services;
using Prism.Ioc;
using Prism.Modularity;

namespace Bratero.IndustrialApps.Library.AppCore {

    public class ClientServiceModule : IModule {

        public void OnInitialized(IContainerProvider containerProvider) {

        }

        public void RegisterTypes(IContainerRegistry containerRegistry) {

            containerRegistry.Register<IClientService, ClientService>();

        }

    }

}
