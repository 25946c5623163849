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
    /// <summary>Defines a heat transfer per squared length with units based on Mass, Length and Time.</summary>
    [DebuggerDisplay("{mValue} W/m^2"), GeneratedCode("Velrirel.Numerics.SI", @"2.0"), DataContract]
    [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames")]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public struct HeatFlux : IComparable
                                , IComparable<HeatFlux>
                                , IScalar<HeatFlux.Subunit>
                                , IFormattable
    {
        /// <summary>A constant representing internal unit for the base SI type.</summary>
        public static readonly Dimensions Dimensions = new Dimensions(mass: 1, time: -3);

        /// <summary>The conversions of each subunit for the this physical attribute.</summary>
        public static readonly Conversion<Subunit> Conversions =
            new ProportionalConversion<Subunit>( Abbreviations.ResourceManager
                                               , Descriptions.ResourceManager
                                               , 1.0
                                               , 1000
                                               , 3.1524810541130000
                                               , 1.1630000000000000
                                               , 10.0);
        /// <summary>
        /// Always held in watt_per_square_meter, the subunit whose factor is 1.0. Both constructors
        /// that take a subunit or parse text convert first, so serialized data needs no unit.
        /// </summary>
        [DataMember]
        internal readonly double mValue;

        /// <summary>
        /// -1 matches no Subunit member; passing it tells the parse overloads that the unit must
        /// come from the text, format or culture.
        /// </summary>
        const Subunit INVALID_SUBUNIT = (Subunit)(-1);


        /// <summary>For serialization.</summary>
        internal HeatFlux(double value) { mValue = value; }


        /// <summary>
        /// W/m² ÷ W/(m²·K) = K. Raw magnitudes divide directly because both are stored in base
        /// units: 500 W/m² with 25 W/(m²·K) gives 20 K.
        /// </summary>
        public static Temperature operator /(HeatFlux l, HeatTransferCoefficient r)
        {
            return new Temperature(l.mValue / r.mValue);
        }

        public static HeatTransferCoefficient operator /(HeatFlux l, Temperature r)
        {
            return new HeatTransferCoefficient(l.mValue / r.mValue);
        }

        /// <summary>
        /// W/m² ÷ K = W/(m²·K): 500 W/m² across a 20 K interval gives 25 W/(m²·K).
        /// </summary>
        public static HeatTransferCoefficient operator /(HeatFlux l, TemperatureInterval r)
        {
            return new HeatTransferCoefficient(l.mValue / r.mValue);
        }


        /// <summary>
        /// W/m² × m² = W, with no factor since both are in base units: 500 W/m² over 2 m² gives
        /// 1000 W.
        /// </summary>
        public static Power operator *(HeatFlux l, Area r)
        {
            return new Power(l.mValue * r.mValue);
        }


        /// <summary>Constructor.</summary>
        /// <param name="value">The magnitude of this instance.</param>
        /// <param name="subunit">The unit that <paramref name="value"/> is provided in.</param>
        public HeatFlux(double value, Subunit subunit)
            : this(Conversions.ToBase(value, (int)subunit)) { }


        /// <summary>The magnitude of this instance taking on a native unit of measure].</summary>
        ///<remarks>For example, adding an instance <see cref="watt_per_square_meter"/> to watt_per_square_meter</remarks>
        public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (int)subunit); } }


        /// <summary>Returns the physical attribute this type represents.</summary>
        public String Name { get { return Names.HeatFlux; } }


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
        /// The unit is fixed by the subunit argument instead of the culture lookup used by the
        /// other overloads.
        /// </summary>
        public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); }


        /// <summary>The reverse of <see cref="ToString()"/> in the current culture.</summary>
        /// <param name="s">The string to parse.</param>
        /// <exception cref="ArgumentNullException"><paramref name="s"/> is null.</exception>
        /// <exception cref="FormatException"><paramref name="s"/> does not contain a valid string representation.</exception>
        public static HeatFlux Parse(string s) { return Parse(s, null, null, INVALID_SUBUNIT); }


        /// <summary>The reverse of <see cref="ToString()"/> in a specified aspect <paramref name="format"/>.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <exception cref="ArgumentNullException"><paramref name="s"/> is null.</exception>
        /// <exception cref="FormatException"><paramref name="s"/> does not contain a valid string representation.</exception>
        /// <exception cref="ArgumentException"><paramref name="provider"/> is empty, and current culture has no base unit definition.</exception>
        public static HeatFlux Parse(string s, IFormatProvider provider) { return Parse(s, null, provider, INVALID_SUBUNIT); }


        /// <summary>The reverse of <see cref="ToString()"/> in a specified aspect <paramref name="format"/>.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <exception cref="ArgumentNullException"><paramref name="s"/> is null.</exception>
        /// <exception cref="FormatException"><paramref name="s"/> does not contain a valid string representation.</exception>
        /// <exception cref="FormatException"><paramref name="format"/> is empty, and culture unit is not a base unit.</exception>
        /// <exception cref="ArgumentException">Both <paramref name="provider"/> is empty and <paramref name="format"/> is invalid.</exception>
        public static HeatFlux Parse(string s, string format, IFormatProvider provider)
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
        public static HeatFlux Parse(string s, string format, IFormatProvider provider, Subunit subunit)
        {
            // Conversions.Parse hands back watts per square meter, so the non-converting internal
            // constructor stores it directly.
            return new HeatFlux(Conversions.Parse(s, format, provider, subunit));
        }


        /// <summary>The reverse of <see cref="ToString()"/> in the current culture.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="result">The result of the successful parsing or zero.</param>
        /// <returns>True if s is converted successfully, false otherwise.</returns> 
        public static bool TryParse(String s, out HeatFlux result)
        {
            return TryParse(s, null, null, INVALID_SUBUNIT, out result);
        }


        /// <summary>The reverse of <see cref="ToString()"/> in a specific culture.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <param name="result">The result of the successful parsing or zero.</param>
        /// <returns>True if <paramref name="s"/> is converted successfully, false otherwise.</returns> 
        public static bool TryParse(String s, IFormatProvider provider, out HeatFlux result)
        {
            return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
        }


        /// <summary>The reverse of <see cref="ToString()"/> in a specific <paramref name="format"/>.</summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="format">The aspect format governing the instance type.</param>
        /// <param name="provider">Provides NumberFormatInfo about <paramref name="s"/>.</param> 
        /// <param name="result">The result of the successful parsing or zero.</param>
        /// <returns>True if <paramref name="s"/> is converted successfully, false otherwise.</returns> 
        public static bool TryParse(String s, string format, IFormatProvider provider, out HeatFlux result)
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
        public static bool TryParse(String s, string format, IFormatProvider provider, Subunit subunit, out HeatFlux result)
        {
            double value;
            if (Conversions.TryParse(s, format, provider, subunit, out value))
            {
                result = new HeatFlux(value);
                return true;
            }
            // The out parameter must be assigned on every path. A failed parse leaves Zero, the
            // same as a parsed "0", so check the bool.
            result = Zero;
            return false;
        }


        /// <summary>Compares this instance to a specified object and returns an integer that indicates
        /// whether the value of this instance is less than, equal to, or greater than the value of the specified object.</summary>
        /// <param name="obj">An object to compare, or null.</param> 
        /// <returns>A signed number indicating the relationship of this instance to <paramref name="obj"/>./></returns> 
        /// <exception cref="ArgumentException">Is not of type HeatFlux.</exception>
        public int CompareTo(object obj)
        {
            // null fails the type test and throws here instead of ordering first.
            if (!(obj is HeatFlux)) throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.MustBeOfType, "HeatFlux"));

            // double.CompareTo ranks NaN below all numbers and two NaNs as equal.
            return mValue.CompareTo(((HeatFlux)obj).mValue);
        }


        /// <summary>Compares this instance to a specified HeatFlux object and returns an integer that indicates
        /// whether the value of this instance is less than, equal to, or greater than the value of the specified object.</summary>
        /// <param name="other">The object to compare to this instance.</param> 
        /// <returns>A signed number indicating the relationship of this instance to <paramref name="other"/>./></returns> 
        public int CompareTo(HeatFlux other) { return mValue.CompareTo(other.mValue); }


        public override int GetHashCode() { return mValue.GetHashCode(); }


        /// <summary>
        /// Goes through ==, so a NaN value is not equal to itself even though CompareTo gives 0.
        /// </summary>
        public override bool Equals(object obj) { return obj is HeatFlux && this == (HeatFlux)obj; }


        public static HeatFlux Abs(HeatFlux value) { return new HeatFlux(Math.Abs(value.mValue)); }


        /// <summary>
        /// The interval is read in W/m²: 0.5 kilowatt_per_square_meter rounds to multiples of 500
        /// W/m².
        /// </summary>
        public static HeatFlux Round(HeatFlux value, HeatFlux interval) { return new HeatFlux(MathExt.Round(value.mValue, interval.mValue)); }


        public static HeatFlux Round(HeatFlux value, HeatFlux interval, MidpointRounding mode) { return new HeatFlux(MathExt.Round(value.mValue, interval.mValue, mode)); }


        public static HeatFlux Floor(HeatFlux value, HeatFlux interval) { return new HeatFlux(MathExt.Floor(value.mValue, interval.mValue)); }


        public static HeatFlux Ceiling(HeatFlux value, HeatFlux interval) { return new HeatFlux(MathExt.Ceiling(value.mValue, interval.mValue)); }


        public static bool operator ==(HeatFlux l, HeatFlux r) { return l.mValue == r.mValue; }


        public static bool operator !=(HeatFlux l, HeatFlux r) { return l.mValue != r.mValue; }


        public static bool operator <(HeatFlux l, HeatFlux r) { return l.mValue < r.mValue; }


        public static bool operator <=(HeatFlux l, HeatFlux r) { return l.mValue <= r.mValue; }


        public static bool operator >=(HeatFlux l, HeatFlux r) { return l.mValue >= r.mValue; }


        public static bool operator >(HeatFlux l, HeatFlux r) { return l.mValue > r.mValue; }


        public static HeatFlux operator +(HeatFlux l, HeatFlux r) { return new HeatFlux(l.mValue + r.mValue); }


        public static HeatFlux operator -(HeatFlux l) { return new HeatFlux(-l.mValue); }


        public static HeatFlux operator -(HeatFlux l, HeatFlux r) { return new HeatFlux(l.mValue - r.mValue); }


        public static HeatFlux operator *(HeatFlux l, double r) { return new HeatFlux(l.mValue * r); }


        public static HeatFlux operator *(double l, HeatFlux r) { return new HeatFlux(l * r.mValue); }


        /// <summary>
        /// Division by zero yields an infinity or NaN per double rules rather than an exception.
        /// </summary>
        public static HeatFlux operator /(HeatFlux l, double r) { return new HeatFlux(l.mValue / r); }


        /// <summary>
        /// The unit cancels, so the ratio is the same whichever subunits the two values came from.
        /// </summary>
        public static double operator /(HeatFlux l, HeatFlux r) { return l.mValue / r.mValue; }


        public static HeatFlux operator %(HeatFlux l, HeatFlux r) { return new HeatFlux(l.mValue % r.mValue); }


        /// <summary>
        /// M·T⁻³ is W/m² reduced to kg/s³, with length cancelled. It goes with the number so the
        /// reverse conversion can check it.
        /// </summary>
        public static explicit operator Scalar(HeatFlux l) { return new Scalar(l.mValue, Dimensions); }


        public static explicit operator HeatFlux(Scalar s)
        {
            // Any Scalar with other dimensions is rejected; a match is taken as W/m² without
            // conversion.
            if (Dimensions != s.Dimensions) throw new ArgumentException(Resources.DimensionalMismatch);
            return new HeatFlux(s.Value);
        }


        /// <summary>
        /// Holds the same 0.0 as default(HeatFlux).
        /// </summary>
        public static readonly HeatFlux               Zero = new HeatFlux(0.0);

        /// <summary>
        /// Positional: (int)subunit picks the factor at the same place in Conversions, so order
        /// must not change. Each factor is one unit in W/m²: 1 kW/m² = 1000, 1 mW/cm² = 10, 1
        /// kcal/(h·m²) = 4186.8/3600 = 1.163.
        /// </summary>
        public enum Subunit
        {
            watt_per_square_meter,

            kilowatt_per_square_meter,

            Btu_th_per_hour_square_foot,

            kilocalorie_per_hour_square_meter,

            milliwatt_per_square_centimeter,
        }
    }
}
