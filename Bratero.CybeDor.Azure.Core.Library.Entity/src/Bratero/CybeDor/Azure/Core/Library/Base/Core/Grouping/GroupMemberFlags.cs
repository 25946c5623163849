using System;

namespace Bratero.CybeDor.Azure.Core.Library.Base.Core.Grouping
{
    /// <summary>
    /// Flags of a group membership; stored as an int, so bits combine. Values are read from the
    /// database and cast to this enum unchecked; no code names a member, so none is declared.
    /// </summary>
    [Flags]
    public enum GroupMemberFlags
    {
    }
}
