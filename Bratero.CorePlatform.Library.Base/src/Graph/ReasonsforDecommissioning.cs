/*
 * Reasons recorded for decommissioning, with readable text in Description attributes;
 * Account_Customer_Lost is 0, so an unset value reads as that reason.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum ReasonsforDecommissioning
    {
        [Description("Account/Customer Lost")]
        Account_Customer_Lost = 0,
        [Description("System moved to a different location")]
        System_moved_to_a_different_location = 1,
        [Description("Unit not working")]
        Unit_not_working = 2
    }
}
