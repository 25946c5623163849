/*
 * One gateway search hit combining gateway, connected device and account, plus the total match
 * count.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class GatewaySearch
    {
        public int Id { get; set; }
        public Gateway? Gateway { get; set; }
        public ConnectedDevice? ConnectedDevice { get; set; }
        public GatewayAccount? Account { get; set; }
        public int TotalCount { get; set; }
    }
}
