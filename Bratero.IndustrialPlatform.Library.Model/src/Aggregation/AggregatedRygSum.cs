/*
 * Model-layer subclass that adds only constructors over the aggregation entity's green, yellow and
 * red values.
 */
using Bratero.IndustrialPlatform.Library.Entity.Aggregation;

namespace Bratero.IndustrialPlatform.Library.Model.Aggregation;

public class AggregatedRygSum : AggregatedRygSumEntity
{
    /// <summary>
    /// Values are passed unchanged to the base constructor, with no checks here.
    /// </summary>
    public AggregatedRygSum(int green, int yellow, int red) : base(green, yellow, red)
    {
    }

    public AggregatedRygSum()
    {
    }
}
