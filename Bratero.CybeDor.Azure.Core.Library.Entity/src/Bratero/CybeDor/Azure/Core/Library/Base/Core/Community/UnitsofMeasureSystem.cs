namespace Bratero.CybeDor.Azure.Core.Library.Base.Core.Community
{
    /// <summary>
    /// Unit system a user prefers. The stored number 2 is Metric; any other number is US customary.
    /// </summary>
    public enum UnitsofMeasureSystem
    {
        USCustomary = 1,
        Metric = 2
    }
}
