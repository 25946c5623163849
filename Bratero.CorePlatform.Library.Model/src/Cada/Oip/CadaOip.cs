using System;

namespace Bratero.CorePlatform.Library.Model.Cada.Oip
{
    /// <summary>
    /// Root of an OIP SIM message. The constructor creates the nested Content and Hardware, so
    /// writing to them never starts from null.
    /// </summary>
    public class CadaOip
    {
        //CADA message root element
        public string Msg { get; set; }

        //Document Id
        public string Id { get; set; }

        //schema type
        public string Type { get; set; }

        //OIP message sequence number
        public string Seq { get; set; }
        //DMA Serial number from Iccid
        public string SerialNumber { get; set; }

        public SimContent Content { get; set; }

        public DateTime ModifiedOn { get; set; }

        public CadaOip()
        {
            Content = new SimContent();
        }
    }
}
