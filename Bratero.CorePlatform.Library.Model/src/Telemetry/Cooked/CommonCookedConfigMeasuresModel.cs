/*
 * Adds processed configuration content to the CommonCookedBase members as a data member with Order
 * 1000.
 */
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class CommonCookedConfigMeasuresModel : CommonCookedBase
    {
        [DataMember(Order = 1000)]
        public ProcessedConfigContentModel ProcessedConfigContent { get; set; }
    }
}
