namespace Bratero.Modeling.UnitOperation
{
    /// <summary>
    /// Color of a metric
    /// </summary>
    public enum MetricColor
    {
        /// <summary>
        /// Color of a metric. Gray is the default value 0.
        /// </summary>
        Gray = 0,
        Green = 1,
        Yellow = 2,
        Red = 3,
    }
}
