#region Using Directives

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;

#endregion

namespace Velrirel.Numerics.SI
{
    [GeneratedCode("Velrirel.Numerics.SI", "2.0")]
    [System.Diagnostics.DebuggerDisplay("{mValue} S/m")]
    [DataContract]

    public struct ConductivityElectrolytic :
        IComparable,
        IComparable<ConductivityElectrolytic>,
        IScalar<ConductivityElectrolytic.Subunit>,
        IFormattable
    {

        #region Subunits

        public enum Subunit
        {

            Siemens_per_meter,

            microSiemens_per_centimeter,

            milliSiemens_per_centimeter,

            microSiemens_per_meter,

            milliSiemens_per_meter,

            Siemens_per_centimeter,

            mho_per_centimeter,

            mho_per_meter,

            micromho_per_centimeter
        }

        private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

        #endregion

        #region Constructors and Parsers

        internal ConductivityElectrolytic(Double value)
        {
            mValue = value;
        }

        /// <summary>
        /// Construct ConductivityElectrolytic from subunits.
        /// </summary>
        /// <param name="value">The number of subunits.</param>
        /// <param name="subunit">What the given number of subunits represents.</param>
        public ConductivityElectrolytic(Double value, Subunit subunit)
            : this(ConductivityElectrolytic.Conversions.ToBase(value, (int)subunit))
        {
        }

        // Indexer.
        public Double this[Subunit subunit]
        {
            get { return (ConductivityElectrolytic.Conversions.FromBase(mValue, (int)subunit)); }
        }

        public String Name
        {
            get { return (Names.ConductivityElectrolytic); }
        }

        public String Abbreviation(Subunit subunit)
        {
            return (ConductivityElectrolytic.Conversions.Abbreviation((int)subunit));
        }

        public String Description(Subunit subunit)
        {
            return (ConductivityElectrolytic.Conversions.Description((int)subunit));
        }

        /// <summary>
        /// Returns the string representation of the current instance 
        /// using the default format and subunit.
        /// </summary>
        public override String ToString()
        {
            return (ConductivityElectrolytic.Conversions.ToString(mValue, null, null));
        }

        /// <summary>
        /// Returns the string representation of the current instance 
        /// using the specified format and the default subunit.
        /// </summary>
        public String ToString(String format, IFormatProvider provider)
        {
            return (ConductivityElectrolytic.Conversions.ToString(mValue, format, provider));
        }

        /// <summary>
        /// Returns the string representation of the current instance 
        /// using the specified format and subunit.
        /// </summary>
        public String ToString(String format, IFormatProvider provider, Subunit subunit)
        {
            return (ConductivityElectrolytic.Conversions.ToString(mValue, format, provider, subunit));
        }

        /// <summary>
        /// Constructs ConductivityElectrolytic by parsing the given string.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <returns>The value.</returns>
        public static ConductivityElectrolytic Parse(String s)
        {
            return (Parse(s, null, null, INVALID_SUBUNIT));
        }

        /// <summary>
        /// Constructs ConductivityElectrolytic by parsing the given string.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">An object that provides culture-specific parsing information.</param>
        /// <returns>The value.</returns>
        public static ConductivityElectrolytic Parse(String s, IFormatProvider provider)
        {
            return (Parse(s, null, provider, INVALID_SUBUNIT));
        }

        /// <summary>
        /// Constructs ConductivityElectrolytic by parsing the given string using a specified format.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="format">A string that specifies the expected format.  The format must include a value in Abbreviations.</param>
        /// <param name="provider">An object that provides culture-specific parsing information.</param>
        /// <returns>The value.</returns>
        public static ConductivityElectrolytic Parse(String s, String format, IFormatProvider provider)
        {
            return (Parse(s, format, provider, INVALID_SUBUNIT));
        }

        /// <summary>
        /// Constructs ConductivityElectrolytic by parsing the given string using a specified format.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="format">A string that specifies the expected format.</param>
        /// <param name="provider">An object that provides culture-specific parsing information.</param>
        /// <param name="subunit">The expected subunit.  The format must not include a valid subunit from Abbreviations.</param>
        /// <returns>The value.</returns>
        public static ConductivityElectrolytic Parse(String s, String format, IFormatProvider provider, Subunit subunit)
        {
            return (new ConductivityElectrolytic(ConductivityElectrolytic.Conversions.Parse(s, format, provider, subunit)));
        }

        /// <summary>
        /// Converts a string representation of ConductivityElectrolytic to its Scalar equivalent.  
        /// A return value indicates whether the conversion succeeded or failed.
        /// The string must be of the format "r Subunit", where r is a real number, 
        /// and Subunit a known subunit, all separated by a single blank space.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="result">The equivalent ConductivityElectrolytic, if the parsing succeeded.</param>
        /// <returns>
        /// True if s was converted successfully; otherwise, false.
        /// </returns>
        public static Boolean TryParse(String s, out ConductivityElectrolytic result)
        {
            return (ConductivityElectrolytic.TryParse(s, null, null, INVALID_SUBUNIT, out result));
        }

        /// <summary>
        /// Converts a string representation of ConductivityElectrolytic to its Scalar equivalent using culture-specific formatting information.  
        /// A return value indicates whether the conversion succeeded or failed.
        /// The string must be of the format "r Subunit", where r is a real number, 
        /// and Subunit a known subunit, all separated by a single blank space.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">An object that supplies culture-specific parsing information about s.</param>
        /// <param name="result">The equivalent ConductivityElectrolytic, if the parsing succeeded.</param>
        /// <returns>
        /// True if s was converted successfully; otherwise, false.
        /// </returns>
        public static Boolean TryParse(String s, IFormatProvider provider, out ConductivityElectrolytic result)
        {
            return (ConductivityElectrolytic.TryParse(s, null, provider, INVALID_SUBUNIT, out result));
        }

        /// <summary>
        /// Converts a string representation of ConductivityElectrolytic to its Scalar equivalent using culture-specific formatting information
        /// and the specified format.  A return value indicates whether the conversion succeeded or failed.  The format must include 
        /// a valid subunit.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="format">The expected format of s, or null to allow any format.</param>
        /// <param name="provider">An object that supplies culture-specific parsing information about s.</param>
        /// <param name="result">The equivalent ConductivityElectrolytic, if the parsing succeeded.</param>
        /// <returns>
        /// True if s was converted successfully; otherwise, false.
        /// </returns>
        public static Boolean TryParse(String s, String format, IFormatProvider provider, out ConductivityElectrolytic result)
        {
            return (TryParse(s, format, provider, INVALID_SUBUNIT, out result));
        }

        /// <summary>
        /// Converts a string representation of ConductivityElectrolytic to its Scalar equivalent using culture-specific formatting information
        /// and the specified format and subunit.  A return value indicates whether the conversion succeeded or failed.  
        /// The format may either include an explicit subunit or a placeholder, but not both.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="format">The expected format of s, or null to allow any format.</param>
        /// <param name="provider">An object that supplies culture-specific parsing information about s.</param>
        /// <param name="subunit">The expected subunit of string representation, if it's left out in the format.</param>
        /// <param name="result">The equivalent ConductivityElectrolytic, if the parsing succeeded.</param>
        /// <returns>
        /// True if s was converted successfully; otherwise, false.
        /// </returns>
        public static Boolean TryParse(String s, String format, IFormatProvider provider, Subunit subunit, out ConductivityElectrolytic result)
        {
            Double value;

            if (ConductivityElectrolytic.Conversions.TryParse(s, format, provider, subunit, out value))
            {
                result = new ConductivityElectrolytic(value);
                return (true);
            }

            result = ConductivityElectrolytic.Zero;
            return (false);
        }

        #endregion

        #region Comparison, equality, and hashing

        /// <summary>
        /// Compares the current instance with another object of the same type. An ArgumentException is thrown if the other object is not of the same type.
        /// </summary>
        public Int32 CompareTo(Object obj)
        {
            if (obj is ConductivityElectrolytic)
                return (mValue.CompareTo(((ConductivityElectrolytic)obj).mValue));

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "ConductivityElectrolytic"));
        }
        /// <summary>
        /// Compares the current instance with another object of the same type.
        /// </summary>
        public Int32 CompareTo(ConductivityElectrolytic other)
        {
            return (mValue.CompareTo(other.mValue));
        }

        public override Int32 GetHashCode()
        {
            return (mValue.GetHashCode());
        }

        public override Boolean Equals(Object obj)
        {
            return (obj is ConductivityElectrolytic && this == ((ConductivityElectrolytic)obj));
        }

        public static ConductivityElectrolytic Abs(ConductivityElectrolytic value)
        {
            return new ConductivityElectrolytic(Math.Abs(value.mValue));
        }

        public static ConductivityElectrolytic Round(ConductivityElectrolytic value, ConductivityElectrolytic interval)
        {
            return new ConductivityElectrolytic(MathExt.Round(value.mValue, interval.mValue));
        }

        public static ConductivityElectrolytic Round(ConductivityElectrolytic value, ConductivityElectrolytic interval, MidpointRounding mode)
        {
            return new ConductivityElectrolytic(MathExt.Round(value.mValue, interval.mValue, mode));
        }

        public static ConductivityElectrolytic Floor(ConductivityElectrolytic value, ConductivityElectrolytic interval)
        {
            return new ConductivityElectrolytic(MathExt.Floor(value.mValue, interval.mValue));
        }

        public static ConductivityElectrolytic Ceiling(ConductivityElectrolytic value, ConductivityElectrolytic interval)
        {
            return new ConductivityElectrolytic(MathExt.Ceiling(value.mValue, interval.mValue));
        }

        /// <summary>
        /// Compares two ConductivityElectrolytic for equality
        /// </summary>
        /// <param name="l">The first ConductivityElectrolytic.</param>
        /// <param name="r">The second ConductivityElectrolytic.</param>
        /// <returns>True if l is equal to r; otherwise, false.</returns>
        public static Boolean operator ==(ConductivityElectrolytic l, ConductivityElectrolytic r) { return (l.mValue == r.mValue); }

        /// <summary>
        /// Compares two ConductivityElectrolytic for non-equality
        /// </summary>
        /// <param name="l">The first ConductivityElectrolytic.</param>
        /// <param name="r">The second ConductivityElectrolytic.</param>
        /// <returns>True if l is not equal to r; otherwise, false.</returns>
        public static Boolean operator !=(ConductivityElectrolytic l, ConductivityElectrolytic r) { return (l.mValue != r.mValue); }

        /// <summary>
        /// Returns True if l is less r
        /// </summary>
        /// <param name="l">The first ConductivityElectrolytic.</param>
        /// <param name="r">The second ConductivityElectrolytic.</param>
        /// <returns>True if l is less than r; otherwise, false.</returns>
        public static Boolean operator <(ConductivityElectrolytic l, ConductivityElectrolytic r) { return (l.mValue < r.mValue); }

        /// <summary>
        /// Returns True if l is less than or equal to r
        /// </summary>
        /// <param name="l">The first ConductivityElectrolytic.</param>
        /// <param name="r">The second ConductivityElectrolytic.</param>
        /// <returns>True if l is less than or equal to r; otherwise, false.</returns>
        public static Boolean operator <=(ConductivityElectrolytic l, ConductivityElectrolytic r) { return (l.mValue <= r.mValue); }

        /// <summary>
        /// Returns True if l is greater than or equal to r
        /// </summary>
        /// <param name="l">The first ConductivityElectrolytic.</param>
        /// <param name="r">The second ConductivityElectrolytic.</param>
        /// <returns>True if l is greater than or equal to r; otherwise, false.</returns>
        public static Boolean operator >=(ConductivityElectrolytic l, ConductivityElectrolytic r) { return (l.mValue >= r.mValue); }

        /// <summary>
        /// Returns True if l is greater than r
        /// </summary>
        /// <param name="l">The first ConductivityElectrolytic.</param>
        /// <param name="r">The second ConductivityElectrolytic.</param>
        /// <returns>True if l is greater than r; otherwise, false.</returns>
        public static Boolean operator >(ConductivityElectrolytic l, ConductivityElectrolytic r) { return (l.mValue > r.mValue); }

        #endregion

        #region Kinematic operators

        public static ConductivityElectrolytic operator +(ConductivityElectrolytic l, ConductivityElectrolytic r) { return (new ConductivityElectrolytic(l.mValue + r.mValue)); }
        public static ConductivityElectrolytic operator -(ConductivityElectrolytic l) { return (new ConductivityElectrolytic(-l.mValue)); }
        public static ConductivityElectrolytic operator -(ConductivityElectrolytic l, ConductivityElectrolytic r) { return (new ConductivityElectrolytic(l.mValue - r.mValue)); }

        #endregion

        #region Scalar operators

        public static ConductivityElectrolytic operator *(ConductivityElectrolytic l, Double r) { return (new ConductivityElectrolytic(l.mValue * r)); }
        public static ConductivityElectrolytic operator *(Double l, ConductivityElectrolytic r) { return (new ConductivityElectrolytic(l * r.mValue)); }
        public static ConductivityElectrolytic operator /(ConductivityElectrolytic l, Double r) { return (new ConductivityElectrolytic(l.mValue / r)); }
        public static Double operator /(ConductivityElectrolytic l, ConductivityElectrolytic r) { return (l.mValue / r.mValue); }
        public static ConductivityElectrolytic operator %(ConductivityElectrolytic l, ConductivityElectrolytic r) { return (new ConductivityElectrolytic(l.mValue % r.mValue)); }

        #endregion

        #region Cast Operators

        /// <summary>
        /// A ConductivityElectrolytic is explicitly castable to a scalar.
        /// </summary>
        /// <param name="l">The ConductivityElectrolytic.</param>
        /// <returns>The value of the ConductivityElectrolytic.</returns>
        /// <remarks>Defined for convenience.  Requires explicit cast since users are encouraged to work
        /// with strongly typed, possibly unitized values.</remarks>
        public static explicit operator Scalar(ConductivityElectrolytic l) { return (new Scalar(l.mValue, ConductivityElectrolytic.Dimensions)); }

        public static explicit operator ConductivityElectrolytic(Scalar s)
        {
            if (ConductivityElectrolytic.Dimensions != s.Dimensions)
                throw new ArgumentException(Velrirel.Properties.Resources.DimensionalMismatch);

            return (new ConductivityElectrolytic(s.Value));
        }

        #endregion

        public static readonly Dimensions Dimensions = new Dimensions(-3, -1, 3, 0, 2, 0, 0);
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new Double[] { 1.0, 9.999999999999999E-05, 1E-1, 1E-6, 1E-3, 100.0, 100.0, 1.0, 1E-4 });
        public static readonly ConductivityElectrolytic Zero = new ConductivityElectrolytic(0.0);

        [DataMember]
        internal readonly Double mValue;
    }
}
