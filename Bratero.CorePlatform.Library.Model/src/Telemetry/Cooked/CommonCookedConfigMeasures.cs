using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Cooked configuration message of a controller: the processed configuration content.
    /// </summary>
    [DataContract]
    public class CommonCookedConfigMeasures : CommonCookedBase
    {
        [DataMember(Order = 1000)]
        public ProcessedConfigContent ProcessedConfigContent { get; set; }
    }
}
