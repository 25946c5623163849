/*
 * Carrier-independent SIM states numbered from 1, each with Description text such as "Not Ready".
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Model.Cada.Enum
{
    public enum NormalizedSimState
    {
        // normalized sim state
        [Description("Ready")]
        Ready = 1,
        [Description("Not Ready")]
        NotReady = 2,
        [Description("In-Use")]
        InUse = 3
    }
}
