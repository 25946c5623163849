using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Bratero.CorePlatform.Library.Base.Notifications
{
    /// <summary>
    /// Bit flags whose values are powers of two, so targets combine. For example, AlarmsApp |
    /// EdataApp = 6, which is serialized as "AlarmsApp, EdataApp".
    /// </summary>
    [Flags]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ApplicationType
    {
        /// <summary>
        /// This will be sent to 3D web app.
        /// </summary>
        Bratero3D_WebApp = 1,
        /// <summary>
        /// This will be sent to alarms web app.
        /// </summary>
        AlarmsApp = 2,
        /// <summary>
        /// This will be sent to E-data web app.
        /// </summary>        
        EdataApp = 4,
        /// <summary>
        /// This will be sent to TVD app.
        /// </summary>        
        TVDApp = 8
    }
}
