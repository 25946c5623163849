/*
 * Vodafone SIM states. Descriptions use dots and spaces, as in "Active.Live" or "Migrated to other
 * GDSP Environment", which member names cannot hold, so the names use underscores instead. Because
 * of this, Enum.Parse on "Active.Live" would not find Active_Live, and a text match has to go
 * through the Description. Values run from 1 to 15, and 0 matches none of them.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Model.Cada.Enum
{
    public enum VodafoneSimState
    {
        [Description("Active.Live")]
        Active_Live = 1,
        [Description("Active.Test")]
        Active_Test = 2,
        [Description("Inactive.Sleep")]
        Inactive_Sleep = 3,
        [Description("Active.Ready")]
        Active_Ready = 4,
        [Description("Active.Suspend")]
        Active_Suspend = 5,
        [Description("Active.Standby")]
        Active_Standby = 6,
        [Description("Inactive.Stopped")]
        Inactive_Stopped = 7,
        [Description("Migrated from other GDSP Environment")]
        Migrated_from_other_GDSP_Environment = 8,
        [Description("Not provisioned")]
        Not_provisioned = 9,
        [Description("Suspend.Regulatory")]
        Suspend_Regulatory = 10,
        [Description("Inactive")]
        Inactive = 11,
        [Description("Inactive.Transformed")]
        Inactive_Transformed = 12 ,
        [Description("Migrated to other GDSP Environment")]
        Migrated_to_other_GDSP_Environment  = 13,
        [Description("Terminated")]
        Terminated = 14,
        [Description("Inactive.New")]
        Inactive_New = 15
    }
}
