/*
 * Pairs a port key with a site key, both set by the constructor.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class PortList
    {
        public PortList(long _portkey, long _sitekey)
        {
            this.portkey = _portkey;
            this.sitekey = _sitekey;
        }

        public long portkey { get; set; }
        public long sitekey { get; set; }
    }
}
