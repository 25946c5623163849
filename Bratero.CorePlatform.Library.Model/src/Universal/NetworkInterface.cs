/*
 * Defines one controller network interface with addressing strings, serial type and friendly name.
 * Its enable and block flags are nullable, where null leaves a flag unset.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class NetworkInterface
    {
        public bool? IntfEnabled { get; set; }
        public string ControllerIp { get; set; }
        public string SubnetMask { get; set; }
        public string GatewayIp { get; set; }
        public string SerialType { get; set; }
        public string FriendlyName { get; set; }
        public bool? SlaveBlocked { get; set; }
        public bool? SerialSlave { get; set; }
        public bool? SerialBlocked { get; set; }
    }
}
