/*
 * Statuses a context point can hold, with display text in Description attributes and Hidden as the
 * zero default.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum ContextPointStatusType
    {
        [Description("Hidden")]
        Hidden = 0,
        /// <summary>
        /// Implicit values follow Hidden: Active is 1 and Decommissioned is 8, so inserting a
        /// member shifts every later value.
        /// </summary>
        [Description("Active")]
        Active,
        [Description("Pending")]
        Pending,
        [Description("Delete")]
        Delete,
        [Description("Inactive")]
        Inactive,
        [Description("Offline")]
        Offline,
        [Description("Unhidden")]
        Unhidden,
        [Description("Decommissioning in - Progress")]
        DecommissioningInProgress,
        [Description("Decommissioned")]
        Decommissioned
    }
}
