/*
 * Lists edit types with explicit values; None (0) is the type's default.
 */
namespace Bratero.CorePlatform.Library.Base.WaterFlowIntelligence;


public enum KfactorEditType
{
    None = 0,
    DropDownList = 1,
    DataInput = 2,
}
