using Bratero.IndustrialPlatform.Library.Model.Common;


namespace Bratero.IndustrialPlatform.Library.Model.Event
{
    /// <summary>
    /// Holds single reference entries instead of lists, unlike the details type that groups them by
    /// key.
    /// </summary>
    public class HeatExchangerDetailsResponse
    {
        public ReferenceData? CoolingTower { get; set; } //Reference data for the cooling tower
        public ReferenceData? HeatExchanger { get; set; } //Reference data for the heat exchanger
        public ReferenceData? HeatExchangerType { get; set; } //Reference data for the type of heat exchanger
        public string? Metallurgy { get; set; } //Metallurgy of the heat exchanger
    }
}
