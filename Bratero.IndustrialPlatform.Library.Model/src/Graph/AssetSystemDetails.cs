/*
 * Flat set of display strings naming a site, system, asset and its type, comments, and a data
 * source identifier's type and name.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class AssetSystemDetails
    {
        public string SiteName { get; set; }

        public string SystemName { get; set; }

        public string AssetType { get; set; }

        public string AssetName { get; set; }

        public string Comments { get; set; }

        public string DataSourceIdentifierType { get; set; }

        public string DataSourceIdentifierName { get; set; }

        public AssetSystemDetails()
        {
        }
    }

}
