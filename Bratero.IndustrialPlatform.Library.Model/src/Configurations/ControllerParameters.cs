/*
 * Identifies a controller: its id, serial and model numbers, address and port as strings, SoldTo
 * and ShipTo, platform, type and facility. SerialNumber and ModelNumber are non-nullable, unlike
 * the other text fields.
 */
using Bratero.CorePlatform.Library.Base.Telemetry;

namespace Bratero.IndustrialPlatform.Library.Model.Configurations
{
    public class ControllerParameters
    {
        public int ControllerId { get; set; }

        public string SerialNumber { get; set; }

        public string ModelNumber { get; set; }

        public string? SystemName { get; set; }

        public string? IpAddress { get; set; }

        public string? Port { get; set; }

        public string? SoldTo { get; set; }

        public string? ShipTo { get; set; }

        public bool IsNextGenController { get; set; }

        public int? ControllerPlatform { get; set; }

        public DataSourceType ControllerType { get; set; }

        public int FacilityId { get; set; }
    }
}
