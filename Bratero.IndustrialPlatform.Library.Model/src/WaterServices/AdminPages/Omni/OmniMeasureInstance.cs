/*
 * Links one measurement instance to its calculation, Stui ids and a list of port details.
 * IsDefault starts as false rather than null, though a caller may still set it to null.
 */
using Bratero.CorePlatform.Library.Model.WaterServices.AdminPages.Omni;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Omni
{
    public class OmniMeasureInstance
    {
        public long MeasurementId { get; set; }
        public int InstanceId { get; set; }
        public bool? IsDefault { get; set; } = false;
        public long CalculationId { get; set; }
        public int StuiId { get; set; }
        public int StuiTypeId { get; set; }
        public List<OmniPortsDetails> port { get; set; }
    }
}
