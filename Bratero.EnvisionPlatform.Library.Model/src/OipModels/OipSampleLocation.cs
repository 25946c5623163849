/*
 * Describes a sample location in a facility. SystemId, UnitOpTypeId and PortTypeId are nullable
 * and default to null.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipSampleLocation
    {
        public int SampleLocationId { get; set; }
        public string SampleLocationName { get; set; }
        public int FacilityId { get; set; }
        public int? SystemId { get; set; }
        public int? UnitOpTypeId { get; set; }
        public int? PortTypeId { get; set; }
        public bool IsEnabled { get; set; }

        public OipSampleLocation() { }
    }
}
