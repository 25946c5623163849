/*
 * Holds the fields of one raw receive packet. The field set matches the classified packet type,
 * which copies each of these fields.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Ingestion
{
    public class FordRawRxPacket
    {
        public long Tmst { get; set; }
        public string Time { get; set; }
        public int Chan { get; set; }
        public int Rfch { get; set; }
        public double Freq { get; set; }
        public int Stat { get; set; }
        public string Modu { get; set; }
        public string Datr { get; set; }
        public string Codr { get; set; }
        public double Lsnr { get; set; }
        public int Rssi { get; set; }
        public int Size { get; set; }
        public string Data { get; set; }
        public FordRawRxPacket() { }
    }
}
