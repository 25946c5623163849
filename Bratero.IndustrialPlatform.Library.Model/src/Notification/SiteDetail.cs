/*
 * Holds a site's name with its city and state or province, all set by the constructor.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class SiteDetail
    {
        public SiteDetail(string _siteName, string _city, string _stateProvince)
        {
            this.siteName = _siteName;
            this.city = _city;
            this.stateProvince = _stateProvince;
        }

        public string siteName { get; set; }
        public string city { get; set; }
        public string stateProvince { get; set; }
    }
}
