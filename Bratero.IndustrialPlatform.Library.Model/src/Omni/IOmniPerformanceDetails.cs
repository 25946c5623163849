namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// Performance percentage and its status colour, shared by Omni assets and measurements.
    /// </summary>
    public interface IOmniPerformanceDetails
    {
        double? StatusPct { get; set; }

        StatusColor StatusColor { get; set; }
    }
}
