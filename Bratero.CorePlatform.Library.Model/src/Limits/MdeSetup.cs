/*
 * Links a facility, sample location and parameter to an optional Stui id and unit of measure.
 */
namespace Bratero.CorePlatform.Library.Model.Limits;

public class MdeSetup
{
    public int FacilityId { get; set; }
    public long SampleLocationId { get; set; }
    public int ParameterId { get; set; }
    public int? StuiId { get; set; }

    public int? UnitOfMeasureId { get; set; }

    public string? UnitOfMeasureName { get; set; }

}
