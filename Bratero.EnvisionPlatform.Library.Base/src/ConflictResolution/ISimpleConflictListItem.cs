using System;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution
{
    /// <summary>
    /// One entry of a conflict list, matched between the stored and the client copy by ItemId.
    /// </summary>
    public interface ISimpleConflictListItem<T>
    {
        ConflictType Conflict { get; set; }

        Guid ItemId { get; set; }

        T Value { get; set; }
    }
}
