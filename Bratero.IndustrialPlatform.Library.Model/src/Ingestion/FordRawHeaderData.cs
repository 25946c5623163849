/*
 * Holds a raw message header with integer fields and a gateway address string.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Ingestion
{
    public class FordRawHeaderData
    {
        public int Protocol { get; set; }
        public int Token { get; set; }
        public int Type { get; set; }
        public string GwAddr { get; set; }
        public FordRawHeaderData() { }
    }
}
