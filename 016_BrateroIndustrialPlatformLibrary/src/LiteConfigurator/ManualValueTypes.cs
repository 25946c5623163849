using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Base.LiteConfigurator
{
    /// <summary>
    /// Enumerator containing Values for Manual Value Types.
    /// </summary>
    [JsonConverter(typeof(System.ComponentModel.StringConverter))]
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
