namespace Bratero.EnvisionPlatform.Library.Base.DeviceManagement
{
    /// <summary>
    /// Why a managed controller record was deleted. The tree names no member; the stored number is carried as is.
    /// </summary>
    public enum DeletionReason
    {
    }
}
