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
    [System.Diagnostics.DebuggerDisplay("{mValue} kg/J")]
    [DataContract]

    public struct EmissionFactor :
        IComparable,
        IComparable<EmissionFactor>,
        IScalar<EmissionFactor.Subunit>,
        IFormattable
    {

        #region Subunits

        public enum Subunit
        {

            kilogram_per_joule,

            kilogram_per_megajoule,

            kilogram_per_MillionBtu_IT,

            kilogram_per_MillionBtu_th,

            pound_per_MillionBtu_IT,

            pound_per_MillionBtu_th,

            pound_per_megajoule,

            kilogram_per_gigacalorie,

            kilogram_per_gigajoule
        }

        private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

        #endregion

        #region Cross-type operators

        internal EmissionFactor(Double value)
        {
            mValue = value;
        }

        public static MassRate operator *(EmissionFactor l, Power r) { return (new MassRate(l.mValue * r.mValue)); }

        #endregion

        #region Constructors and Parsers

        /// <summary>
        /// Construct EmissionFactor from subunits.
        /// </summary>
        /// <param name="value">The number of subunits.</param>
        /// <param name="subunit">What the given number of subunits represents.</param>
        public EmissionFactor(Double value, Subunit subunit)
            : this(EmissionFactor.Conversions.ToBase(value, (int)subunit))
        {
        }

        // Indexer.
        public Double this[Subunit subunit]
        {
            get { return (EmissionFactor.Conversions.FromBase(mValue, (int)subunit)); }
        }

        public String Name
        {
            get { return (Names.EmissionFactor); }
        }

        public String Abbreviation(Subunit subunit)
        {
            return (EmissionFactor.Conversions.Abbreviation((int)subunit));
        }

        public String Description(Subunit subunit)
        {
            return (EmissionFactor.Conversions.Description((int)subunit));
        }

        /// <summary>
        /// Returns the string representation of the current instance 
        /// using the default format and subunit.
        /// </summary>
        public override String ToString()
        {
            return (EmissionFactor.Conversions.ToString(mValue, null, null));
        }

        /// <summary>
        /// Returns the string representation of the current instance 
        /// using the specified format and the default subunit.
        /// </summary>
        public String ToString(String format, IFormatProvider provider)
        {
            return (EmissionFactor.Conversions.ToString(mValue, format, provider));
        }

        /// <summary>
        /// Returns the string representation of the current instance 
        /// using the specified format and subunit.
        /// </summary>
        public String ToString(String format, IFormatProvider provider, Subunit subunit)
        {
            return (EmissionFactor.Conversions.ToString(mValue, format, provider, subunit));
        }

        /// <summary>
        /// Constructs EmissionFactor by parsing the given string.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <returns>The value.</returns>
        public static EmissionFactor Parse(String s)
        {
            return (Parse(s, null, null, INVALID_SUBUNIT));
        }

        /// <summary>
        /// Constructs EmissionFactor by parsing the given string.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">An object that provides culture-specific parsing information.</param>
        /// <returns>The value.</returns>
        public static EmissionFactor Parse(String s, IFormatProvider provider)
        {
            return (Parse(s, null, provider, INVALID_SUBUNIT));
        }

        /// <summary>
        /// Constructs EmissionFactor by parsing the given string using a specified format.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="format">A string that specifies the expected format.  The format must include a value in Abbreviations.</param>
        /// <param name="provider">An object that provides culture-specific parsing information.</param>
        /// <returns>The value.</returns>
        public static EmissionFactor Parse(String s, String format, IFormatProvider provider)
        {
            return (Parse(s, format, provider, INVALID_SUBUNIT));
        }

        /// <summary>
        /// Constructs EmissionFactor by parsing the given string using a specified format.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="format">A string that specifies the expected format.</param>
        /// <param name="provider">An object that provides culture-specific parsing information.</param>
        /// <param name="subunit">The expected subunit.  The format must not include a valid subunit from Abbreviations.</param>
        /// <returns>The value.</returns>
        public static EmissionFactor Parse(String s, String format, IFormatProvider provider, Subunit subunit)
        {
            return (new EmissionFactor(EmissionFactor.Conversions.Parse(s, format, provider, subunit)));
        }

        /// <summary>
        /// Converts a string representation of EmissionFactor to its Scalar equivalent.  
        /// A return value indicates whether the conversion succeeded or failed.
        /// The string must be of the format "r Subunit", where r is a real number, 
        /// and Subunit a known subunit, all separated by a single blank space.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="result">The equivalent EmissionFactor, if the parsing succeeded.</param>
        /// <returns>
        /// True if s was converted successfully; otherwise, false.
        /// </returns>
        public static Boolean TryParse(String s, out EmissionFactor result)
        {
            return (EmissionFactor.TryParse(s, null, null, INVALID_SUBUNIT, out result));
        }

        /// <summary>
        /// Converts a string representation of EmissionFactor to its Scalar equivalent using culture-specific formatting information.  
        /// A return value indicates whether the conversion succeeded or failed.
        /// The string must be of the format "r Subunit", where r is a real number, 
        /// and Subunit a known subunit, all separated by a single blank space.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">An object that supplies culture-specific parsing information about s.</param>
        /// <param name="result">The equivalent EmissionFactor, if the parsing succeeded.</param>
        /// <returns>
        /// True if s was converted successfully; otherwise, false.
        /// </returns>
        public static Boolean TryParse(String s, IFormatProvider provider, out EmissionFactor result)
        {
            return (EmissionFactor.TryParse(s, null, provider, INVALID_SUBUNIT, out result));
        }

        /// <summary>
        /// Converts a string representation of EmissionFactor to its Scalar equivalent using culture-specific formatting information
        /// and the specified format.  A return value indicates whether the conversion succeeded or failed.  The format must include 
        /// a valid subunit.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="format">The expected format of s, or null to allow any format.</param>
        /// <param name="provider">An object that supplies culture-specific parsing information about s.</param>
        /// <param name="result">The equivalent EmissionFactor, if the parsing succeeded.</param>
        /// <returns>
        /// True if s was converted successfully; otherwise, false.
        /// </returns>
        public static Boolean TryParse(String s, String format, IFormatProvider provider, out EmissionFactor result)
        {
            return (TryParse(s, format, provider, INVALID_SUBUNIT, out result));
        }

        /// <summary>
        /// Converts a string representation of EmissionFactor to its Scalar equivalent using culture-specific formatting information
        /// and the specified format and subunit.  A return value indicates whether the conversion succeeded or failed.  
        /// The format may either include an explicit subunit or a placeholder, but not both.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="format">The expected format of s, or null to allow any format.</param>
        /// <param name="provider">An object that supplies culture-specific parsing information about s.</param>
        /// <param name="subunit">The expected subunit of string representation, if it's left out in the format.</param>
        /// <param name="result">The equivalent EmissionFactor, if the parsing succeeded.</param>
        /// <returns>
        /// True if s was converted successfully; otherwise, false.
        /// </returns>
        public static Boolean TryParse(String s, String format, IFormatProvider provider, Subunit subunit, out EmissionFactor result)
        {
            Double value;

            if (EmissionFactor.Conversions.TryParse(s, format, provider, subunit, out value))
            {
                result = new EmissionFactor(value);
                return (true);
            }

            result = EmissionFactor.Zero;
            return (false);
        }

        #endregion

        #region Comparison, equality, and hashing

        /// <summary>
        /// Compares the current instance with another object of the same type. An ArgumentException is thrown if the other object is not of the same type.
        /// </summary>
        public Int32 CompareTo(Object obj)
        {
            if (obj is EmissionFactor)
                return (mValue.CompareTo(((EmissionFactor)obj).mValue));

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "EmissionFactor"));
        }
        /// <summary>
        /// Compares the current instance with another object of the same type.
        /// </summary>
        public Int32 CompareTo(EmissionFactor other)
        {
            return (mValue.CompareTo(other.mValue));
        }

        public override Int32 GetHashCode()
        {
            return (mValue.GetHashCode());
        }

        public override Boolean Equals(Object obj)
        {
            return (obj is EmissionFactor && this == ((EmissionFactor)obj));
        }

        public static EmissionFactor Abs(EmissionFactor value)
        {
            return new EmissionFactor(Math.Abs(value.mValue));
        }

        public static EmissionFactor Round(EmissionFactor value, EmissionFactor interval)
        {
            return new EmissionFactor(MathExt.Round(value.mValue, interval.mValue));
        }

        public static EmissionFactor Round(EmissionFactor value, EmissionFactor interval, MidpointRounding mode)
        {
            return new EmissionFactor(MathExt.Round(value.mValue, interval.mValue, mode));
        }

        public static EmissionFactor Floor(EmissionFactor value, EmissionFactor interval)
        {
            return new EmissionFactor(MathExt.Floor(value.mValue, interval.mValue));
        }

        public static EmissionFactor Ceiling(EmissionFactor value, EmissionFactor interval)
        {
            return new EmissionFactor(MathExt.Ceiling(value.mValue, interval.mValue));
        }

        /// <summary>
        /// Compares two EmissionFactor for equality
        /// </summary>
        /// <param name="l">The first EmissionFactor.</param>
        /// <param name="r">The second EmissionFactor.</param>
        /// <returns>True if l is equal to r; otherwise, false.</returns>
        public static Boolean operator ==(EmissionFactor l, EmissionFactor r) { return (l.mValue == r.mValue); }

        /// <summary>
        /// Compares two EmissionFactor for non-equality
        /// </summary>
        /// <param name="l">The first EmissionFactor.</param>
        /// <param name="r">The second EmissionFactor.</param>
        /// <returns>True if l is not equal to r; otherwise, false.</returns>
        public static Boolean operator !=(EmissionFactor l, EmissionFactor r) { return (l.mValue != r.mValue); }

        /// <summary>
        /// Returns True if l is less r
        /// </summary>
        /// <param name="l">The first EmissionFactor.</param>
        /// <param name="r">The second EmissionFactor.</param>
        /// <returns>True if l is less than r; otherwise, false.</returns>
        public static Boolean operator <(EmissionFactor l, EmissionFactor r) { return (l.mValue < r.mValue); }

        /// <summary>
        /// Returns True if l is less than or equal to r
        /// </summary>
        /// <param name="l">The first EmissionFactor.</param>
        /// <param name="r">The second EmissionFactor.</param>
        /// <returns>True if l is less than or equal to r; otherwise, false.</returns>
        public static Boolean operator <=(EmissionFactor l, EmissionFactor r) { return (l.mValue <= r.mValue); }

        /// <summary>
        /// Returns True if l is greater than or equal to r
        /// </summary>
        /// <param name="l">The first EmissionFactor.</param>
        /// <param name="r">The second EmissionFactor.</param>
        /// <returns>True if l is greater than or equal to r; otherwise, false.</returns>
        public static Boolean operator >=(EmissionFactor l, EmissionFactor r) { return (l.mValue >= r.mValue); }

        /// <summary>
        /// Returns True if l is greater than r
        /// </summary>
        /// <param name="l">The first EmissionFactor.</param>
        /// <param name="r">The second EmissionFactor.</param>
        /// <returns>True if l is greater than r; otherwise, false.</returns>
        public static Boolean operator >(EmissionFactor l, EmissionFactor r) { return (l.mValue > r.mValue); }

        #endregion

        #region Kinematic operators

        public static EmissionFactor operator +(EmissionFactor l, EmissionFactor r) { return (new EmissionFactor(l.mValue + r.mValue)); }
        public static EmissionFactor operator -(EmissionFactor l) { return (new EmissionFactor(-l.mValue)); }
        public static EmissionFactor operator -(EmissionFactor l, EmissionFactor r) { return (new EmissionFactor(l.mValue - r.mValue)); }

        #endregion

        #region Scalar operators

        public static EmissionFactor operator *(EmissionFactor l, Double r) { return (new EmissionFactor(l.mValue * r)); }
        public static EmissionFactor operator *(Double l, EmissionFactor r) { return (new EmissionFactor(l * r.mValue)); }
        public static EmissionFactor operator /(EmissionFactor l, Double r) { return (new EmissionFactor(l.mValue / r)); }
        public static Double operator /(EmissionFactor l, EmissionFactor r) { return (l.mValue / r.mValue); }
        public static EmissionFactor operator %(EmissionFactor l, EmissionFactor r) { return (new EmissionFactor(l.mValue % r.mValue)); }

        #endregion

        #region Cast Operators

        /// <summary>
        /// An EmissionFactor is explicitly castable to a scalar.
        /// </summary>
        /// <param name="l">The EmissionFactor.</param>
        /// <returns>The value of the EmissionFactor.</returns>
        /// <remarks>Defined for convenience.  Requires explicit cast since users are encouraged to work
        /// with strongly typed, possibly unitized values.</remarks>
        public static explicit operator Scalar(EmissionFactor l) { return (new Scalar(l.mValue, EmissionFactor.Dimensions)); }

        public static explicit operator EmissionFactor(Scalar s)
        {
            if (EmissionFactor.Dimensions != s.Dimensions)
                throw new ArgumentException(Velrirel.Properties.Resources.DimensionalMismatch);

            return (new EmissionFactor(s.Value));
        }

        #endregion

        public static readonly Dimensions Dimensions = new Dimensions(-2, 0, 2, 0, 0, 0, 0);
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new Double[] { 1.0, 1E-6, 9.4781698791344E-10, 9.4845165267701E-10, 4.2992258230843E-10, 4.3021046142173E-10, 4.535924E-7, 2.38846E-10, 1E-9 });
        public static readonly EmissionFactor Zero = new EmissionFactor(0.0);

        [DataMember]
        internal readonly Double mValue;
    }
}
