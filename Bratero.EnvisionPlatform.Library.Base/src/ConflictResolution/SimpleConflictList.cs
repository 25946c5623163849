/*
 * Keeps a list of values in which each item carries a conflict status, and raises
 * CollectionChanged for every add or delete made through its own methods. Add(T) wraps a value in
 * a new item whose status is Insert. Delete on an Insert item takes it out of the list, because
 * nothing stored refers to it yet. Delete on any other item only marks it Delete, so it stays in
 * the list until the resolver removes it from the original. Undeleted gives the values of all
 * items not marked Delete.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution
{
    /// <summary>
    /// The accompanying SimpleConflictResolver visitor should only rely on the public interface of this class to
    /// simplify the implementation of the resolver.  The resolver expects this class to follow the specified interface,
    /// specifically inserts / deletes changing the Conflict property of the item.
    /// </summary>
    public class SimpleConflictList<T> : List<SimpleConflictListItem<T>>, ISimpleConflictList<T>, INotifyCollectionChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Insert and None items are both yielded here, so values added on the client appear at
        /// once.
        /// </summary>
        public IEnumerable<T> Undeleted => this.Where(x => ConflictType.Delete != x.Conflict).Select(x => x.Value);

        /// <summary>
        /// Gives the interface the same item, typed as ISimpleConflictListItem&lt;T&gt;.
        /// </summary>
        ISimpleConflictListItem<T> ISimpleConflictList<T>.this[int index] => this[index];

        public SimpleConflictList()
        {
        }

        public SimpleConflictList(int capacity) : base(capacity)
        {
        }

        public SimpleConflictList(IEnumerable<SimpleConflictListItem<T>> collection) : base(collection)
        {
        }

        public void Add(T item)
        {
            var listItem = new SimpleConflictListItem<T>(item);
            // This is the List<T>.Add overload for items, which raises no event; the event is
            // raised on the next line. Count - 1 is the new item's index, e.g. 3 after adding to a
            // list of 3.
            Add(listItem);
            OnCollectionChanged(NotifyCollectionChangedAction.Add, Count - 1);
        }

        public void DeleteAt(int index)
        {
            var item = this[index];

            // An Insert item that is deleted again leaves no trace, so no Delete status is
            // recorded for the resolver.
            if (ConflictType.Insert == item.Conflict)
            {
                RemoveAt(index);
                // The removed item is passed in explicitly, because this[index] now holds the next
                // item or is out of range.
                OnCollectionChanged(NotifyCollectionChangedAction.Remove, index, item);
            }
            else
            {
                item.Conflict = ConflictType.Delete;
                // The item is still at index, so the overload that reads this[index] reports the
                // right item.
                OnCollectionChanged(NotifyCollectionChangedAction.Remove, index);
            }
        }

        public void Delete(T value)
        {
            // Every match is deleted, not only the first; matching uses the stored value's Equals.
            for (var idx = 0; idx < Count; idx++)
            {
                if (this[idx].Value.Equals(value))
                {
                    var countBefore = Count;
                    DeleteAt(idx);
                    if (Count < countBefore)
                    {
                        // RemoveAt shifted the next item into idx, so idx is stepped back to check
                        // it. Example: [A(Insert), A(Insert)]: idx 0 is removed, Count drops from
                        // 2 to 1, and idx goes to -1 then 0, so the second A is removed too.
                        idx--;
                    }
                }
            }
        }

        public void Delete(SimpleConflictListItem<T> item)
        {
            // IndexOf finds this exact instance, because SimpleConflictListItem does not override
            // Equals. An item not in the list gives -1 and nothing happens.
            var idx = IndexOf(item);
            if (idx >= 0)
            {
                DeleteAt(idx);
            }
        }

        protected virtual void OnCollectionChanged(NotifyCollectionChangedAction action, int index,
            ISimpleConflictListItem<T> oldValue)
        {
            CollectionChanged?.Invoke(this,
                new NotifyCollectionChangedEventArgs(action, oldValue, index));
        }

        protected virtual void OnCollectionChanged(NotifyCollectionChangedAction action, int index)
        {
            // Reads this[index], so it can only be used while the item is still at index.
            CollectionChanged?.Invoke(this,
                new NotifyCollectionChangedEventArgs(action, this[index], index));
        }
    }
}
