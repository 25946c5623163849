/*
 * Result of a gateway health check: status, message, the request it answers and a timestamp
 * string. The parameterless constructor leaves every field null for deserialisation.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class GatewayHealthCheckStatusRes
    {
        public GatewayHealthCheckStatusRes() { }
        public HealthCheckStatus? Status { get; set; }
        public string? Message { get; set; }
        public string? RequestId { get; set; }
        public string? TimeStamp { get; set; }

        public GatewayHealthCheckStatusRes(HealthCheckStatus status, string message, string requestId, string timestamp)
        {
            Status = status;
            Message = message;
            RequestId = requestId;
            TimeStamp = timestamp;
        }
    }
}
