/*
 * Maps a tag string to the CgwAppEventCode linked to it.
 */
using Bratero.IndustrialPlatform.Library.Base.Telemetry;

namespace Bratero.IndustrialPlatform.Library.Model.Wfi
{
    public class TagEventCodeMap
    {
        public string Tag { get; set; }
        public CgwAppEventCode EventCode { get; set; }
    }
}
