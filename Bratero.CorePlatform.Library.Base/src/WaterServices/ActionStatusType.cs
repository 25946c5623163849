namespace Bratero.CorePlatform.Library.Base.WaterServices;

using System;

/// <summary>
/// Action status type
/// </summary>
[Flags]
public enum ActionStatusType
{
    Deferred = 1,

    Open = 2,

    Closed = 4,

    /// <summary>
    /// All is 7, which equals Deferred | Open | Closed (1 | 2 | 4). A new status bit would also
    /// need to be added into All.
    /// </summary>
    All = 7
}
