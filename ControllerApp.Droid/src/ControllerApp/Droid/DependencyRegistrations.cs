// The Android implementations of the Controller app's DependencyService interfaces and the app's
// renderers, as DependencyService and the renderer registrar find them.
using Bratero.EnvisionApps.ControllerApp.Droid.Dependencies;
using ControllerApp.Droid.CustomRenderer;
using ControllerApp.Droid.Dependencies;
using Xamarin.Forms;

[assembly: Dependency(typeof(KeyboardInteractions))]
[assembly: Dependency(typeof(NotificationsManager))]
[assembly: Dependency(typeof(DeviceInfo))]
[assembly: Dependency(typeof(EventTrackerDroid))]
[assembly: Dependency(typeof(FileSystem))]
[assembly: Dependency(typeof(ScreenshotService))]
[assembly: Dependency(typeof(ShareController))]
[assembly: Dependency(typeof(CustomAppLauncher))]
[assembly: Dependency(typeof(AzureNotificationService))]
// The shared app's IEnumExtensions implementation serves Android as it is.
[assembly: Dependency(typeof(Bratero.EnvisionApps.ControllerApp.Dependencies.EnumExtensions))]

[assembly: ExportRenderer(typeof(Telerik.XamarinForms.Chart.RadCartesianChart), typeof(ChartSeriesChartRenderer))]
[assembly: ExportRenderer(typeof(Bratero.EnvisionApps.ControllerApp.CustomRenderer.DisabledRadButton), typeof(DisabledRadButtonRenderer))]
[assembly: ExportRenderer(typeof(Bratero.EnvisionApps.Library.AppCore.CustomControls.ExtendedEntry), typeof(Bratero.EnvisionApps.ControllerApp.Droid.CustomRenderer.ExtendedEntry))]
