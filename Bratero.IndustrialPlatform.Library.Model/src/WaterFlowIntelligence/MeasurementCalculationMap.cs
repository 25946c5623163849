/*
 * Pairs a measurement name with the id of a calculation type. It is a simple lookup entry, filled
 * either by the constructor or through its properties.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterFlowIntelligence
{
    public class MeasurementCalculationMap
    {
        public string MeasurementName { get; set; }
        public int CalculationTypeId { get; set; }

        public MeasurementCalculationMap()
        {
        }

        public MeasurementCalculationMap(string measurementName, int calculationTypeId)
        {
            MeasurementName = measurementName;
            CalculationTypeId = calculationTypeId;
        }
    }
}
