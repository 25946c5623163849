/*
 * Gateway health figures per parameter, each with a numeric value, a text value and optional
 * measure identifiers. GatewayStatisticsParameter groups a list of them under a context point id.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ControllerRepository
{
    public class GatewayStatistics
    {
        public string? ParameterName { get; set; }
        public double? Value { get; set; }
        public string? ValueText { get; set; }
        public int? MeasureId { get; set; }
        public long? MeasureInstanceId { get; set; }

        public GatewayStatistics(string parameter, double? value, string valueText, int? measureId, long? measureInstanceId)
        {
            ParameterName = parameter;
            Value = value;
            ValueText = valueText;
            MeasureId = measureId;
            MeasureInstanceId = measureInstanceId;
        }
    }
    public class GatewayStatisticsParameter
    {
        public long? ContextPointId { get; set; }
        public List<GatewayStatistics>? GatewayStatistics { get; set; }
    }

}
