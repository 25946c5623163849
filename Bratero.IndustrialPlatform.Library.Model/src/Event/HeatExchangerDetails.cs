using Bratero.IndustrialPlatform.Library.Model.Common;


namespace Bratero.IndustrialPlatform.Library.Model.Event
{
    /// <summary>
    /// Reference data is grouped by a string key, each key holding its own list of entries.
    /// </summary>
    public class HeatExchangerDetails
    {
        public Dictionary<string, List<ReferenceData>>? ReferenceData { get; set; } //Contains reference data related to heat exchanger
        public string? Metallurgy { get; set; } //Metallurgy of the heat exchanger
    }
}
