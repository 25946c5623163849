/*
 * Describes one parameter entry at a sample location in a facility, with a nullable StuiId, the
 * Stui object, its unit of measure and its limits group. Nothing keeps StuiId in step with
 * Stui.StuiId.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipParameterEntryEntity
    {
        public int ParameterEntryId { get; set; }
        public int SampleLocationId { get; set; }
        public int FacilityId { get; set; }
        public int ParameterId { get; set; }
        public int? StuiId { get; set; }
        public OipStui Stui { get; set; }
        public Library.Model.Mde.UnitOfMeasure UnitOfMeasure { get; set; }
        public OipParameterLimitGroup LimitsGroup { get; set; }

        public OipParameterEntryEntity() { }
    }
}
