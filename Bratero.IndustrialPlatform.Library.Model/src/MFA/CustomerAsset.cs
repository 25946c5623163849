/*
 * Holds one customer asset row read from OData JSON: the asset type's formatted display value, the
 * asset id and its context point id.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.MFA
{
    public class CustomerAsset
    {
        [JsonProperty("_ecl_assettypeid_value@OData.Community.Display.V1.FormattedValue")]
        public string AssetType { get; set; }

        [JsonProperty("msdyn_customerassetid")]
        public string AssetId { get; set; }

        [JsonProperty("ecl_contextpointid")]
        public string ContextPointId { get; set; }
    }
}
