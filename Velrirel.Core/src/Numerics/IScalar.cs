using System;

namespace Velrirel.Numerics
{
    /// <summary>
    /// Constraint interface requiring implementors to provide ToString methods containing a <see cref="IConversion"/> based on an enumeration.
    /// </summary>
    /// <typeparam name="TSubunit">Enumeration defining named conversions to/from base values.</typeparam>
    public interface IScalar<TSubunit> : IFormattable
    {
        /// <summary>
        /// Gives the value of this quantity expressed in the given subunit.
        /// </summary>
        double this[TSubunit subunit] { get; }
        /// <summary>
        /// Gives the name of the quantity, as distinct from any subunit's name.
        /// </summary>
        String Name { get; }

        /// <summary>
        /// Gives the short symbol for the subunit, as used when formatting.
        /// </summary>
        string Abbreviation(TSubunit subunit);

        /// <summary>
        /// Gets a description for the specified subunit.
        /// </summary>
        /// <param name="subunit">The subunit whose description to get.</param>
        /// <returns>The description of the subunit.</returns>
        string Description(TSubunit subunit);
    }
}
