/*
 * Carrier numbers start at 1, so the default value 0 matches no carrier.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Model.Cada.Enum
{
    public enum Carriers
    {
        [Description("AT&T")]
        ATandT = 1,
        Verizon = 2,
        Vodafone = 3
    }
}
