/*
 * Device lifecycle actions numbered 1 to 4. Description gives their wording; for example,
 * Decommission reads "Approved Decommissioning Request".
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Model.Equipment.Enum
{
    public enum DeviceLifeCycleActions
    {
        [Description("Request Decommissioning")]
        Request_Decommissioning = 1,
        [Description("Approved Decommissioning Request")]
        Decommission = 2,
        [Description("Cancelling Decommissioning Request")]
        Cancel = 3,
        [Description("Recommissioning")]
        Recommissioning = 4,
    }
}
