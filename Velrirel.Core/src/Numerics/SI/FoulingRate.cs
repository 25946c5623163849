using Velrirel.Core;
using Velrirel.Properties;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a fouling rate per heat duty with units based on Mass, Length and Time.</summary>
    [DebuggerDisplay("{mValue} (m^2 · K)/J"), GeneratedCode("Velrirel.Numerics.SI", @"2.0"), DataContract]
    [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames")]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public struct FoulingRate : IComparable
                                , IComparable<FoulingRate>
                                , IScalar<FoulingRate.Subunit>
                                , IFormattable
    {
        /// <summary>A constant representing internal unit for the base SI type.</summary>
        public static readonly Dimensions Dimensions = new Dimensions(0, -1, 2, 1, 0, 0, 0);

        /// <summary>The conversions of each subunit for the this physical attribute.</summary>
        public static readonly Conversion<Subunit> Conversions =
            new ProportionalConversion<Subunit>( Abbreviations.ResourceManager
                                               , Descriptions.ResourceManager
                                               , 1.0
                                               , .0000489194
                                               , .0002388460);
        /// <summary>
        /// Always held in square_meter_Kelvin_per_joule, the subunit whose factor is 1.0. The
        /// public constructor converts through Conversions.ToBase first, so serialized data carries
        /// no unit.
        /// </summary>
        [DataMember]
        internal readonly double mValue;

        /// <summary>
        /// -1 is not a Subunit member; the parse overloads pass it to signal that no unit was
        /// given, leaving the text, format or culture to decide.
        /// </summary>
        const Subunit INVALID_SUBUNIT = (Subunit)(-1);


        /// <summary>For serialization.</summary>
        internal FoulingRate(double value) { mValue = value; }


        /// <summary>Constructor.</summary>
        /// <param name="value">The magnitude of this instance.</param>
        /// <param name="subunit">The unit that <paramref name="value"/> is provided in.</param>
        public FoulingRate(double value, Subunit subunit)
            : this(Conversions.ToBase(value, (int)subunit)) { }


        /// <summary>The magnitude of this instance taking on a native unit of measure].</summary>
        ///<remarks>For example, adding an instance <see cref="square_meter_Kelvin_per_joule"/> to square_meter_Kelvin_per_joule</remarks>
        public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (int)subunit); } }


        /// <summary>Returns the physical attribute this type represents.</summary>
        public String Name { get { return Names.FoulingRate; } }


        /// <summary>
        /// Retrieves the abbreviation for the supplied subunit based, if any, on the current culture.
        /// </summary>
        public String Abbreviation(Subunit subunit) { return Conversions.Abbreviation((int)subunit); }


        /// <summary>
        /// Retrieves the description for the supplied subunit based, if any, on the current culture.
        /// </summary>
        public String Description(Subunit subunit) { return Conversions.Description((int)subunit); }


        /// <summary>
        /// Returns string representation of the object's magnitude in it's current subunit and culture, -or-
        /// or returns the conventional string if the culture unit is not a base unit.
        /// </summary>
        public override String ToString() { return Conversions.ToString(mValue, null, null); }


        /// <summary>Returns string representation of the value in its base unit formatted with the supplied <paramref name="format"/>.
        /// in its current culture unit -or- the conventional string if the culture unit is not a base unit.
        /// </summary>
        /// <param name="format">Numeric format string of magntitude</param>
        public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }


        /// <summary>
        /// The subunit is passed explicitly, so the printed unit does not come from the culture
        /// lookup used by the other overloads.
        /// </summary>
        public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); }


        /// <summary>The reverse of <see cref="ToString()"/> in the current culture.</summary>
        /// <param name="s">The string to parse.</param>
        /// <exception cref="ArgumentNullException"><paramref name="s"/> is null.</exception>
        /// <exception cref="FormatException"><paramref name="s"/> does not contain a valid string representation.</exception>
        public static FoulingRate Parse(string s) { return Parse(s, null, null, INVALID_SUBUNIT); }


        /// <summary>The reverse of <see cref="ToString()"/> in a specified aspect <paramref name="format"/>.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <exception cref="ArgumentNullException"><paramref name="s"/> is null.</exception>
        /// <exception cref="FormatException"><paramref name="s"/> does not contain a valid string representation.</exception>
        /// <exception cref="ArgumentException"><paramref name="provider"/> is empty, and current culture has no base unit definition.</exception>
        public static FoulingRate Parse(string s, IFormatProvider provider) { return Parse(s, null, provider, INVALID_SUBUNIT); }


        /// <summary>The reverse of <see cref="ToString()"/> in a specified aspect <paramref name="format"/>.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <exception cref="ArgumentNullException"><paramref name="s"/> is null.</exception>
        /// <exception cref="FormatException"><paramref name="s"/> does not contain a valid string representation.</exception>
        /// <exception cref="FormatException"><paramref name="format"/> is empty, and culture unit is not a base unit.</exception>
        /// <exception cref="ArgumentException">Both <paramref name="provider"/> is empty and <paramref name="format"/> is invalid.</exception>
        public static FoulingRate Parse(string s, string format, IFormatProvider provider)
        {
            return Parse(s, format, provider, INVALID_SUBUNIT);
        }


        /// <summary>The reverse of <see cref="ToString()"/> in a specified <paramref name="format"/> and <paramref name="subunit"/>.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="format">The aspect format governing the instance type.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <param name="subunit">Unit of measure used to translate <paramref name="s"/> into unit of this instance.</param>
        /// <exception cref="ArgumentNullException"><paramref name="s"/> is null.</exception>
        /// <exception cref="FormatException"><paramref name="s"/> does not contain a valid string representation.</exception>
        /// <exception cref="FormatException">Both <paramref name="format"/> and <paramref name="subunit"/> is empty.</exception>
        /// <exception cref="ArgumentException">Both <paramref name="provider"/> is empty and <paramref name="format"/> is invalid.</exception>
        public static FoulingRate Parse(string s, string format, IFormatProvider provider, Subunit subunit)
        {
            // Conversions.Parse returns the base-unit magnitude, which is why the non-converting
            // internal constructor is used here.
            return new FoulingRate(Conversions.Parse(s, format, provider, subunit));
        }


        /// <summary>The reverse of <see cref="ToString()"/> in the current culture.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="result">The result of the successful parsing or zero.</param>
        /// <returns>True if s is converted successfully, false otherwise.</returns> 
        public static bool TryParse(String s, out FoulingRate result)
        {
            return TryParse(s, null, null, INVALID_SUBUNIT, out result);
        }


        /// <summary>The reverse of <see cref="ToString()"/> in a specific culture.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <param name="result">The result of the successful parsing or zero.</param>
        /// <returns>True if <paramref name="s"/> is converted successfully, false otherwise.</returns> 
        public static bool TryParse(String s, IFormatProvider provider, out FoulingRate result)
        {
            return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
        }


        /// <summary>The reverse of <see cref="ToString()"/> in a specific <paramref name="format"/>.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="format">The aspect format governing the instance type.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <param name="result">The result of the successful parsing or zero.</param>
        /// <returns>True if <paramref name="s"/> is converted successfully, false otherwise.</returns> 
        public static bool TryParse(String s, string format, IFormatProvider provider, out FoulingRate result)
        {
            return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
        }


        /// <summary>The reverse of <see cref="ToString()"/> given the provided <paramref name="format"/> and <paramref name="subunit"/>.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="format">The aspect format governing the instance type.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <param name="subunit">Unit of measure used to translate <paramref name="s"/> into this instance.</param>
        /// <param name="result">The result of the successful parsing or zero.</param>
        /// <returns>True if <paramref name="s"/> is converted successfully, false otherwise.</returns> 
        public static bool TryParse(String s, string format, IFormatProvider provider, Subunit subunit, out FoulingRate result)
        {
            double value;
            if (Conversions.TryParse(s, format, provider, subunit, out value))
            {
                result = new FoulingRate(value);
                return true;
            }
            // The out parameter must be assigned on failure too. Zero cannot be told apart from a
            // parsed "0", so only the returned bool signals failure.
            result = Zero;
            return false;
        }


        /// <summary>Compares this instance to a specified object and returns an integer that indicates
        /// whether the value of this instance is less than, equal to, or greater than the value of the specified object.</summary>
        /// <param name="obj">An object to compare, or null.</param> 
        /// <returns>A signed number indicating the relationship of this instance to <paramref name="obj"/>./></returns> 
        /// <exception cref="ArgumentException">Is not of type FoulingRate.</exception>
        public int CompareTo(object obj)
        {
            // null is not a FoulingRate, so a null argument throws here rather than ordering
            // first.
            if (!(obj is FoulingRate)) throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.MustBeOfType, "FoulingRate"));

            // double.CompareTo puts NaN below every number and treats two NaNs as equal.
            return mValue.CompareTo(((FoulingRate)obj).mValue);
        }


        /// <summary>Compares this instance to a specified FoulingRate object and returns an integer that indicates
        /// whether the value of this instance is less than, equal to, or greater than the value of the specified object.</summary>
        /// <param name="other">The object to compare to this instance.</param> 
        /// <returns>A signed number indicating the relationship of this instance to <paramref name="other"/>./></returns> 
        public int CompareTo(FoulingRate other) { return mValue.CompareTo(other.mValue); }


        public override int GetHashCode() { return mValue.GetHashCode(); }


        /// <summary>
        /// Delegates to ==, so a NaN value is never equal to itself, while CompareTo reports 0.
        /// </summary>
        public override bool Equals(object obj) { return obj is FoulingRate && this == (FoulingRate)obj; }


        public static FoulingRate Abs(FoulingRate value) { return new FoulingRate(Math.Abs(value.mValue)); }


        /// <summary>
        /// The interval is read in m²·K/J: an interval of 1 square_meter_Celsius_per_kilocalorie
        /// rounds to multiples of about 0.000238846 m²·K/J.
        /// </summary>
        public static FoulingRate Round(FoulingRate value, FoulingRate interval) { return new FoulingRate(MathExt.Round(value.mValue, interval.mValue)); }


        public static FoulingRate Round(FoulingRate value, FoulingRate interval, MidpointRounding mode) { return new FoulingRate(MathExt.Round(value.mValue, interval.mValue, mode)); }


        public static FoulingRate Floor(FoulingRate value, FoulingRate interval) { return new FoulingRate(MathExt.Floor(value.mValue, interval.mValue)); }


        public static FoulingRate Ceiling(FoulingRate value, FoulingRate interval) { return new FoulingRate(MathExt.Ceiling(value.mValue, interval.mValue)); }


        public static bool operator ==(FoulingRate l, FoulingRate r) { return l.mValue == r.mValue; }


        public static bool operator !=(FoulingRate l, FoulingRate r) { return l.mValue != r.mValue; }


        public static bool operator <(FoulingRate l, FoulingRate r) { return l.mValue < r.mValue; }


        public static bool operator <=(FoulingRate l, FoulingRate r) { return l.mValue <= r.mValue; }


        public static bool operator >=(FoulingRate l, FoulingRate r) { return l.mValue >= r.mValue; }


        public static bool operator >(FoulingRate l, FoulingRate r) { return l.mValue > r.mValue; }


        public static FoulingRate operator +(FoulingRate l, FoulingRate r) { return new FoulingRate(l.mValue + r.mValue); }


        public static FoulingRate operator -(FoulingRate l) { return new FoulingRate(-l.mValue); }


        public static FoulingRate operator -(FoulingRate l, FoulingRate r) { return new FoulingRate(l.mValue - r.mValue); }


        public static FoulingRate operator *(FoulingRate l, double r) { return new FoulingRate(l.mValue * r); }


        public static FoulingRate operator *(double l, FoulingRate r) { return new FoulingRate(l * r.mValue); }


        /// <summary>
        /// Dividing by zero gives an infinity or NaN by double rules; no exception is raised.
        /// </summary>
        public static FoulingRate operator /(FoulingRate l, double r) { return new FoulingRate(l.mValue / r); }


        /// <summary>
        /// Same-type division cancels the unit, so the ratio does not depend on the subunits the
        /// operands were built from.
        /// </summary>
        public static double operator /(FoulingRate l, FoulingRate r) { return l.mValue / r.mValue; }


        public static FoulingRate operator %(FoulingRate l, FoulingRate r) { return new FoulingRate(l.mValue % r.mValue); }


        /// <summary>
        /// m²·K/J reduces to K·s²/kg, so length cancels. Dimensions is written positionally here,
        /// and the reverse conversion compares against it exactly.
        /// </summary>
        public static explicit operator Scalar(FoulingRate l) { return new Scalar(l.mValue, Dimensions); }


        public static explicit operator FoulingRate(Scalar s)
        {
            // A Scalar of any other dimensions is rejected; the magnitude is taken as m²·K/J
            // without conversion.
            if (Dimensions != s.Dimensions) throw new ArgumentException(Resources.DimensionalMismatch);
            return new FoulingRate(s.Value);
        }


        /// <summary>
        /// Holds the same 0.0 as default(FoulingRate).
        /// </summary>
        public static readonly FoulingRate          Zero = new FoulingRate(0.0);

        /// <summary>
        /// Positional like every Subunit: the int value selects the factor at the same place in
        /// Conversions. 1 ft²·°F/Btu = 0.09290304 m² × 5/9 K ÷ 1055.056 J ≈ 0.0000489194 m²·K/J,
        /// and 1 m²·°C/kcal = 1/4186.8 ≈ 0.000238846 m²·K/J.
        /// </summary>
        public enum Subunit
        {
            square_meter_Kelvin_per_joule,

            square_feet_Fahrenheit_per_Btu,

            square_meter_Celsius_per_kilocalorie,
        }
    }
}
