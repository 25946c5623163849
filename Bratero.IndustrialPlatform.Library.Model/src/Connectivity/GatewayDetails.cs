/*
 * Aggregates everything shown for one gateway: its account, gateway record, SIM and connected
 * devices.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class GatewayDetails
    {
        public GatewayAccount? Account { get; set; }
        public Gateway? Gateway { get; set; }
        public SIM? SIM { get; set; }
        public List<ConnectedDevice>? ConnectedDevices { get; set; }
    }
}
