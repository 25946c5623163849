using Bratero.EnvisionApps.ControllerApp.Models;

namespace Bratero.EnvisionApps.ControllerApp.Dependencies
{
    /// <summary>
    /// All method for end-to-end dependency injection of DeviceInfo Method
    /// </summary>
    public interface IDeviceInfo
    {
        /// <summary>
        /// Method to fetch GetUserDeviceInfo
        /// </summary>
        /// <returns></returns>
        UserDeviceInfo GetUserDeviceInfo();
    }
}
