namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry
{
    /// <summary>
    /// A wireless transmitter addressed by its context id; its MAC address serves as its serial
    /// number in cooked telemetry.
    /// </summary>
    public class Transmitter
    {
        public long ContextId { get; set; }

        public string MacAddress { get; set; }
    }
}
