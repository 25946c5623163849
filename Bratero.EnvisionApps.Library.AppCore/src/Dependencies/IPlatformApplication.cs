/*
 * Declares a single platform hook, Close, for closing the application.
 */
namespace Bratero.EnvisionApps.Library.AppCore.Dependencies {
    public interface IPlatformApplication
    {
        void Close();
    }
}
