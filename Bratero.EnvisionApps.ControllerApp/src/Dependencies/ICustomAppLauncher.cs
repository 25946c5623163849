/*
 * Declares a single awaitable operation, LaunchPhoneContactsApp, taking no arguments.
 */
using System.Threading.Tasks;

namespace Bratero.EnvisionApps.ControllerApp.Dependencies
{
    public interface ICustomAppLauncher
    {
        Task LaunchPhoneContactsApp();
    }
}
