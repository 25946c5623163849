namespace Bratero.Modeling.Graph
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Counts of Full list could not be calculated by default list implementation so for groups of lists we need custom collection
    /// </summary>
    public class GroupedList : List<List<string>>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupedList"/> class.
        /// </summary>
        public GroupedList()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupedList"/> class.
        /// </summary>
        /// <param name="collection">Collection of strings for primary list to initialize with</param>
        public GroupedList(IEnumerable<List<string>> collection) : base(collection)
        {
        }

        /// <summary>
        /// Method for creating New group in GroupedList and adding first item to group
        /// </summary>
        /// <param name="item">string of sting to add to list</param>
        public void AddNewGroup(string item)
        {
            // Each call adds a new one-item group, even if an equal item is already present in
            // another group.
            this.Add(new List<string> { item });
        }

        /// <summary>
        /// Method for creating New group in GroupedList with full collection of group items
        /// </summary>
        /// <param name="collection">strings Collection to add as group.</param>
        public void AddNewGroup(IEnumerable<string> collection)
        {
            // Copies the collection, so later changes to the source do not reach the stored group.
            this.Add(new List<string>(collection));
        }

        /// <summary>
        /// Gets Count of distinct elements from grouped list
        /// </summary>
        /// <returns>count result</returns>
        public int DistinctCount()
        {
            // A string that appears in several groups counts once here; FullList keeps every
            // occurrence. Example: groups {a,b} and {b,c} give 3 distinct against 4 in FullList.
            return this.SelectMany((List<string> child) => child.ToArray())
                       .Distinct()
                       .Count();
        }

        /// <summary>
        /// Gets full list of all elements
        /// </summary>
        /// <returns>List of elements as a List</returns>
        public List<string> FullList()
        {
            // Returns a new list in group order, so changes to it do not alter the groups.
            return this.SelectMany((List<string> child) => child.ToArray()).ToList();
        }

        /// <summary>
        /// Gets  maximum Items in list of GroupdList
        /// </summary>
        /// <returns> Count of list item which is the largest</returns>
        public int MaxGroupCount()
        {
            // Throws InvalidOperationException when the list holds no groups, since Max over an
            // empty sequence of int has no value.
            return this.Select((List<string> child) => child.Count()).Max();
        }
    }
}
