/*
 * Names a safety measurement and lists its WsStui entries. The list starts empty, and the
 * three-argument constructor replaces it with the given list, which may be null.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsMeasurement
    {
        public long? MeasurementId { get; set; }        
        public string? MeasurementName { get; set; }
        public List<WsStui> Stui { get; set; } = new List<WsStui>();

        public WsMeasurement()
        {
        }

        public WsMeasurement(long? measurementId, string measurementName, List<WsStui> stui)
        {
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            Stui = stui;
        }
    }
}
