/*
 * Router section of a DigiMessage, held entirely as strings; rtrUptimeSeconds is text too, so it
 * must be parsed before arithmetic.
 */
namespace Bratero.IndustrialPlatform.Library.Model.DigiReceiver
{
    /// <summary>
    /// Digi Router.
    /// </summary>
    public class DigiRouter
    {
        public string rtrMac { get; set; }

        public string rtrModel { get; set; }

        public string rtrSerialN { get; set; }

        public string rtrPostVer { get; set; }

        public string rtrFwVersion { get; set; }

        public string rtrIpAddress { get; set; }

        public string rtrUptimeSeconds { get; set; }
    }
}
