/*
 * Subclass of CommonCookedBase that adds no members, only an explicit parameterless constructor.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class DerviedCommonCookedBase : CommonCookedBase
    {
        public DerviedCommonCookedBase() { }
    }
}
