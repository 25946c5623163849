using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Cooked configuration message of the configuration currently held by a controller; same
    /// content as <see cref="CommonCookedConfigMeasures"/>.
    /// </summary>
    [DataContract]
    public class CurrentCommonCookedConfigMeasures : CommonCookedConfigMeasures
    {
    }
}
