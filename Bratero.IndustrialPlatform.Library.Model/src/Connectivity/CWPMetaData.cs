/*
 * Flat record of account, site address, controller, gateway and SIM details for one context point.
 * The four Is flags mark which kinds of data the record carries. TotalCount can carry an overall
 * row count alongside each record.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class CWPMetaData
    {
        public long ContextPointId { get; set; }
        public long SiteContextPointId { get; set; }
        public string? AccountNameEnglish { get; set; }
        public string? AddressLine2 { get; set; }
        public string? AddressLine3 { get; set; }
        public string? Street { get; set; }
        public string? City { get; set; }
        public string? ContextPointName { get; set; }
        public string? ControllerSerialNo { get; set; }
        public string? ControllerType { get; set; }
        public string? GatewayId { get; set; }
        public string? UserDetails { get; set; }
        public string? SimICCID { get; set; }
        public bool IsAccount { get; set; }
        public bool IsController { get; set; }
        public bool IsGateway { get; set; }
        public bool IsSim { get; set; }        
        public int TotalCount { get; set; }
    }
}
