using System.Collections.Generic;

namespace Bratero.Modeling.Streams
{
    /// <summary>
    /// Summing extensions for species sequences.
    /// </summary>
    public static class IEnumerableExt
    {
        /// <summary>
        /// Sums the specified source with the next item.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns>ConventionalSpecies.</returns>
        /// <exception cref="System.ArgumentNullException">source</exception>
        public static ConventionalSpecies Sum(this IEnumerable<ConventionalSpecies> source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException(nameof(source));
            }

            // Starts from a fresh zero instance, so an empty sequence sums to all-zero species
            // rather than throwing.
            ConventionalSpecies sum = new ConventionalSpecies();

            foreach (var item in source)
            {
                // Uses the operator sum, which yields a new value each step; the running total is
                // reassigned rather than mutated in place.
                sum = sum + item;
            }

            return sum;
        }

        /// <summary>
        /// Sums the specified source with the next item.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns>Bratero.Modeling.Streams.NonconventionalSpecies.</returns>
        /// <exception cref="System.ArgumentNullException">source</exception>
        public static NonconventionalSpecies Sum(this IEnumerable<NonconventionalSpecies> source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException(nameof(source));
            }

            // Same rule as the conventional overload: an empty sequence yields a zero-valued set,
            // never null.
            NonconventionalSpecies sum = new NonconventionalSpecies();

            foreach (var item in source)
            {
                sum = sum + item;
            }

            return sum;
        }
    }
}
