using Bratero.IndustrialPlatform.Library.Model.Common;


namespace Bratero.IndustrialPlatform.Library.Model.Event
{
    /// <summary>
    /// Only a values constructor exists, so Id must be set afterwards if needed.
    /// </summary>
    public class HeatExchangerEventMasterProperties
    {
        public string? Id { get; set; } //Unique identifier for the heat exchanger event properties
        public List<ReferenceData>? Values { get; set; } //List of reference data values

        public HeatExchangerEventMasterProperties(List<ReferenceData> values)
        {
            Values = values;
        }
    }
}
