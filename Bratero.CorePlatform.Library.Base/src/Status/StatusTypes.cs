/*
 * Submitted is 0 and so the default; Descriptions give the spaced display text, such as In
 * Progress.
 */
using System;
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Status
{
    public enum StatusTypes
    {
        [Description("Submitted")]
        Submitted = 0,

        [Description("In Progress")]
        InProgress = 1,

        [Description("Deleted")]
        Deleted = 2
    }
}
