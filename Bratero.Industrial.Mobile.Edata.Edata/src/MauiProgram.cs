/*
 * Builds the MAUI app. It registers App as the root, adds Telerik controls, maps CameraView to
 * CameraViewHandler, adds two Open Sans fonts and the community toolkit, and hands Prism setup to
 * PrismStartup.Configure. It then registers a singleton navigation service before building.
 * SetRootViewController stores the given object in a static property on AuthenticationService.
 */
using CommunityToolkit.Maui;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services;
using Bratero.Industrial.Mobile.Edata.Edata.CustomControls.Camera;
using Bratero.Industrial.Mobile.Edata.Edata.Services;
using Microsoft.Extensions.Logging;
using Telerik.Maui.Controls.Compatibility;
namespace Bratero.Industrial.Mobile.Edata.Edata;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        MauiAppBuilder builder = MauiApp.CreateBuilder();
        builder
			.UseMauiApp<App>()
			.UseTelerik()
			.ConfigureMauiHandlers(handlers =>
			{
				// Ties the cross-platform CameraView control to the handler that creates its
				// platform view.
				handlers.AddHandler(typeof(CameraView), typeof(CameraViewHandler));
			})
            .ConfigureFonts(fonts =>
            {
                // The second argument is the alias that XAML uses as the FontFamily value.
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
            })
			.UseMauiCommunityToolkit()
            .UsePrism(PrismStartup.Configure);

        builder.Services.AddSingleton<Prism.Navigation.INavigationService,NavigationService>();

        return builder.Build();
    }
	public static async void SetRootViewController(object rootviewcontroller)
	{
        // A static property, so the last value set is the one seen across the whole app.
        AppCoreLibrary.Services.AuthenticationService.RootViewController = rootviewcontroller;
	}
}
