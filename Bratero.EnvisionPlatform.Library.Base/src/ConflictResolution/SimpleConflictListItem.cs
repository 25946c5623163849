using System;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution
{
    /// <summary>
    /// One entry in a conflict list. The ItemId lets the resolver match the client's copy of the
    /// entry to the stored copy.
    /// </summary>
    public class SimpleConflictListItem<T> : ISimpleConflictListItem<T>
    {
        /// <summary>
        /// The status of this item.
        /// </summary>
        public ConflictType Conflict { get; set; }

        /// <summary>
        /// Client-side GUID to identify inserted items.
        /// </summary>
        public Guid ItemId { get; set; }

        /// <summary>
        /// The stored value.
        /// </summary>
        public T Value { get; set; }

        public SimpleConflictListItem()
        {
            // Every new item, including one created by deserialization, starts as an Insert with a
            // new ItemId. The ItemId is then overwritten if the payload carries one.
            Conflict = ConflictType.Insert;
            ItemId = Guid.NewGuid();
        }

        public SimpleConflictListItem(T value) : this()
        {
            Value = value;
        }
    }
}
