/*
 * Configures flow metering for one product and links to a process stream and a product tank by
 * integer ids. The range ends, sample average and volume per count are non-nullable doubles that
 * default to 0. The flow average, delivered volume, current dosage and dosage set-point ratio are
 * strings.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class ProductFlowMetering
    {
        public string ControlId { get; set; }
        public string InputSignal { get; set; }
        public int ProcessStreamId { get; set; }
        public int ProductTankId { get; set; }
        public string Output { get; set; }
        public double Low4To20 { get; set; }
        public double High4To20 { get; set; }
        public double SampleAverageMin { get; set; }
        public double VolumePerCount { get; set; }
        public string FlowAverage { get; set; }
        public string DeliveredVolume {  get; set; }
        public string CurrentDosage { get; set; }
        public string RatioComputedDosageSetpoint { get; set; }
    }
}
