/*
 * Describes a safety port by type id, optional subtype id and subtype name, with its measurements.
 * Measurements starts empty, and the four-argument constructor replaces it with the given list,
 * including null.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsPort
    {
        public int PortTypeId { get; set; }        
        public int? PortSubTypeId { get; set; }
        public string PortSubTypeName { get; set; }
        public List<WsMeasurement> Measurements { get; set; } = new List<WsMeasurement>();

        public WsPort()
        {
        }

        public WsPort(int portTypeId, int? portSubTypeId, string portSubTypeName, List<WsMeasurement> measurements)
        {
            PortTypeId = portTypeId;
            PortSubTypeId = portSubTypeId;
            PortSubTypeName = portSubTypeName;
            Measurements = measurements;
        }
    }
}
