/*
 * Unit-system choices, with None as the zero default, then codes 1 to 3.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum DefaultSubUnitType
    {
        None = 0,
        USStandard = 1,
        Metric = 2,
        Global = 3
    }
}
