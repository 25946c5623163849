/*
 * Supplies the Prism configuration that MauiProgram passes to UsePrism. It lists the modules to
 * load and registers option classes, a network service, pages paired with their view models, and
 * repository instances. It also sets the start navigation to LandingPage inside a NavigationPage.
 * Logging is sent to Application Insights, with the connection string read from app settings under
 * "APP_INSIGHT_KEY" and a telemetry initializer from AppInsightModule.
 */
using System.Runtime;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Modules;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces.Options;
using Bratero.Industrial.Mobile.Edata.Edata.CustomControls.Camera;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces;
using Bratero.Industrial.Mobile.Edata.Edata.ViewModel.PageViewModels;
using Bratero.Industrial.Mobile.Edata.Edata.Views;
using Microsoft.Extensions.Logging;
using Prism;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Navigation;
using Telerik.Maui.Controls.Compatibility;

namespace Bratero.Industrial.Mobile.Edata.Edata
{
    static class PrismStartup
    {
        public static void Configure(PrismAppBuilder builder)
        {
            builder.ConfigureModuleCatalog(ConfigureModuleCatalog)
                .RegisterTypes(RegisterTypes)
                .OnAppStart(async navService => await navService.NavigateAsync("/NavigationPage/LandingPage"));
            builder.ConfigureLogging((logg)=> {
                logg.AddApplicationInsights(
                configuration =>
                {
					// Each telemetry item passes through this initializer before it is sent.
					configuration.TelemetryInitializers.Add(new AppInsightModule());
					// The key is looked up when logging is configured, so the setting must already
					// be loaded by then.
					configuration.ConnectionString = AppCoreLibrary.AppSettings.AppSettingsManager.Settings["APP_INSIGHT_KEY"];
				},
                    options => { options.IncludeScopes = false; });
            });
        }

        //Please keep View Model name similar to the View name.
        private static void RegisterTypes(Prism.Ioc.IContainerRegistry containerRegistry)
        {
            // Register gives a new instance on each resolve, unlike the repository instances
            // below.
            containerRegistry.Register<IAppDiagnosticsOptions, EdataAppDiagnosticsOptions>();
            containerRegistry.Register<IIndustrialAppsADOptions, EdataADOptions>();
            containerRegistry.Register<IServiceOptions, EdataServiceOptions>();
            containerRegistry.Register<INetworkService, NetworkService>();

            // Register navigation pages
			containerRegistry.RegisterForNavigation<NavigationPage>();
			// With no name given, the navigation key is the view's class name, so URIs such as
			// "LandingPage" resolve to this page and its view model.
			containerRegistry.RegisterForNavigation<LandingPage, LandingPageViewModel>();
			containerRegistry.RegisterForNavigation<FeedbackPage, FeedbackPageViewModel>();
			containerRegistry.RegisterForNavigation<PendingActionsPage, PendingActionsPageViewModel>();
			containerRegistry.RegisterForNavigation<SitesPage, SitesPageViewModel>();
			containerRegistry.RegisterForNavigation<ConfigurationsPage, ConfigurationsPageViewModel>();
			containerRegistry.RegisterForNavigation<SamplesEntryPage, SamplesEntryPageViewModel>();
			containerRegistry.RegisterForNavigation<RBICameraPage, RBICameraPageViewModel>();
			containerRegistry.RegisterForNavigation<RapidBioPage, RapidBioPageViewModel>();

            // RegisterInstance stores one object created here at startup, and every resolve of the
            // interface returns that same object.
            containerRegistry.RegisterInstance<IUserRepository>(new UserRepository());
			containerRegistry.RegisterInstance<ISitesRepository>(new SitesRepository());
			containerRegistry.RegisterInstance<ISyncActionRepository>(new SyncActionRepository());
			containerRegistry.RegisterInstance<IConfigurationSetupRepository>(new ConfigurationSetupRepository());
			containerRegistry.RegisterInstance<IMeasurementInstanceRepository>(new MeasurementInstanceRepository());
		}

		private static void ConfigureModuleCatalog(Prism.Modularity.IModuleCatalog moduleCatalog)
        {
            //Order of module addition defines initialization order
            moduleCatalog.AddModule<AppAuthenticationModule>(InitializationMode.WhenAvailable);
            // WhenAvailable starts the module as soon as the app starts instead of waiting for an
            // explicit load.
            moduleCatalog.AddModule<AppDiagnosticsModule>(InitializationMode.WhenAvailable);
            moduleCatalog.AddModule<ClientServiceModule>(InitializationMode.WhenAvailable);


        }
    }
}
