/*
 * Holds one classified reading tied to a MAC address. The measurement values are nullable and the
 * event times are kept as strings. The three-argument constructor sets only the identity and
 * times, so every reading field starts unset.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Ingestion
{
    public class FordClassifiedData
    {
        public string MacAddress { get; set; }
        public double? Temperature { get; set; }
        public double? AnalogFourToTwentyMa1 { get; set; }
        public double? AnalogFourToTwentyMa2 { get; set; }
        public double? AnalogZeroToTenVolts1 { get; set; }
        public double? AnalogZeroToTenVolts2 { get; set; }
        /// <summary>
        /// The measurement values are nullable, so null means the value was not supplied, which is
        /// different from a reading of zero.
        /// </summary>
        public uint? TotalizerValue { get; set; }
        /// <summary>
        /// Unlike the other readings this is a plain bool, so when it is unset it reads false and
        /// cannot be told apart from a false input.
        /// </summary>
        public bool DigitalInput { get; set; }
        public string GatewayAddress { get; set; }
        public string EventProcessedUtcTime { get; set; }
        public string EventEnqueuedUtcTime { get; set; }
        public FordClassifiedData() { }
        public FordClassifiedData(string macAddress, string processedTime, string enqueuedTime)
        {
            MacAddress = macAddress;
            EventProcessedUtcTime = processedTime;
            EventEnqueuedUtcTime = enqueuedTime;
        }
    }
}
