/*
 * One named health parameter with an optional value and the measurement instance it was read from.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ControllerRepository
{
    public class SystemHealthParameters
    {
        public string? ParameterName { get; set; }
        public double? Value { get; set; }
        public long? MeasurementInstanceId { get; set; }
        public SystemHealthParameters(string parameter, double? value, long? measurementInstanceId)
        {
            ParameterName = parameter;
            Value = value;
            MeasurementInstanceId = measurementInstanceId;
        }
    }
}
