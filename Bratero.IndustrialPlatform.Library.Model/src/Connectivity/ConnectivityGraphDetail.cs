/*
 * One signal-strength sample set, with its time and RSSI readings as strings.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class ConnectivityGraphDetail
    {      
        public DateTime? ModifiedOn { get; set; }
        public List<string>? Rssi { get; set; }
        
    }
}
