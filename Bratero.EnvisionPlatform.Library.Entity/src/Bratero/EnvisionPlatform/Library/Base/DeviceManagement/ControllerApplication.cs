namespace Bratero.EnvisionPlatform.Library.Base.DeviceManagement
{
    /// <summary>
    /// What a managed controller is used for. The tree names no member; the stored number is carried as is.
    /// </summary>
    public enum ControllerApplication
    {
    }
}
