// The Android implementations of AppCore's DependencyService interfaces, as DependencyService finds
// them: sign-in (ILoginProvider, for the clients that are given no provider), network checks
// (INetworkLog), files (IFileStore, IFileController), images (IImageSizer), package information
// (IPackageInformation) and toasts (IToast).
using Bratero.EnvisionApps.Library.AppCore.Droid.Dependencies;
using Xamarin.Forms;

[assembly: Dependency(typeof(AuthenticatorLoginProvider))]
[assembly: Dependency(typeof(Connectivity))]
[assembly: Dependency(typeof(FileStore))]
[assembly: Dependency(typeof(FileController))]
[assembly: Dependency(typeof(ImageSizer))]
[assembly: Dependency(typeof(PackageInformation))]
[assembly: Dependency(typeof(ToastMessage))]
