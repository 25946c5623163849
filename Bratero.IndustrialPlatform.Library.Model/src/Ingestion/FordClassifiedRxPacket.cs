/*
 * Pairs one raw receive packet's radio fields with its classified reading. The copy constructor
 * turns a raw packet into a classified one.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Ingestion
{
    public class FordClassifiedRxPacket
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
        public FordClassifiedData Classified { get; set; }
        public FordClassifiedRxPacket() { }
        /// <summary>
        /// Copies every field of the raw packet one by one, so a field added to the raw packet type
        /// must also be added here or it will be dropped. A null rawRxPkt throws
        /// NullReferenceException at the first read. classifiedData is stored by reference and may
        /// be null.
        /// </summary>
        public FordClassifiedRxPacket(FordRawRxPacket rawRxPkt, FordClassifiedData classifiedData)
        {
            Tmst = rawRxPkt.Tmst;
            Time = rawRxPkt.Time;
            Chan = rawRxPkt.Chan;
            Rfch = rawRxPkt.Rfch;
            Freq = rawRxPkt.Freq;
            Stat = rawRxPkt.Stat;
            Modu = rawRxPkt.Modu;
            Datr = rawRxPkt.Datr;
            Codr = rawRxPkt.Codr;
            Lsnr = rawRxPkt.Lsnr;
            Rssi = rawRxPkt.Rssi;
            Size = rawRxPkt.Size;
            Data = rawRxPkt.Data;
            Classified = classifiedData;
        }
    }
}
