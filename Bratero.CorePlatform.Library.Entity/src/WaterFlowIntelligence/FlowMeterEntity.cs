/*
 * Identifies a flow meter by id, with its manufacturer and model number. The constructor copies
 * the three values as given, and the empty constructor leaves both strings null.
 */
namespace Bratero.CorePlatform.Library.Entity.WaterFlowIntelligence
{
    public class FlowMeterEntity
    {
        public long FlowMeterId { get; set; }
        public string Manufacturer { get; set; }
        public string ModelNumber { get; set; }

        public FlowMeterEntity()
        { }

        public FlowMeterEntity
            (
            long flowMeterId,
            string manufacturer,
            string modelNumber
            )
        {
            FlowMeterId = flowMeterId;
            Manufacturer = manufacturer;
            ModelNumber = modelNumber;
        }
    }

}
