/*
 * Models a customer site and formats a one-line label from the customer, site name and sold-to
 * values.
 */
namespace Bratero.EnvisionPlatform.Library.Model.DeviceManagement.Energy
{
    public class EnergySite
    {
        public int SiteId { get; set; }
        public string Customer { get; set; }
        public string SiteName { get; set; }
        public string SoldTo { get; set; }
        public string District { get; set; }

        public string DisplayName
        {
            get
            {
                // Concatenation turns null parts into empty text. Customer "C", SiteName "S",
                // SoldTo "9" gives "C S (9)".
                return this.Customer + " " + this.SiteName + " (" + this.SoldTo + ")";
            }
        }
    }
}
