namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    /// <summary>
    /// Kind of request a gateway handler serves (GatewayHeathStatusReq.RequestType).
    /// No caller names a member, so none is declared.
    /// </summary>
    public enum GatewayHandlerType
    {
    }
}
