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
    [System.Diagnostics.DebuggerDisplay("{mValue} byte")]
    [DataContract]

    public struct DigitalInformation :
        IComparable,
        IComparable<DigitalInformation>,
        IScalar<DigitalInformation.Subunit>,
        IFormattable
    {

        #region Subunits

        public enum Subunit
        {

            @byte,

            kilobyte
        }

        private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

        #endregion

        #region Constructors and Parsers

        internal DigitalInformation(Double value)
        {
            mValue = value;
        }

        /// <summary>
        /// Construct DigitalInformation from subunits.
        /// </summary>
        /// <param name="value">The number of subunits.</param>
        /// <param name="subunit">What the given number of subunits represents.</param>
        public DigitalInformation(Double value, Subunit subunit)
            : this(DigitalInformation.Conversions.ToBase(value, (int)subunit))
        {
        }

        // Indexer.
        public Double this[Subunit subunit]
        {
            get { return (DigitalInformation.Conversions.FromBase(mValue, (int)subunit)); }
        }

        public String Name
        {
            get { return (Names.DigitalInformation); }
        }

        public String Abbreviation(Subunit subunit)
        {
            return (DigitalInformation.Conversions.Abbreviation((int)subunit));
        }

        public String Description(Subunit subunit)
        {
            return (DigitalInformation.Conversions.Description((int)subunit));
        }

        /// <summary>
        /// Returns the string representation of the current instance 
        /// using the default format and subunit.
        /// </summary>
        public override String ToString()
        {
            return (DigitalInformation.Conversions.ToString(mValue, null, null));
        }

        /// <summary>
        /// Returns the string representation of the current instance 
        /// using the specified format and the default subunit.
        /// </summary>
        public String ToString(String format, IFormatProvider provider)
        {
            return (DigitalInformation.Conversions.ToString(mValue, format, provider));
        }

        /// <summary>
        /// Returns the string representation of the current instance 
        /// using the specified format and subunit.
        /// </summary>
        public String ToString(String format, IFormatProvider provider, Subunit subunit)
        {
            return (DigitalInformation.Conversions.ToString(mValue, format, provider, subunit));
        }

        /// <summary>
        /// Constructs DigitalInformation by parsing the given string.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <returns>The value.</returns>
        public static DigitalInformation Parse(String s)
        {
            return (Parse(s, null, null, INVALID_SUBUNIT));
        }

        /// <summary>
        /// Constructs DigitalInformation by parsing the given string.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">An object that provides culture-specific parsing information.</param>
        /// <returns>The value.</returns>
        public static DigitalInformation Parse(String s, IFormatProvider provider)
        {
            return (Parse(s, null, provider, INVALID_SUBUNIT));
        }

        /// <summary>
        /// Constructs DigitalInformation by parsing the given string using a specified format.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="format">A string that specifies the expected format.  The format must include a value in Abbreviations.</param>
        /// <param name="provider">An object that provides culture-specific parsing information.</param>
        /// <returns>The value.</returns>
        public static DigitalInformation Parse(String s, String format, IFormatProvider provider)
        {
            return (Parse(s, format, provider, INVALID_SUBUNIT));
        }

        /// <summary>
        /// Constructs DigitalInformation by parsing the given string using a specified format.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="format">A string that specifies the expected format.</param>
        /// <param name="provider">An object that provides culture-specific parsing information.</param>
        /// <param name="subunit">The expected subunit.  The format must not include a valid subunit from Abbreviations.</param>
        /// <returns>The value.</returns>
        public static DigitalInformation Parse(String s, String format, IFormatProvider provider, Subunit subunit)
        {
            return (new DigitalInformation(DigitalInformation.Conversions.Parse(s, format, provider, subunit)));
        }

        /// <summary>
        /// Converts a string representation of DigitalInformation to its Scalar equivalent.  
        /// A return value indicates whether the conversion succeeded or failed.
        /// The string must be of the format "r Subunit", where r is a real number, 
        /// and Subunit a known subunit, all separated by a single blank space.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="result">The equivalent DigitalInformation, if the parsing succeeded.</param>
        /// <returns>
        /// True if s was converted successfully; otherwise, false.
        /// </returns>
        public static Boolean TryParse(String s, out DigitalInformation result)
        {
            return (DigitalInformation.TryParse(s, null, null, INVALID_SUBUNIT, out result));
        }

        /// <summary>
        /// Converts a string representation of DigitalInformation to its Scalar equivalent using culture-specific formatting information.  
        /// A return value indicates whether the conversion succeeded or failed.
        /// The string must be of the format "r Subunit", where r is a real number, 
        /// and Subunit a known subunit, all separated by a single blank space.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">An object that supplies culture-specific parsing information about s.</param>
        /// <param name="result">The equivalent DigitalInformation, if the parsing succeeded.</param>
        /// <returns>
        /// True if s was converted successfully; otherwise, false.
        /// </returns>
        public static Boolean TryParse(String s, IFormatProvider provider, out DigitalInformation result)
        {
            return (DigitalInformation.TryParse(s, null, provider, INVALID_SUBUNIT, out result));
        }

        /// <summary>
        /// Converts a string representation of DigitalInformation to its Scalar equivalent using culture-specific formatting information
        /// and the specified format.  A return value indicates whether the conversion succeeded or failed.  The format must include 
        /// a valid subunit.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="format">The expected format of s, or null to allow any format.</param>
        /// <param name="provider">An object that supplies culture-specific parsing information about s.</param>
        /// <param name="result">The equivalent DigitalInformation, if the parsing succeeded.</param>
        /// <returns>
        /// True if s was converted successfully; otherwise, false.
        /// </returns>
        public static Boolean TryParse(String s, String format, IFormatProvider provider, out DigitalInformation result)
        {
            return (TryParse(s, format, provider, INVALID_SUBUNIT, out result));
        }

        /// <summary>
        /// Converts a string representation of DigitalInformation to its Scalar equivalent using culture-specific formatting information
        /// and the specified format and subunit.  A return value indicates whether the conversion succeeded or failed.  
        /// The format may either include an explicit subunit or a placeholder, but not both.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="format">The expected format of s, or null to allow any format.</param>
        /// <param name="provider">An object that supplies culture-specific parsing information about s.</param>
        /// <param name="subunit">The expected subunit of string representation, if it's left out in the format.</param>
        /// <param name="result">The equivalent DigitalInformation, if the parsing succeeded.</param>
        /// <returns>
        /// True if s was converted successfully; otherwise, false.
        /// </returns>
        public static Boolean TryParse(String s, String format, IFormatProvider provider, Subunit subunit, out DigitalInformation result)
        {
            Double value;

            if (DigitalInformation.Conversions.TryParse(s, format, provider, subunit, out value))
            {
                result = new DigitalInformation(value);
                return (true);
            }

            result = DigitalInformation.Zero;
            return (false);
        }

        #endregion

        #region Comparison, equality, and hashing

        /// <summary>
        /// Compares the current instance with another object of the same type. An ArgumentException is thrown if the other object is not of the same type.
        /// </summary>
        public Int32 CompareTo(Object obj)
        {
            if (obj is DigitalInformation)
                return (mValue.CompareTo(((DigitalInformation)obj).mValue));

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "DigitalInformation"));
        }
        /// <summary>
        /// Compares the current instance with another object of the same type.
        /// </summary>
        public Int32 CompareTo(DigitalInformation other)
        {
            return (mValue.CompareTo(other.mValue));
        }

        public override Int32 GetHashCode()
        {
            return (mValue.GetHashCode());
        }

        public override Boolean Equals(Object obj)
        {
            return (obj is DigitalInformation && this == ((DigitalInformation)obj));
        }

        public static DigitalInformation Abs(DigitalInformation value)
        {
            return new DigitalInformation(Math.Abs(value.mValue));
        }

        public static DigitalInformation Round(DigitalInformation value, DigitalInformation interval)
        {
            return new DigitalInformation(MathExt.Round(value.mValue, interval.mValue));
        }

        public static DigitalInformation Round(DigitalInformation value, DigitalInformation interval, MidpointRounding mode)
        {
            return new DigitalInformation(MathExt.Round(value.mValue, interval.mValue, mode));
        }

        public static DigitalInformation Floor(DigitalInformation value, DigitalInformation interval)
        {
            return new DigitalInformation(MathExt.Floor(value.mValue, interval.mValue));
        }

        public static DigitalInformation Ceiling(DigitalInformation value, DigitalInformation interval)
        {
            return new DigitalInformation(MathExt.Ceiling(value.mValue, interval.mValue));
        }

        /// <summary>
        /// Compares two DigitalInformation for equality
        /// </summary>
        /// <param name="l">The first DigitalInformation.</param>
        /// <param name="r">The second DigitalInformation.</param>
        /// <returns>True if l is equal to r; otherwise, false.</returns>
        public static Boolean operator ==(DigitalInformation l, DigitalInformation r) { return (l.mValue == r.mValue); }

        /// <summary>
        /// Compares two DigitalInformation for non-equality
        /// </summary>
        /// <param name="l">The first DigitalInformation.</param>
        /// <param name="r">The second DigitalInformation.</param>
        /// <returns>True if l is not equal to r; otherwise, false.</returns>
        public static Boolean operator !=(DigitalInformation l, DigitalInformation r) { return (l.mValue != r.mValue); }

        /// <summary>
        /// Returns True if l is less r
        /// </summary>
        /// <param name="l">The first DigitalInformation.</param>
        /// <param name="r">The second DigitalInformation.</param>
        /// <returns>True if l is less than r; otherwise, false.</returns>
        public static Boolean operator <(DigitalInformation l, DigitalInformation r) { return (l.mValue < r.mValue); }

        /// <summary>
        /// Returns True if l is less than or equal to r
        /// </summary>
        /// <param name="l">The first DigitalInformation.</param>
        /// <param name="r">The second DigitalInformation.</param>
        /// <returns>True if l is less than or equal to r; otherwise, false.</returns>
        public static Boolean operator <=(DigitalInformation l, DigitalInformation r) { return (l.mValue <= r.mValue); }

        /// <summary>
        /// Returns True if l is greater than or equal to r
        /// </summary>
        /// <param name="l">The first DigitalInformation.</param>
        /// <param name="r">The second DigitalInformation.</param>
        /// <returns>True if l is greater than or equal to r; otherwise, false.</returns>
        public static Boolean operator >=(DigitalInformation l, DigitalInformation r) { return (l.mValue >= r.mValue); }

        /// <summary>
        /// Returns True if l is greater than r
        /// </summary>
        /// <param name="l">The first DigitalInformation.</param>
        /// <param name="r">The second DigitalInformation.</param>
        /// <returns>True if l is greater than r; otherwise, false.</returns>
        public static Boolean operator >(DigitalInformation l, DigitalInformation r) { return (l.mValue > r.mValue); }

        #endregion

        #region Kinematic operators

        public static DigitalInformation operator +(DigitalInformation l, DigitalInformation r) { return (new DigitalInformation(l.mValue + r.mValue)); }
        public static DigitalInformation operator -(DigitalInformation l) { return (new DigitalInformation(-l.mValue)); }
        public static DigitalInformation operator -(DigitalInformation l, DigitalInformation r) { return (new DigitalInformation(l.mValue - r.mValue)); }

        #endregion

        #region Scalar operators

        public static DigitalInformation operator *(DigitalInformation l, Double r) { return (new DigitalInformation(l.mValue * r)); }
        public static DigitalInformation operator *(Double l, DigitalInformation r) { return (new DigitalInformation(l * r.mValue)); }
        public static DigitalInformation operator /(DigitalInformation l, Double r) { return (new DigitalInformation(l.mValue / r)); }
        public static Double operator /(DigitalInformation l, DigitalInformation r) { return (l.mValue / r.mValue); }
        public static DigitalInformation operator %(DigitalInformation l, DigitalInformation r) { return (new DigitalInformation(l.mValue % r.mValue)); }

        #endregion

        #region Cast Operators

        /// <summary>
        /// A DigitalInformation is explicitly castable to a scalar.
        /// </summary>
        /// <param name="l">The DigitalInformation.</param>
        /// <returns>The value of the DigitalInformation.</returns>
        /// <remarks>Defined for convenience.  Requires explicit cast since users are encouraged to work
        /// with strongly typed, possibly unitized values.</remarks>
        public static explicit operator Scalar(DigitalInformation l) { return (new Scalar(l.mValue, DigitalInformation.Dimensions)); }

        public static explicit operator DigitalInformation(Scalar s)
        {
            if (DigitalInformation.Dimensions != s.Dimensions)
                throw new ArgumentException(Velrirel.Properties.Resources.DimensionalMismatch);

            return (new DigitalInformation(s.Value));
        }

        #endregion

        public static readonly Dimensions Dimensions = new Dimensions(0, 0, 0, 0, 0, 0, 0);
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new Double[] { 1.0, 1E+3 });
        public static readonly DigitalInformation Zero = new DigitalInformation(0.0);

        [DataMember]
        internal readonly Double mValue;
    }
}
