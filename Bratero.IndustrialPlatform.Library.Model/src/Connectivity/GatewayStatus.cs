namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    /// <summary>
    /// Connection state of a gateway or of a device behind it.
    /// No caller names a member, so none is declared.
    /// </summary>
    public enum GatewayStatus
    {
    }
}
