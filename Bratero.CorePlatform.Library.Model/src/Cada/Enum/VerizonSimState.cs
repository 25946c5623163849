/*
 * Verizon SIM states. Member names replace spaces, hyphens and slashes with underscores, while
 * Description keeps the text with those characters. For example, pending_ESN_MEID_change has the
 * Description "pending ESN / MEID change" and pre_active has "pre-active". Text that contains
 * these characters therefore matches the Description, not the member name.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Model.Cada.Enum
{
    public enum VerizonSimState
    {
        [Description("active")]
        active = 1,
        [Description("pre-active")]
        pre_active = 2,
        [Description("deactive")]
        deactive = 3,
        [Description("suspend")]
        suspend = 4,
        [Description("pending resume")]
        pending_resume = 5,
        [Description("pending MDN change")]
        pending_MDN_change = 6,
        [Description("pending PRL Update")]
        pending_PRL_Update = 7,
        [Description("pending preactive")]
        pending_preactive = 8,
        [Description("pending activation")]
        pending_activation = 9,
        [Description("pending deactivation")]
        pending_deactivation = 10,
        [Description("pending suspend")]
        pending_suspend = 11,
        [Description("pending service plan change")]
        pending_service_plan_change = 12,
        [Description("pending ESN / MEID change")]
        pending_ESN_MEID_change = 13,
        [Description("pending account update")]
        pending_account_update = 14,
    }
}
