using Bratero.CorePlatform.Library.Base.Helper;
using Newtonsoft.Json;
using System.ComponentModel;
using StringConverter = Bratero.CorePlatform.Library.Base.Helper.StringConverter;

namespace Bratero.IndustrialPlatform.Library.Base.Alarm
{
    /// <summary>
    /// enum containing the alarm severity types
    /// </summary>
    [JsonConverter(typeof(StringConverter))]
    public enum AlarmSeverity
    {
        /// <summary>
        /// Indicates a super critical alarm
        /// </summary>
        [Description("Super Critical")]
        SuperCritical = 1,

        /// <summary>
        /// Indicates a critical alarm
        /// </summary>
        [Description("Critical")]
        Critical = 2,

        /// <summary>
        /// Indicates a non critical alarm
        /// </summary>
        [Description("Non Critical")]
        NonCritical = 3,

        /// <summary>
        /// Indicates undefine alarm
        /// </summary>
        [Description("Undefined")]
        Undefined = 4
    }
}
