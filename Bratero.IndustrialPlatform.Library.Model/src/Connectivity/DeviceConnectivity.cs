/*
 * Connectivity summary for one SIM at a context point: carrier, last report time and the graph
 * samples from ConnectivityGraphDetail.
 */
using Azure;

namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class DeviceConnectivity
    {
        public string? ICCID { get; set; }        
        public string? ContextPointId { get; set; }
        public string? Carrier { get; set; }
        public DateTimeOffset? LastReportedDate { get; set; }
        public List<ConnectivityGraphDetail>? ConnectivityGraphDetails { get; set; }      
    }
}
