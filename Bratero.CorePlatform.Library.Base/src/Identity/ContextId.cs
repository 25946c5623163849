using System.Globalization;

namespace Bratero.CorePlatform.Library.Base.Identity
{
    /// <summary>
    /// Couples a universe with an ID.
    /// </summary>
    public struct ContextId
    {
        /// <summary>
        /// Physical location where id is derived within an address space.
        /// </summary>
        public ContextUniverse Universe { get; set; }

        /// <summary>
        /// Addressing within a universe.
        /// </summary>
		/// <remarks>
		/// Note: we chose to go with long instead of Guid because Guid is not widely orderable, which is a requirement for the
		/// serialized data store. Also, for historical reasons of bloating data, serializers prefer to store as byte arrays.
		/// </remarks>
		public long Id { get; set; }

		/// <summary>
		/// Construct a context id
		/// </summary>
		/// <param name="universe"></param>
		/// <param name="id"></param>
        public ContextId(ContextUniverse universe, long id)
        {
            Universe = universe;
            Id = id;
        }

        /// <summary>
        /// Human-readable representation.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Invariant culture keeps the ID free of group separators, for example
            // "Universe.1234".
            return Universe.ToString() + "." + Id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
