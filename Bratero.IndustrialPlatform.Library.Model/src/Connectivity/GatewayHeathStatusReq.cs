/*
 * Health-check request naming the handler type, a request id, the target gateway's address and
 * type, and whether to cancel. IsCancelRequest defaults to false.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class GatewayHeathStatusReq<T>
    {
        public GatewayHandlerType RequestType { get; set; }
        public string? RequestId { get; set; }
        public GatewayMetadata? Data { get; set; }
        public bool IsCancelRequest { get; set; } = false;
    }

 

    public class GatewayMetadata
    {
        public string? IpAddress { get; set; }
        public string? GatewayType { get; set; }

    }
}
