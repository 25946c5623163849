/*
 * Holds one nullable type and subtype pairing; the null! initializer still leaves CpSubTypeId
 * null.
 */
namespace Bratero.CorePlatform.Library.Model.Limits;

public class MappingLocation
{
    public int? CpTypeId {
        get; set;
    }
    public int? CpSubTypeId { get; set; } = null!;
    public string? CpSubTypeName {
        get;
        set;
    }
}
