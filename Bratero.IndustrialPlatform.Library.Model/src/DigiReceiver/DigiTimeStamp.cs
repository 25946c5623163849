/*
 * Timestamp of a DigiMessage split into six string parts from year to second; a DateTime comes
 * only from parsing and combining them.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.DigiReceiver
{
    /// <summary>
    /// Digi Time Stamp Information.
    /// </summary>
    public class DigiTimeStamp
    {
        public string year { get; set; }

        public string month { get; set; }

        public string day { get; set; }

        public string hour { get; set; }

        public string minute { get; set; }

        public string second { get; set; }
    }
}
