using Velrirel.Core;
using Velrirel.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;

namespace Velrirel.Numerics
{
    /// <summary>
    /// Provides a unified interface for measurement unit conversions.
    /// </summary>
    public abstract class Conversion<TSubunit> : IConversion where TSubunit : struct
    {
        /// <summary>
        /// Used as the "no subunit chosen" flag; any negative subunit triggers lookup from the
        /// format instead.
        /// </summary>
        internal const int INVALID_SUBUNIT = -1;
        /// <summary>
        /// Subunit index i is taken as the position of the i-th enum name, so ToBase and FromBase
        /// implementations and the (int) casts assume the enum values run 0, 1, 2... in declaration
        /// order.
        /// </summary>
        private string[] mNames;
        /// <summary>
        /// Both resource tables are looked up with the enum member name as key.
        /// </summary>
        private ResourceManager mAbbreviations;
        private ResourceManager mDescriptions;

        /// <summary>
        /// Converts the value of a <from> unit to the base unit.
        /// </summary>
        /// <param name="value">Initial value.</param>
        /// <param name="from">Unit to convert from.</param>
        /// <returns>Equivalent value in the base unit.</returns>
        public abstract double ToBase(double value, int from);

        /// <summary>
        /// Converts the value of the base unit to the given <to> unit.
        /// </summary>
        /// <param name="value">Value in base unit.</param>
        /// <param name="to">Unit to convert to.</param>
        /// <returns>The given value converted to the unit of <to>.</returns>
        public abstract double FromBase(double value, int to);

        protected Conversion(ResourceManager abbreviations, ResourceManager descriptions)
        {
            // TSubunit is only constrained to struct; a non-enum type makes Enum.GetNames throw
            // ArgumentException here.
            mNames = Enum.GetNames(typeof(TSubunit));
            mAbbreviations = abbreviations;
            mDescriptions = descriptions;
        }

        /// <summary>
        /// Converts the value of a <from> unit to the base unit.
        /// </summary>
        /// <param name="value">Initial value.</param>
        /// <param name="from">Unit to convert from.</param>
        /// <returns>Equivalent value in the base unit.</returns>
        public double ToBase(double value, TSubunit from)
        {
            // Unboxing through object to int throws InvalidCastException unless the enum's
            // underlying type is int.
            return ToBase(value, (int)(object)from);
        }

        /// <summary>
        /// Converts the value of the base unit to the given <to> unit.
        /// </summary>
        /// <param name="value">Value in base unit.</param>
        /// <param name="to">Unit to convert to.</param>
        /// <returns>The given value converted to the unit of <to>.</returns>
        public double FromBase(double value, TSubunit to)
        {
            return FromBase(value, (int)(object)to);
        }

        /// <summary>
        /// Converts the value of a <from> unit to the <to> unit, returning the results.
        /// </summary>
        /// <param name="value">Initial value</param>
        /// <param name="from">Unit to convert from.</param>
        /// <param name="to">Unit to convert to.</param>
        /// <returns>Value converted to <to> unit.</returns>
        public double Convert(double value, int from, int to)
        {
            // Every conversion goes through the base unit, so for N subunits a subclass only needs
            // N to-base and N from-base factors rather than N² pairs.
            return FromBase(ToBase(value, from), to);
        }

        /// <summary>
        /// Converts the value of a <from> unit to the <to> unit, returning the results.
        /// </summary>
        /// <param name="value">Initial value</param>
        /// <param name="from">Unit to convert from.</param>
        /// <param name="to">Unit to convert to.</param>
        /// <returns>Value converted to <to> unit.</returns>
        public double Convert(double value, TSubunit from, TSubunit to)
        {
            return FromBase(ToBase(value, (int)(object)from), (int)(object)to);
        }

        /// <summary>
        /// Returns the number, abbreviation and description for each subunit in this class.
        /// </summary>
        /// <returns>A list of tuples, containing their (in order) number, abbreviation and description.</returns>
        public List<Tuple<int, string, string>> GetSubunits()
        {
            // Returns one tuple per enum name, in declaration order; a missing resource entry
            // yields null in that slot.
            return Enumerable.Range(0, mNames.Length)
            .Select(i => Tuple.Create<int, string, string>(i, Abbreviation(i), Description(i)))
            .ToList()
            ;
        }

        /// <summary>
        /// Returns the resource name of subunit <subunit>.
        /// </summary>
        /// <param name="subunit">Subunit to retrieve the resource name for.</param>
        /// <returns>The string of the resource key for this subunit.</returns>
        public string SubunitName(int subunit)
        {
            // Not range-checked: an invalid index throws IndexOutOfRangeException here, unlike
            // Abbreviation and Description.
            return mNames[subunit];
        }

        /// <summary>
        /// Returns the abbreviation of subunit <subunit>.
        /// </summary>
        /// <param name="subunit">Subunit to retrevie the abbreviation of.</param>
        /// <returns>An abbreviation that can be used to represent this subunit.</returns>
        public string Abbreviation(int subunit)
        {
            if (subunit < 0 || subunit >= mNames.Length)
                throw new ArgumentOutOfRangeException("subunit");
            return mAbbreviations.GetString(mNames[subunit]);
        }

        /// <summary>
        /// Returns the abbreviation of subunit <subunit>.
        /// </summary>
        /// <param name="subunit">Subunit to retrevie the abbreviation of.</param>
        /// <returns>An abbreviation that can be used to represent this subunit.</returns>
        public string Abbreviation(TSubunit subunit)
        {
            return Abbreviation((int)(object)subunit);
        }

        /// <summary>
        /// Returns the index of the subunit that has the specified abbreviation.
        /// </summary>
        /// <param name="abbreviation">The abbreviation that identifies the desired subunit.</param>
        /// <returns>The index of the unit that is identified by that abbreviation.</returns>
        public int SubunitFromAbbreviation(string abbreviation)
        {
            if (null == abbreviation)
                throw new ArgumentNullException("abbreviation");
            for (var i = 0; i < mNames.Length; ++i)
            {
                // The first case-insensitive match wins, so two subunits sharing an abbreviation
                // always resolve to the lower index.
                if (abbreviation.Equals(Abbreviation(i), StringComparison.OrdinalIgnoreCase)) { return i; }
            }
            // No match is reported as ArgumentOutOfRangeException, not FormatException, so
            // TryParse callers see it thrown rather than getting false.
            throw new ArgumentOutOfRangeException("abbreviation");
        }

        /// <summary>
        /// Returns the index of the subunit that has the specified abbreviation.  Is equilavent
        /// to SubunitFromAbbreviation, but uses generics so that cast,s are not required in calling code.
        /// </summary>
        /// <param name="abbreviation">The abbreviation that identifies the desired subunit.</param>
        /// <returns>The index of the unit that is identified by that abbreviation.</returns>
        public TSubunit SubunitTFromAbbreviation(string abbreviation)
        {
            // The boxed int is unboxed straight to TSubunit, which works only when the enum's
            // underlying type is int.
            return (TSubunit)(object)SubunitFromAbbreviation(abbreviation);
        }

        /// <summary>
        /// Returns the description of subunit <subunit>.
        /// </summary>
        /// <param name="subunit">Subunit to retrevie the description of.</param>
        /// <returns>A description that can be used to represent this subunit.</returns>
        public string Description(int subunit)
        {
            if (subunit < 0 || subunit >= mNames.Length)
                throw new ArgumentOutOfRangeException("subunit");
            return mDescriptions.GetString(mNames[subunit]);
        }

        /// <summary>
        /// Returns the description of subunit <subunit>.
        /// </summary>
        /// <param name="subunit">Subunit to retrevie the description of.</param>
        /// <returns>A description that can be used to represent this subunit.</returns>
        public string Description(TSubunit subunit)
        {
            return Description((int)(object)subunit);
        }


        /// <summary>
        /// Returns the index of the subunit that has the specified description.
        /// </summary>
        /// <param name="description">The description that identifies the desired subunit.</param>
        /// <returns>The index of the unit that is identified by that description.</returns>
        public int SubunitFromDescription(string description)
        {
            if (null == description)
                throw new ArgumentNullException("description");
            for (var i = 0; i < mNames.Length; ++i)
            {
                // First case-insensitive match wins; duplicate descriptions resolve to the lower
                // index.
                if (description.Equals(Description(i), StringComparison.OrdinalIgnoreCase)) { return i; }
            }
            throw new ArgumentOutOfRangeException("description");
        }

        /// <summary>
        /// Returns the index of the subunit that has the specified description.  Is equilavent
        /// to SubunitFromDescription, but uses generics so that cast,s are not required in calling code.
        /// </summary>
        /// <param name="description">The description that identifies the desired subunit.</param>
        /// <returns>The index of the unit that is identified by that description.</returns>
        public TSubunit SubunitTFromDescription(string description)
        {
            return (TSubunit)(object)SubunitFromDescription(description);
        }


        /// <summary>
        /// Returns a string representation of this value, with optional formatting and culture info.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <param name="format">Format string, can contain a suffix to indicate the suffix that should be formatted.</param>
        /// <param name="provider">Culture to format the number per.</param>
        /// <returns>Returns a string representation of this value, with optional formatting and culture info.</returns>
        public string ToString(double value, string format, IFormatProvider provider)
        {
            // An invalid subunit means the subunit is taken from the format's second field, or
            // defaults to index 0.
            return ToString(value, format, provider, INVALID_SUBUNIT);
        }

        /// <summary>
        /// Returns the value in the base unit as a plain number in the current culture, as
        /// ToString(value, null, null) does.
        /// </summary>
        public string ToString(double value)
        {
            return ToString(value, null, null, INVALID_SUBUNIT);
        }

        /// <summary>
        /// Returns a string representation of this value, with optional formatting and culture info.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <param name="format">Format string, can contain a suffix to indicate the suffix that should be formatted.</param>
        /// <param name="provider">Culture to format the number per.</param>
        /// <param name="subunit">Subunit to use when formatting this number.</param>
        /// <returns>Returns a string representation of this value, with optional formatting and culture info.</returns>
        public string ToString(double value, string format, IFormatProvider provider, TSubunit subunit)
        {
            return ToString(value, format, provider, (int)(object)subunit);
        }

        /// <summary>
        /// Returns a string representation of this value, with optional formatting and culture info.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <param name="format">Format string, can contain a suffix to indicate the suffix that should be formatted.</param>
        /// <param name="provider">Culture to format the number per.</param>
        /// <param name="subunit">Subunit to use when formatting this number.</param>
        /// <returns>Returns a string representation of this value, with optional formatting and culture info.</returns>
        public string ToString(double value, string format, IFormatProvider provider, int subunit)
        {
            // The format splits on ':' into at most three parts, number:subunit:suffix. For
            // "F2:Meter:a" the value is converted to Meter, printed with "F2", then the
            // abbreviation is appended. A ':' inside the suffix stays in the third part.
            if (null != format)
            {
                var sb = new StringBuilder();

                // get our formatting up
                var split = format.Split(new char[] { ':' }, 3);

                // collect our subunits info
                if (subunit < 0)
                {
                    // The second field must match an enum member name exactly and
                    // case-sensitively; an unknown name gives -1 and fails the check below. An
                    // empty or absent field means subunit 0.
                    subunit = (split.Length > 1 && split[1].Length > 0) ? Array.IndexOf(mNames, split[1]) : 0;
                }

                // make sure it is valid
                if (subunit < 0 || subunit >= mNames.Length)
                {
                    throw new FormatException(Resources.SubunitDetailsOutOfRange);
                }

                int significantFigures;
                // "SigFig3" selects 3 significant digits; if the text after "SigFig" is not an
                // int, the whole field is used as an ordinary numeric format.
                if (split[0].StartsWith("SigFig", StringComparison.CurrentCulture)
                    && int.TryParse(split[0].Replace("SigFig", ""), out significantFigures)
                    )
                {
                    // A provider that is not a CultureInfo reaches ToSigFigString as null.
                    sb.Append(FromBase(value, subunit).ToSigFigString(significantFigures, provider as CultureInfo));
                }
                else
                {
                    // format our number part
                    sb.Append(FromBase(value, subunit).ToString(split[0], provider));
                }

                // format in any suffix
                if (3 == split.Length)
                {
                    // A provider that is not a CultureInfo, such as a NumberFormatInfo, falls back
                    // to the current culture for the suffix.
                    sb.Append(GetFormatString(split[2], subunit, provider as CultureInfo ?? CultureInfo.CurrentCulture));
                }


                // return the results to our caller
                return sb.ToString();
            }
            else
            {
                // modify the value accordingly
                if (subunit >= 0) { value = FromBase(value, subunit); }

                // With a null format no suffix is added, and a negative subunit leaves the value
                // in base units.
                return value.ToString(provider);

            }
        }

        /// <summary>
        /// Parses a string value into the equivalent double value, returns this value.  3 subunits will
        /// still use the same UOM as the 0 subunit.
        /// </summary>
        /// <param name="s">String value to parse.</param>
        /// <param name="format">Format of this value, will search for a suffix, to determine the appropriate subunit.</param>
        /// <param name="provider">Culture to parse with.</param>
        /// <returns>Double value of the parsed string.</returns>
        public double Parse(string s, string format, IFormatProvider provider)
        {
            // With no subunit, the format's second field picks one, defaulting to index 0.
            return Parse(s, format, provider, INVALID_SUBUNIT);
        }

        /// <summary>
        /// Parses a string value into the equivalent double value, returns this value.  3 subunits will
        /// still use the same UOM as the 0 subunit.
        /// </summary>
        /// <param name="s">String value to parse.</param>
        /// <param name="format">Format of this value, can include suffix.</param>
        /// <param name="provider">Culture to parse with.</param>
        /// <param name="subunit">Subunit to parse this string according to.</param>
        /// <returns>Double value of the parsed string.</returns>
        public double Parse(string s, string format, IFormatProvider provider, TSubunit subunit)
        {
            return Parse(s, format, provider, (int)(object)subunit);
        }

        /// <summary>
        /// Parses a string value into the equivalent double value, returns this value.  3 subunits will
        /// still use the same UOM as the 0 subunit.
        /// </summary>
        /// <param name="s">String value to parse.</param>
        /// <param name="format">Format of this value, will search for a suffix, to determine the appropriate subunit.</param>
        /// <param name="provider">Culture to parse with.</param>
        /// <param name="subunit">Subunit to parse this string according to, ignores a valid subunit from the suffix of <paramref name="s"/>.</param>
        /// <returns>Double value of the parsed string.</returns>
        public double Parse(string s, string format, IFormatProvider provider, int subunit)
        {
            // remove the format and parse
            if (null != format)
            {
                // Uses the same number:subunit:suffix layout as ToString, so a string produced
                // with a format parses back with that same format.
                var split = format.Split(new char[] { ':' }, 3);

                // collect our subunits info
                if (subunit < 0)
                {
                    // Same case-sensitive name lookup as ToString: an empty field means subunit 0
                    // and an unknown name fails the check.
                    subunit = (split.Length > 1 && split[1].Length > 0) ? Array.IndexOf(mNames, split[1]) : 0;
                }

                // make sure it is valid
                if (subunit < 0 || subunit >= mNames.Length)
                {
                    throw new FormatException(Resources.SubunitDetailsOutOfRange);
                }

                if (3 == split.Length)
                {
                    // The suffix is rebuilt exactly as ToString would emit it and stripped
                    // case-insensitively; a CurrencySymbol-based suffix depends on the same
                    // culture for both directions.
                    s = s.RemoveSuffix(GetFormatString(split[2], subunit, provider as CultureInfo ?? CultureInfo.CurrentCulture), StringComparison.OrdinalIgnoreCase);
                }
            }
            else if (subunit < 0)
            {
                // if the subunit is invalid, and the format is invalid, we can't really assume what sort of units we're working with so
                // we'll use the base units to convert
                subunit = 0;
            }

            // Double.Parse receives only the remaining text, so surrounding spaces left after the
            // suffix is removed must be ones the default number style accepts.
            return ToBase(Double.Parse(s, provider), subunit);
        }

        /// <summary>
        /// Attempts to parse a string, if unable, will return false.
        /// </summary>
        /// <param name="s">String to attempt to parse.</param>
        /// <param name="format">Format of the string, IE: (0:MTon), will search for <paramref name="subunit"/> suffix if subunit is invalid.</param>
        /// <param name="provider">Culture to use when parsing.</param>
        /// <param name="subunit">Subunit to use when parsing this value.</param>
        /// <param name="result">Result of the parsing, if parse fails, returns default double value.</param>
        /// <returns>True if parse succeeds, false otherwise.</returns>
        public bool TryParse(string s, string format, IFormatProvider provider, out double result)
        {
            return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
        }

        /// <summary>
        /// Attempts to parse a string, if unable, will return false.
        /// </summary>
        /// <param name="s">String to attempt to parse.</param>
        /// <param name="format">Format of the string, will search for a subunit suffix if subunit is valid.</param>
        /// <param name="provider">Culture to use when parsing.</param>
        /// <param name="subunit">Subunit to use when parsing this value.</param>
        /// <param name="result">Result of the parsing, if parse fails, returns default double value.</param>
        /// <returns>True if parse succeeds, false otherwise.</returns>
        public bool TryParse(string s, string format, IFormatProvider provider, TSubunit subunit, out double result)
        {
            return TryParse(s, format, provider, (int)(object)subunit, out result);
        }

        /// <summary>
        /// Attempts to parse a string, if unable, will return false.
        /// </summary>
        /// <param name="s">String to attempt to parse.</param>
        /// <param name="format">Format of the string, will search for a subunit suffix if subunit is valid.</param>
        /// <param name="provider">Culture to use when parsing.</param>
        /// <param name="subunit">Subunit to use when parsing this value.</param>
        /// <param name="result">Result of the parsing, if parse fails, returns default double value.</param>
        /// <returns>True if parse succeeds, false otherwise.</returns>
        public bool TryParse(string s, string format, IFormatProvider provider, int subunit, out double result)
        {
            // Set before the attempt so every false return leaves 0.
            result = 0.0d;   // default return value

            // Only null, format and overflow failures map to false. An unknown abbreviation
            // (ArgumentOutOfRangeException) or a non-int enum still throw.
            try
            {
                // try to parse the value
                result = Parse(s, format, provider, subunit);

                // return OK
                return true;

            }
            catch (Exception e)
            {
                // in the event of a not-null, format or overflow exception, these are expected exceptions,
                // and indicate a parsing failure
                if (e is ArgumentNullException || e is FormatException || e is OverflowException)
                {
                    // they were likely parse errors
                    return false;
                }
                else
                {
                    // unhandled exception, throw
                    throw;
                }
            }
        }

        /// <summary>
        /// Expands a suffix pattern: text in single quotes is literal with '' as an escaped quote,
        /// a backslash escapes the next character, 'a' gives the abbreviation, 'd' the description,
        /// '$' the currency form, and anything else is copied. So "' 'a" for a subunit abbreviated
        /// "m" gives " m".
        /// </summary>
        private string GetFormatString(string format, int subunit, CultureInfo ci)
        {
            var ret = new StringBuilder();

            // crawl our format string
            for (var i = 0; i < format.Length; ++i)
            {
                switch (format[i])
                {
                    case '\'':

                        // skip the leading '
                        ++i;

                        // copy everything until we run out of string, or until we hit another matching '
                        for (; i < format.Length; ++i)
                        {
                            // handle the escape char
                            if ('\'' == format[i])
                            {
                                // A doubled quote inside a quoted run emits one quote and stays in
                                // the run; a single quote ends it. An unclosed run copies to the
                                // end of the string.
                                if ((i + 1) < format.Length && '\'' == format[i + 1])
                                {
                                    ++i;
                                    ret.Append(format[i]);
                                }
                                else
                                {
                                    // this must be the closing '
                                    break;
                                }
                            }
                            else
                            {
                                // copy it verbatim
                                ret.Append(format[i]);
                            }
                        }
                        break;

                    case '\\':

                        // copy our escaped character if we're not on the last char
                        if ((i + 1) < format.Length) { ret.Append(format[++i]); }
                        // A trailing lone backslash is dropped.
                        break;

                    case 'a':
                        // append our abbreviation
                        ret.Append(mAbbreviations.GetString(mNames[subunit]));
                        break;

                    case '$':
                        // append our currency shortcut
                        var a = mAbbreviations.GetString(mNames[subunit]);

                        // per pack currency needs the currency symbol inserted
                        if (a.StartsWith("1/"))
                        {

                            // An abbreviation starting "1/" becomes the culture's currency symbol
                            // plus the text from the "/" on; with "$" as the symbol, "1/kg"
                            // becomes "$/kg".
                            ret.Append(ci.NumberFormat.CurrencySymbol);
                            ret.Append(a.Substring(1));
                        }
                        else
                        {
                            ret.Append(a);
                        }
                        break;

                    case 'd':
                        // append our description
                        ret.Append(mDescriptions.GetString(mNames[subunit]));
                        break;


                    // Letters other than the ones above, including upper-case A and D, are copied
                    // as they stand.
                    default:

                        // copy everything else verbatim
                        ret.Append(format[i]);
                        break;
                }
            }

            // send the results to caller
            return ret.ToString();
        }

    }

}
