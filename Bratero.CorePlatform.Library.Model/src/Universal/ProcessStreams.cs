/*
 * Describes one process stream with control id, stream id, unit operation, flow meter and units.
 * The range ends and sample average are non-nullable doubles, so unset values read as 0. The flow
 * average and flow ratio are kept as strings.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class ProcessStreams
    {
        public string ControlId { get; set; }
        public int StreamId { get; set; }
        public string UnitOperation { get; set; }
        public string FlowMeter {  get; set; }
        public string Units {  get; set; }
        public double Low4To20 { get; set; }
        public double High4To20 { get; set; }
        public double SampleAverageMin { get; set; }
        public string ProcessFlowAverage { get; set; }
        public string RatioCurrentFlowOverFlowRange { get; set; }
    }
}
