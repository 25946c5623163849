/*
 * Pairs one IP address with one MAC string; Gateway keeps a list of these.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class ArpTable
    {
        public string IpAddress { get; set; }
        public string Mac { get; set; }
    }
}
