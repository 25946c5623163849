using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Base.LiteConfigurator
{
    /// <summary>
    /// Enumerator containing Values for Manual Value Types.
    /// </summary>
    [JsonConverter(typeof(Bratero.CorePlatform.Library.Base.Helper.StringConverter))]
    public enum ManualValueTypes
    {
        /// <summary>
        /// ON = 100
        /// </summary>
        ON = 100,

        /// <summary>
        /// OFF = 0        
        /// </summary>
        OFF = 0
    }
}
