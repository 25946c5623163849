/*
 * A request about one controller: the requesting user, a request GUID, the request type and
 * source, the controller's identity and technology, SoldTo and ShipTo, and an optional address,
 * port and controller configs. IpAddress, Port and controllerConfigs are given an explicit default
 * of null.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.MultiConfig;

namespace Bratero.IndustrialPlatform.Library.Model.Configurations
{
    public class RequestMessage
    {
        public int UserId { get; set; }

        public Guid RequestGuid { get; set; }

        public LiteConfigRequestType Type { get; set; }

        public string SerialNumber { get; set; }

        public string ModelNumber { get; set; }

        public string SystemName { get; set; }

        public AutomaticDataSourceType ControllerTechnology { get; set; }

        public int ControllerId { get; set; }

        public string ShipTo { get; set; }

        public string SoldTo { get; set; }

        public string? IpAddress { get; set; } = null;

        public string? Port { get; set; } = null;

        public List<ControllerConfig>? controllerConfigs { get; set; } = null;

        public bool IsIpAddressChangeRequest { get; set; }

        public RequestSourceType SourceType { get; set; }
    }
}
