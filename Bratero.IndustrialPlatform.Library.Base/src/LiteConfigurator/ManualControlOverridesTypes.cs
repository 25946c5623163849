using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Base.LiteConfigurator
{
    /// <summary>
    /// Enumerator containing Values for Manual Control Overrides Types.
    /// </summary>
    [JsonConverter(typeof(Bratero.CorePlatform.Library.Base.Helper.StringConverter))]
    public enum ManualControlOverridesTypes
    {
        /// <summary>
        /// Default Control Value
        /// </summary>
        Default = 0,

        /// <summary>
        /// Timed Control Value
        /// </summary>
        Timed = 6,

        /// <summary>
        /// Continuous Control Value
        /// </summary>
        Continuous = 7,

        /// <summary>
        /// Manual Setpoint Control Value
        /// </summary>
        ManualSetPoint = 8
    }
}
