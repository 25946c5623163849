namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// The device model and app version that the app reports with the user's mobile details.
    /// </summary>
    public class UserDeviceInfo
    {
        public UserDeviceInfo(string deviceModel, string appVersion, int deviceType)
        {
            DeviceModel = deviceModel;
            AppVersion = appVersion;
            DeviceType = deviceType;
        }

        public string DeviceModel { get; set; }

        public string AppVersion { get; set; }

        public int DeviceType { get; set; }
    }
}
