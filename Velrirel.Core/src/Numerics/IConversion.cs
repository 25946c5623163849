using System;
using System.Collections.Generic;

namespace Velrirel.Numerics
{
    /// <summary>
    /// Converts among subunits identified by int, going through a single base unit. Convert is
    /// expected to equal FromBase(ToBase(value, from), to).
    /// </summary>
    public interface IConversion
    {
        #region Operations
        /// <summary>
        /// Convert from the specified subunit to the base unit of measure.
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <param name="from">The unit the value is currently represented in.</param>
        /// <returns>The converted value.</returns>
        double ToBase(double value, int from);

        /// <summary>
        /// Convert from the base unit of measure to the specified unit.
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <param name="to">The unit the value is to be converted to.</param>
        /// <returns>The converted value.</returns>
        double FromBase(double value, int to);

        /// <summary>
        /// Convert from the specified unit to the specified subunit.
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <param name="from">The unit the value is currently represented in.</param>
        /// <param name="to">The unit the value is to be converted to.</param>
        /// <returns>The converted value.</returns>
        double Convert(double value, int from, int to);

        /// <summary>
        /// Get a collection of tuples representing the subunits GetSubunits by this <see cref="IConversion"/> implementation.
        /// </summary>
        /// <returns>Collection of subunits.</returns>
        List<Tuple<int, string, string>> GetSubunits();

        /// <summary>
        /// Gives the display name of the subunit id.
        /// </summary>
        string SubunitName(int subunit);
        /// <summary>
        /// Gives the short symbol, the reverse of SubunitFromAbbreviation.
        /// </summary>
        string Abbreviation(int subunit);
        /// <summary>
        /// Is the inverse of Abbreviation. Implementations decide what an unknown abbreviation
        /// does.
        /// </summary>
        int SubunitFromAbbreviation(string abbreviation);

        /// <summary>
        /// Gets the description for the specified subunit.
        /// </summary>
        /// <param name="subunit">Subunit whose description to get.</param>
        /// <returns>The description for the specified subunit.</returns>
        string Description(int subunit);

        /// <summary>
        /// Converts a description for a subunit to that subunit.
        /// </summary>
        /// <param name="description">Description of subunit.</param>
        /// <returns>The subunit represented by <paramref name="description"/>.</returns>
        /// <remarks>
        /// The string comparison performed by this method is non-linguistic,
        /// case-sensitive comparison.
        /// </remarks>
        int SubunitFromDescription(string description);
        #endregion

        #region Formatting
        /// <summary>
        /// The overload without subunit formats at the subunit the implementation was constructed
        /// with.
        /// </summary>
        string ToString(double value, string format, IFormatProvider provider);
        /// <summary>
        /// Formats value expressed in the given subunit.
        /// </summary>
        string ToString(double value, string format, IFormatProvider provider, int subunit);
        #endregion

        #region Parsing
        /// <summary>
        /// Parses to the construction-specified subunit, as with the matching TryParse.
        /// </summary>
        double Parse(string s, string format, IFormatProvider provider);
        /// <summary>
        /// Parses and returns the value in the given subunit.
        /// </summary>
        double Parse(string s, string format, IFormatProvider provider, int subunit);

        /// <summary>
        /// Attempts to convert a string to a measurement value at construction-specified unit.
        /// </summary>
        /// <param name="s">A string containing to convert.</param>
        /// <param name="format">String format used for conversion.</param>
        /// <param name="provider">Formatting provider to use for conversion.</param>
        /// <param name="result">The result if the conversion succeeded.</param>
        /// <returns>True if the convertion succeeded; false otherwise.</returns>
        /// <remarks>
        /// This is a convenience method, functionally equivalent to calling TryParse() with a subunit value 
        /// of the same value as the SubunitUsed property.
        /// </remarks>
        bool TryParse(string s, string format, IFormatProvider provider, out double result);

        /// <summary>
        /// Attempts to convert a string to a measurement value at a specified unit.
        /// </summary>
        /// <param name="s">A string containing to convert.</param>
        /// <param name="format">String format used for conversion.</param>
        /// <param name="provider">Formatting provider to use for conversion.</param>
        /// <param name="subunit">The subunit to convert to.</param>
        /// <param name="result">The result if the conversion succeeded.</param>
        /// <returns>True if the convertion succeeded; false otherwise.</returns>
        bool TryParse(string s, string format, IFormatProvider provider, int subunit, out double result);
        #endregion
    }
}
