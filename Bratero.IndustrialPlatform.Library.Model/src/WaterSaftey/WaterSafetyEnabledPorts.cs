/*
 * Wraps a single nullable context-point subtype id.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterSaftey
{
    public class WaterSafetyEnabledPorts
    {
        public int? CpSubTypeId { get; set; }
    }
}
