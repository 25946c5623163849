// Stand-in for Prism.PrismApplicationBase and Prism.IPlatformInitializer (Prism.Forms): the Xamarin.Forms
// Application that builds the container, registers the app's types and modules, wires view models and
// owns the app-level navigation service.
using System;
using Prism.Events;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism
{
    /// <summary>Lets a platform head register its own types before the app's.</summary>
    public interface IPlatformInitializer
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
    }

    public abstract class PrismApplicationBase : Application
    {
        private IContainerExtension mContainerExtension;
        private readonly IPlatformInitializer mPlatformInitializer;

        /// <summary>The running Prism application.</summary>
        public new static PrismApplicationBase Current => (PrismApplicationBase)Application.Current;

        public IContainerProvider Container => mContainerExtension;

        /// <summary>Navigation from the application itself (relative paths start at MainPage).</summary>
        protected INavigationService NavigationService { get; set; }

        protected PrismApplicationBase() : this(null)
        {
        }

        protected PrismApplicationBase(IPlatformInitializer platformInitializer)
        {
            mPlatformInitializer = platformInitializer;
            InitializeInternal();
        }

        private void InitializeInternal()
        {
            ConfigureViewModelLocator();
            Initialize();
            OnInitialized();
        }

        /// <summary>View models are built by the container, each with a navigation service bound to its page.</summary>
        protected virtual void ConfigureViewModelLocator()
        {
            ViewModelLocationProvider.SetDefaultViewModelFactory((view, type) =>
            {
                var navigationService = CreateNavigationService(view as Page);
                return mContainerExtension.Resolve(type, (typeof(INavigationService), navigationService));
            });
        }

        protected virtual void Initialize()
        {
            mContainerExtension = CreateContainerExtension();
            RegisterRequiredTypes(mContainerExtension);
            mPlatformInitializer?.RegisterTypes(mContainerExtension);
            RegisterTypes(mContainerExtension);
            var moduleCatalog = Container.Resolve<IModuleCatalog>();
            ConfigureModuleCatalog(moduleCatalog);
            NavigationService = CreateNavigationService(null);
            InitializeModules(moduleCatalog);
        }

        protected abstract IContainerExtension CreateContainerExtension();

        protected virtual void RegisterRequiredTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterInstance<IContainerExtension>(mContainerExtension);
            containerRegistry.RegisterInstance<IContainerProvider>(mContainerExtension);
            containerRegistry.RegisterInstance<IContainerRegistry>(mContainerExtension);
            containerRegistry.RegisterSingleton<IEventAggregator, EventAggregator>();
            containerRegistry.RegisterSingleton<IModuleCatalog, ModuleCatalog>();
            containerRegistry.Register(typeof(INavigationService), typeof(PageNavigationService));
        }

        protected INavigationService CreateNavigationService(Page page)
        {
            return new PageNavigationService(mContainerExtension) { Page = page };
        }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected virtual void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
        }

        /// <summary>Each module available at start registers its types, then is told it is initialized.</summary>
        protected virtual void InitializeModules(IModuleCatalog moduleCatalog)
        {
            foreach (var moduleInfo in moduleCatalog.Modules)
            {
                if (moduleInfo.InitializationMode != InitializationMode.WhenAvailable) continue;
                var module = (IModule)Container.Resolve(moduleInfo.ModuleType);
                module.RegisterTypes(mContainerExtension);
                module.OnInitialized(mContainerExtension);
            }
        }

        protected abstract void OnInitialized();
    }
}
