/*
 * Manual equipment request states numbered 1 to 3; the default value 0 is none of them.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Model.Equipment.Enum
{
    public enum ManualEquipmentRequestStatus
    {
        [Description("Created")]
        Created = 1,
        [Description("Approved")]
        Approved = 2,
        [Description("Rejected")]
        Rejected = 3,
    }
}
