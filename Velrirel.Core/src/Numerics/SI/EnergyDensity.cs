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
    /// <summary>Defines an energy per volume with units based on Mass, Length and Time.</summary>
    [DebuggerDisplay("{mValue} J/m^3"), GeneratedCode("Velrirel.Numerics.SI", @"2.0"), DataContract]
    [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames")]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public struct EnergyDensity : IComparable
                                , IComparable<EnergyDensity>
                                , IScalar<EnergyDensity.Subunit>
                                , IFormattable
    {
        /// <summary>A constant representing internal unit for the base SI type.</summary>
        public static readonly Dimensions Dimensions = new Dimensions(length: -1, mass: 1, time: -2);

        /// <summary>The conversions of each subunit for the this physical attribute.</summary>
        public static readonly Conversion<Subunit> Conversions =
            new ProportionalConversion<Subunit>( Abbreviations.ResourceManager
                                               , Descriptions.ResourceManager
                                               , 1.0
                                               , 278716292968.900000000000
                                               , 278529787510.580000000000
                                               , 6636102592.209000000000
                                               , 6631661985.805100000000
                                               , 37258946.528304000000
                                               , 37234014.376599000000
                                               , 264172037.284190000000
                                               , 6289810.770432100000
                                               , 35314.662471285000
                                               , 37234014376.599000000000
                                               , 1054350000000.000000000000
                                               , 1054350000.000000000000
                                               , 1000000.0
                                               , 1000000.0);
        /// <summary>
        /// Always held in joule_per_cubic_meter, the subunit whose factor is 1.0. The public
        /// constructor converts through Conversions.ToBase first, so the serialized number carries
        /// no unit and reads back the same whatever subunit built it.
        /// </summary>
        [DataMember]
        internal readonly double mValue;

        /// <summary>
        /// -1 is not a Subunit member, so the parse overloads pass it to mean no unit was supplied;
        /// the unit then has to come from the text, the format or the culture.
        /// </summary>
        const Subunit INVALID_SUBUNIT = (Subunit)(-1);


        /// <summary>For serialization.</summary>
        internal EnergyDensity(double value) { mValue = value; }


        /// <summary>
        /// Raw magnitudes are multiplied with no factor, which is only right because every type
        /// stores base units: J/m³ × m³/s = J/s, so 2 J/m³ with 3 m³/s gives 6 W.
        /// </summary>
        public static Power operator *(EnergyDensity l, VolumeRate r)
        {
            return new Power(l.mValue * r.mValue);
        }

        /// <summary>
        /// J/m³ × 1/J leaves 1/m³; as with Power, both sides are already in base units, so no
        /// conversion factor is applied.
        /// </summary>
        public static ReciprocalVolume operator *(EnergyDensity l, ReciprocalEnergy r)
        {
            return new ReciprocalVolume(l.mValue * r.mValue);
        }


        /// <summary>Constructor.</summary>
        /// <param name="value">The magnitude of this instance.</param>
        /// <param name="subunit">The unit that <paramref name="value"/> is provided in.</param>
        public EnergyDensity(double value, Subunit subunit)
            : this(Conversions.ToBase(value, (int)subunit)) { }


        /// <summary>The magnitude of this instance taking on a native unit of measure].</summary>
        ///<remarks>For example, adding an instance <see cref="joule_per_cubic_meter"/> to joule_per_cubic_meter</remarks>
        public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (int)subunit); } }


        /// <summary>Returns the physical attribute this type represents.</summary>
        public String Name { get { return Names.EnergyDensity; } }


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
        /// The subunit is handed over explicitly, so the output unit does not depend on the culture
        /// lookup the other overloads describe.
        /// </summary>
        public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); }


        /// <summary>The reverse of <see cref="ToString()"/> in the current culture.</summary>
        /// <param name="s">The string to parse.</param>
        /// <exception cref="ArgumentNullException"><paramref name="s"/> is null.</exception>
        /// <exception cref="FormatException"><paramref name="s"/> does not contain a valid string representation.</exception>
        public static EnergyDensity Parse(string s) { return Parse(s, null, null, INVALID_SUBUNIT); }


        /// <summary>The reverse of <see cref="ToString()"/> in a specified aspect <paramref name="format"/>.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <exception cref="ArgumentNullException"><paramref name="s"/> is null.</exception>
        /// <exception cref="FormatException"><paramref name="s"/> does not contain a valid string representation.</exception>
        /// <exception cref="ArgumentException"><paramref name="provider"/> is empty, and current culture has no base unit definition.</exception>
        public static EnergyDensity Parse(string s, IFormatProvider provider) { return Parse(s, null, provider, INVALID_SUBUNIT); }


        /// <summary>The reverse of <see cref="ToString()"/> in a specified aspect <paramref name="format"/>.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <exception cref="ArgumentNullException"><paramref name="s"/> is null.</exception>
        /// <exception cref="FormatException"><paramref name="s"/> does not contain a valid string representation.</exception>
        /// <exception cref="FormatException"><paramref name="format"/> is empty, and culture unit is not a base unit.</exception>
        /// <exception cref="ArgumentException">Both <paramref name="provider"/> is empty and <paramref name="format"/> is invalid.</exception>
        public static EnergyDensity Parse(string s, string format, IFormatProvider provider)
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
        public static EnergyDensity Parse(string s, string format, IFormatProvider provider, Subunit subunit)
        {
            // Conversions.Parse already yields the magnitude in J/m³, so the internal constructor
            // stores it without converting a second time.
            return new EnergyDensity(Conversions.Parse(s, format, provider, subunit));
        }


        /// <summary>The reverse of <see cref="ToString()"/> in the current culture.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="result">The result of the successful parsing or zero.</param>
        /// <returns>True if s is converted successfully, false otherwise.</returns> 
        public static bool TryParse(String s, out EnergyDensity result)
        {
            return TryParse(s, null, null, INVALID_SUBUNIT, out result);
        }


        /// <summary>The reverse of <see cref="ToString()"/> in a specific culture.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <param name="result">The result of the successful parsing or zero.</param>
        /// <returns>True if <paramref name="s"/> is converted successfully, false otherwise.</returns> 
        public static bool TryParse(String s, IFormatProvider provider, out EnergyDensity result)
        {
            return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
        }


        /// <summary>The reverse of <see cref="ToString()"/> in a specific <paramref name="format"/>.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="format">The aspect format governing the instance type.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <param name="result">The result of the successful parsing or zero.</param>
        /// <returns>True if <paramref name="s"/> is converted successfully, false otherwise.</returns> 
        public static bool TryParse(String s, string format, IFormatProvider provider, out EnergyDensity result)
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
        public static bool TryParse(String s, string format, IFormatProvider provider, Subunit subunit, out EnergyDensity result)
        {
            double value;
            if (Conversions.TryParse(s, format, provider, subunit, out value))
            {
                result = new EnergyDensity(value);
                return true;
            }
            // The out parameter must be assigned on every path. Zero looks the same as a
            // successful parse of "0", so callers have to check the returned bool.
            result = Zero;
            return false;
        }


        /// <summary>Compares this instance to a specified object and returns an integer that indicates
        /// whether the value of this instance is less than, equal to, or greater than the value of the specified object.</summary>
        /// <param name="obj">An object to compare, or null.</param> 
        /// <returns>A signed number indicating the relationship of this instance to <paramref name="obj"/>./></returns> 
        /// <exception cref="ArgumentException">Is not of type EnergyDensity.</exception>
        public int CompareTo(object obj)
        {
            // A null argument is not an EnergyDensity and throws here instead of sorting first; a
            // boxed value of any other quantity throws as well.
            if (!(obj is EnergyDensity)) throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.MustBeOfType, "EnergyDensity"));

            // double.CompareTo orders NaN below every number and reports two NaNs as equal.
            return mValue.CompareTo(((EnergyDensity)obj).mValue);
        }


        /// <summary>Compares this instance to a specified EnergyDensity object and returns an integer that indicates
        /// whether the value of this instance is less than, equal to, or greater than the value of the specified object.</summary>
        /// <param name="other">The object to compare to this instance.</param> 
        /// <returns>A signed number indicating the relationship of this instance to <paramref name="other"/>./></returns> 
        public int CompareTo(EnergyDensity other) { return mValue.CompareTo(other.mValue); }


        public override int GetHashCode() { return mValue.GetHashCode(); }


        /// <summary>
        /// Equality goes through ==, so an instance holding NaN is not equal to itself, although
        /// CompareTo returns 0 for it.
        /// </summary>
        public override bool Equals(object obj) { return obj is EnergyDensity && this == (EnergyDensity)obj; }


        public static EnergyDensity Abs(EnergyDensity value) { return new EnergyDensity(Math.Abs(value.mValue)); }


        /// <summary>
        /// The interval is an EnergyDensity too, so it applies in J/m³: an interval built as 1
        /// MillionBtu_th_per_cubic_meter rounds to multiples of 1,054,350,000 J/m³.
        /// </summary>
        public static EnergyDensity Round(EnergyDensity value, EnergyDensity interval) { return new EnergyDensity(MathExt.Round(value.mValue, interval.mValue)); }


        public static EnergyDensity Round(EnergyDensity value, EnergyDensity interval, MidpointRounding mode) { return new EnergyDensity(MathExt.Round(value.mValue, interval.mValue, mode)); }


        public static EnergyDensity Floor(EnergyDensity value, EnergyDensity interval) { return new EnergyDensity(MathExt.Floor(value.mValue, interval.mValue)); }


        public static EnergyDensity Ceiling(EnergyDensity value, EnergyDensity interval) { return new EnergyDensity(MathExt.Ceiling(value.mValue, interval.mValue)); }


        public static bool operator ==(EnergyDensity l, EnergyDensity r) { return l.mValue == r.mValue; }


        public static bool operator !=(EnergyDensity l, EnergyDensity r) { return l.mValue != r.mValue; }


        public static bool operator <(EnergyDensity l, EnergyDensity r) { return l.mValue < r.mValue; }


        public static bool operator <=(EnergyDensity l, EnergyDensity r) { return l.mValue <= r.mValue; }


        public static bool operator >=(EnergyDensity l, EnergyDensity r) { return l.mValue >= r.mValue; }


        public static bool operator >(EnergyDensity l, EnergyDensity r) { return l.mValue > r.mValue; }


        public static EnergyDensity operator +(EnergyDensity l, EnergyDensity r) { return new EnergyDensity(l.mValue + r.mValue); }


        public static EnergyDensity operator -(EnergyDensity l) { return new EnergyDensity(-l.mValue); }


        public static EnergyDensity operator -(EnergyDensity l, EnergyDensity r) { return new EnergyDensity(l.mValue - r.mValue); }


        public static EnergyDensity operator *(EnergyDensity l, double r) { return new EnergyDensity(l.mValue * r); }


        public static EnergyDensity operator *(double l, EnergyDensity r) { return new EnergyDensity(l * r.mValue); }


        /// <summary>
        /// Division by zero follows double rules and gives an infinity or NaN rather than throwing.
        /// </summary>
        public static EnergyDensity operator /(EnergyDensity l, double r) { return new EnergyDensity(l.mValue / r); }


        /// <summary>
        /// Both operands are in base units, so the unitless ratio is the same whichever subunits
        /// the two values were created from.
        /// </summary>
        public static double operator /(EnergyDensity l, EnergyDensity r) { return l.mValue / r.mValue; }


        public static EnergyDensity operator %(EnergyDensity l, EnergyDensity r) { return new EnergyDensity(l.mValue % r.mValue); }


        /// <summary>
        /// L⁻¹·M·T⁻² is J/m³ reduced to kg/(m·s²). It travels with the number so the reverse
        /// conversion can check it.
        /// </summary>
        public static explicit operator Scalar(EnergyDensity l) { return new Scalar(l.mValue, Dimensions); }


        public static explicit operator EnergyDensity(Scalar s)
        {
            // Only the dimensions are compared. Pressure reduces to the same kg/(m·s²), so a
            // pressure-valued Scalar passes this check.
            if (Dimensions != s.Dimensions) throw new ArgumentException(Resources.DimensionalMismatch);
            return new EnergyDensity(s.Value);
        }


        /// <summary>
        /// Holds the same 0.0 as default(EnergyDensity).
        /// </summary>
        public static readonly EnergyDensity          Zero = new EnergyDensity(0.0);

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order, so inserting or reordering members changes which factor a value uses. Each
        /// factor is one unit expressed in J/m³, e.g. 1 MMBtu_th/m³ = 1,054,350,000 J/m³.
        /// </summary>
        public enum Subunit
        {
            joule_per_cubic_meter,

            MillionBtu_IT_per_gallon,

            MillionBtu_th_per_gallon,

            MillionBtu_IT_per_oil_barrel,

            MillionBtu_th_per_oil_barrel,

            MillionBtu_IT_per_thousand_cubic_foot,

            MillionBtu_th_per_thousand_cubic_foot,

            megajoule_per_gallon,

            megajoule_per_oil_barrel,

            megajoule_per_thousand_cubic_foot,

            MillionBtu_th_per_cubic_foot,

            MillionBtu_th_per_liter,

            MillionBtu_th_per_cubic_meter,

            megajoule_per_cubic_meter,

            kilojoule_per_liter,
        }
    }
}
