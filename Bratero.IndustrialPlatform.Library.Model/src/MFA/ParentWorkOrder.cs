/*
 * Maps one OData work-order service task row: the formatted asset name, the visit number and the
 * task id. The expanded customer asset entity binds by property name into msdyn_customerasset,
 * which has no attribute of its own.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.MFA
{
    public class ParentWorkOrder
    {
        [JsonProperty("_msdyn_customerasset_value@OData.Community.Display.V1.FormattedValue")]
        public string CustomerAssetName { get; set; }

        [JsonProperty("msdyn_name")]
        public string ServiceVisitNumber { get; set; }

        [JsonProperty("msdyn_workorderservicetaskid")]
        public string ParentActivityId { get; set; }

        public CustomerAsset msdyn_customerasset { get; set; }
    }
}
