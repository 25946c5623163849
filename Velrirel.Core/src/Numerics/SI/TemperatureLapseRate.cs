namespace Velrirel.Numerics.SI {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Velrirel.Core;
    
        /// <summary>
        /// A type representing temperature lapse_rate.
        /// </summary>
        [DebuggerDisplayAttribute("{mValue} K/m")]
        [GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
        [DataContract]
		[SuppressMessage("Gendarme.Rules.BadPractice", "PreferEmptyInstanceOverNullRule", Justification = "Precise equality required.")]
[SuppressMessage("Gendarme.Rules.BadPractice", "NonConstantFieldsShouldNotBeVisibleRule", Justification = "May be subject to change.")]
        public struct TemperatureLapseRate : IComparable, IComparable<TemperatureLapseRate>, IScalar<TemperatureLapseRate.Subunit>, IFormattable {

            /// <summary>
            /// An enumeration defining the possible subunits of TemperatureLapseRate.
            /// </summary>
            public enum Subunit {
                /// <summary>
                /// Defines the subunit kelvin_per_meter.
                /// </summary>
                kelvin_per_meter,
                /// <summary>
                /// Defines the subunit kelvin_per_kilometer.
                /// </summary>
                kelvin_per_kilometer,
                /// <summary>
                /// Defines the subunit Rankine_per_meter.
                /// </summary>
                Rankine_per_meter,
                /// <summary>
                /// Defines the subunit Rankine_per_kilometer.
                /// </summary>
                Rankine_per_kilometer,
                /// <summary>
                /// Defines the subunit Celsius_per_meter.
                /// </summary>
                Celsius_per_meter,
                /// <summary>
                /// Defines the subunit Celsius_per_kilometer.
                /// </summary>
                Celsius_per_kilometer,
                /// <summary>
                /// Defines the subunit Fahrenheit_per_foot.
                /// </summary>
                Fahrenheit_per_foot,
                /// <summary>
                /// Defines the subunit Fahrenheit_per_mile.
                /// </summary>
                Fahrenheit_per_mile,
            }
            private const TemperatureLapseRate.Subunit INVALID_SUBUNIT = (TemperatureLapseRate.Subunit)(-1);

            /// <summary>
            /// The dimensions of the type TemperatureLapseRate.
            /// </summary>
            public static readonly Dimensions Dimensions = new Dimensions(-1, 0, 0, 1, 0, 0, 0);
			/// <summary>
			/// This is the ISA Lapse Rate.
			/// </summary>
			public static readonly TemperatureLapseRate ISALapseRate = new TemperatureLapseRate(0.0065);
            /// <summary>
            /// Defines the conversions for the TemperatureLapseRate type.
            /// </summary>
            public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[] {
            1.0, 
            0.001, 
            0.555556, 
            0.000555556, 
            1.0, 
            0.001, 
            1.82269, 
            0.000345206});
            [DataMember]
            internal readonly double mValue;
            internal TemperatureLapseRate(double value) {
                mValue = value;
            }

            #region Custom Code

            /// <summary>
            /// Multiplication operator lTemperatureLapseRate and rLength which return an instance of TemperatureInterval.
            /// </summary>
            /// <param name="l">The lefthand TemperatureLapseRate.</param>
            /// <param name="r">The Length.</param>
            /// <returns>An instance of type TemperatureInterval.</returns>
            public static TemperatureInterval operator *(TemperatureLapseRate l, Length r) {
                return new TemperatureInterval(l.mValue * r.mValue);
            }
            /// <summary>
            /// Multiplication operator lTemperatureLapseRate and rEntropy which return an instance of Force.
            /// </summary>
            /// <param name="l">The lefthand TemperatureLapseRate.</param>
            /// <param name="r">The Entropy.</param>
            /// <returns>An instance of type Force.</returns>
            public static Force operator *(TemperatureLapseRate l, Entropy r) {
                return new Force(l.mValue * r.mValue);
            }

            #endregion

			#region Quantity Specific Static Members

			/// <summary>
			/// The zero valued instance of TemperatureLapseRate.
			/// </summary>
			[SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes", Justification = "Appropriate design.")]
			public static readonly TemperatureLapseRate Zero = new TemperatureLapseRate(0.0);

			#endregion
            #region Value with Subunit Constructor
            /// <summary>
            /// Instantiates an instance of the TemperatureLapseRate type with a value and a subunit.
            /// </summary>
            /// <param name="value">The quantity being used.</param>
            /// <param name="subunit">The specified subunit for the quantity being used..</param>
            public TemperatureLapseRate(double value, Subunit subunit) : this(Conversions.ToBase(value, (int)subunit)) { }
            #endregion
            #region ByToAbbreviation operator
            /// <summary>
            /// The value of the this instance in the specified unit.
            /// </summary>
            /// <param name="subunit">The subunit to which to convert when retrieving the value for this instance.</param>
            /// <returns>The value of this instance in the specified unit.</returns>
            public double this[Subunit subunit] {
                get { return Conversions.FromBase(mValue, (int)subunit); }
            }
            #endregion
            #region AmbiguousBase ToAbbreviation operator
            /// <summary>
            /// The name of this type.
            /// </summary>
            public string Name { get { return Names.TemperatureLapseRate; } }

            /// <summary>
            /// Gets the abbreviation associated with the subunit.
            /// </summary>
            /// <param name="subunit">The subunit used to get the abbreviation.</param>
            /// <returns>The abbreviation for this type at the specified subunit.</returns>            
            public string Abbreviation(Subunit subunit) { return Conversions.Abbreviation((int)subunit); }

            /// <summary>
            /// Gets the description assocaited with the subunit.
            /// </summary>
            /// <param name="subunit">The subunit used to get the description.</param>
            /// <returns>The description for the subunit of this type.</returns>
            public string Description(Subunit subunit) { return Conversions.Description((int)subunit); }

            #endregion
            #region ByToString Functions
            /// <summary>
            /// Gets the string representation of the instance based on the CultureInfo.
            /// </summary>
            /// <returns>A string representation of the instance.</returns>
            public override string ToString() {
                return Conversions.ToString(mValue, null, null);
            }
            /// <summary>
            /// Gets a string representation of the instance with the specified formatting.
            /// </summary>
            /// <param name="format">The string determining the formatting of the quantity.</param>
            /// <param name="provider">The provider for the particular culture and first letter casing.</param>
            /// <returns>A string representation formatted with the specified format string.</returns>
            public string ToString(string format, IFormatProvider provider) {
                return Conversions.ToString(mValue, format, provider);
            }
            /// <summary>
            /// Gets a string representation of this type in the specified subunit, in the current culture.
            /// </summary>
            /// <param name="format">The format string defining how to represent the quantity.</param>
            /// <param name="provider">The format provider defining the culture for the quantity.</param>
            /// <param name="subunit">The subunit to use in the representation of this type.</param>
            /// <returns>A string representation of this type in the specified subunit.</returns>
            public string ToString(string format, IFormatProvider provider, Subunit subunit) {
                return Conversions.ToString(mValue, format, provider, subunit);
            }
            #endregion
            #region ByParse Functions

            /// <summary>
            /// Converts the string representation of a number to the quantity's equivalent using the default subunit.
            /// </summary>
            /// <param name="s">The string representing a quantity.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static TemperatureLapseRate Parse(string s) {
                return Parse(s, null, null, INVALID_SUBUNIT);
            }
            /// <summary>
            /// Converts the string representation of a number to the quantity's equivalent using the default subunit.
            /// </summary>
            /// <param name="s">The string representing a quantity.</param>
            /// <param name="provider">The provider for the particular culture.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static TemperatureLapseRate Parse(string s, IFormatProvider provider) {
                return Parse(s, null, provider, INVALID_SUBUNIT);
            }
            /// <summary>
            /// Converts the specified string representation of a number to its equivalent, using the provider.
            /// </summary>
            /// <param name="s">The string representation of the quantity.</param>
            /// <param name="format">The format specifying the style of the string, specifying the provider.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static TemperatureLapseRate Parse(string s, string format, IFormatProvider provider) {
                return Parse(s, format, provider, INVALID_SUBUNIT);
            }
            /// <summary>
            /// Converts the specified string representation of a number to its equivalent, using the provider.
            /// </summary>
            /// <param name="s">The string representation of the quantity.</param>
            /// <param name="format">The format specifying the style of the string, specifying the provider.</param>
            /// <param name="provider">The provider for cultural information.</param>
            /// <param name="subunit">The subunit specified, or INVALID_SUBUNIT if the unit does not apply.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static TemperatureLapseRate Parse(string s, string format, IFormatProvider provider, Subunit subunit) {
                return new TemperatureLapseRate(Conversions.Parse(s, format, provider, subunit));
            }
            #endregion
            #region ByTryParse Functions
            /// <summary>
            /// Converts the string representation of a number to the quantity's equivalent using the default subunit.
            /// </summary>
            /// <param name="s">The string representing a quantity.</param>
            /// <param name="result">The TemperatureLapseRate result that is returned as an out parameter.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static bool TryParse(string s, out TemperatureLapseRate result) {
                return TryParse(s, null, null, INVALID_SUBUNIT, out result);
            }
            /// <summary>
            /// Converts the string representation of a number to the quantity's equivalent using the default subunit.
            /// </summary>
            /// <param name="s">The string representing a quantity.</param>
            /// <param name="provider">The provider for the particular culture.</param>
            /// <param name="result">The TemperatureLapseRate result that is returned as an out parameter.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static bool TryParse(string s, IFormatProvider provider, out TemperatureLapseRate result) {
                return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
            }
            /// <summary>
            /// Converts the specified string representation of a number to its equivalent, using the provider.
            /// </summary>
            /// <param name="s">The string representation of the quantity.</param>
            /// <param name="format">The format specifying the style of the string, specifying the provider.</param>
            /// <param name="provider">The provider for cultural information.</param>
            /// <param name="result">The TemperatureLapseRate result that is returned as an out parameter.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static bool TryParse(string s, string format, IFormatProvider provider, out TemperatureLapseRate result) {
                return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
            }
            /// <summary>
            /// Converts the specified string representation of a number to its equivalent, using the provider.
            /// </summary>
            /// <param name="s">The string representation of the quantity.</param>
            /// <param name="format">The format specifying the style of the string, specifying the provider.</param>
            /// <param name="provider">The provider for cultural information.</param>
            /// <param name="subunit">The subunit specified.</param>
            /// <param name="result">The TemperatureLapseRate result that is returned as an out parameter.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out TemperatureLapseRate result) {
                double rTemp;
                if(Conversions.TryParse(s, format, provider, subunit, out rTemp)) {
                    result = new TemperatureLapseRate(rTemp);
                    return true;
                }
                result = Zero;
                    return false;
            }
            #endregion

            #region Standard Object Overrides
            /// <summary>
			/// Determines whether two objects are equal.
			/// </summary>
			/// <returns>
			/// true if the specified object is equal to the current object; otherwise, false.
			/// </returns>
			/// <param name="obj">The object to compare with the current object. 
			///                 </param><filterpriority>2</filterpriority>
			public override bool Equals(object obj) { return obj is TemperatureLapseRate && this == (TemperatureLapseRate)obj; }

            #endregion
            #region IComparable Members

            /// <summary>
            /// Compares this instance to a specified object and returns an indication of their relative values.
            /// </summary>
            /// <param name="obj">An object to compare, or null.</param>
            /// <returns>A signed number indicating the relative values of this instance and value.</returns>
            public int CompareTo(object obj) {
                if(obj is TemperatureLapseRate) {
                    return mValue.CompareTo(((TemperatureLapseRate)obj).mValue);
                }
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, 
					Properties.Resources.MustBeOfType, "TemperatureLapseRate"));
            }
            #endregion

            #region IComparable<TemperatureLapseRate> Members

			#region Standard Object Overrides
			/// <summary>
			/// Serves as a hash function for a particular type. 
			/// </summary>
			/// <returns>
			/// A hash code for the current <see cref="T:System.Object"/>.
			/// </returns>
			/// <filterpriority>2</filterpriority>
			[SuppressMessage("Gendarme.Rules.BadPractice", "OverrideGetHashCodeOnOverridingEqualsRule", Justification = "Base integers of 0 returns hashcodes of 0 on each object.")]
			public override int GetHashCode() { return mValue.GetHashCode(); }
			#endregion
            /// <summary>
            /// Compares this instance to a specified 'TemperatureLapseRate' object and returns an indication of their relative values.
            /// </summary>
            /// <param name="other">An 'TemperatureLapseRate' object to compare to this instance.</param>
            /// <returns>A signed integer that indicates the relative order of this instance and the 'TemperatureLapseRate' parameter.</returns>
            public int CompareTo(TemperatureLapseRate other) {
                return mValue.CompareTo(other.mValue);
            }

            #endregion
            #region Numeric Transform Functions
            /// <summary>
			/// Gets the absolute value of the specified instance.
			/// </summary>
			/// <param name="value">The quantity to take the absolute value of.</param>
			/// <returns>An instance with the absolute value of the specified parameter.</returns>
			public static TemperatureLapseRate Abs(TemperatureLapseRate value) {
				return new TemperatureLapseRate(Math.Abs(value.mValue));
			}
			/// <summary>
			/// Rounds the specified quantity by the interval specified.
			/// </summary>
			/// <param name="value">The quantity being rounded.</param>
			/// <param name="interval">The interval to round to.</param>
			/// <returns>The quantity rounded to the nearest increment of the interval, toward the closest.</returns>
			public static TemperatureLapseRate Round(TemperatureLapseRate value, TemperatureLapseRate interval) {
				return new TemperatureLapseRate(MathExt.Round(value.mValue, interval.mValue));
			}
			/// <summary>
			/// Rounds the specified quantity by the interval specified.
			/// </summary>
			/// <param name="value">The quantity being rounded.</param>
			/// <param name="interval">The interval to round to.</param>
			/// <param name="mode">Effects rounding at midpoints.</param>
			/// <returns>The quantity rounded to the nearest increment of the interval, toward the closest.</returns>
			public static TemperatureLapseRate Round(TemperatureLapseRate value, TemperatureLapseRate interval, MidpointRounding mode) {
				return new TemperatureLapseRate(MathExt.Round(value.mValue, interval.mValue, mode));
			}
			/// <summary>
			/// Rounds the specified quantity down to the nearest specified quantity interval.
			/// </summary>
			/// <param name="value">The quantity to round.</param>
			/// <param name="interval">The quantity interval towards zero.</param>
			/// <returns>The truncated quantity.</returns>
			public static TemperatureLapseRate Floor(TemperatureLapseRate value, TemperatureLapseRate interval) {
				return new TemperatureLapseRate(MathExt.Floor(value.mValue, interval.mValue));
			}
			/// <summary>
			/// Rounds the specified quantity up to the nearest specified quantity interval.
			/// </summary>
			/// <param name="value">The quantity to round.</param>
			/// <param name="interval">The quantity interval toward positive infinity.</param>
			/// <returns>The quantity rounded up.</returns>
			public static TemperatureLapseRate Ceiling(TemperatureLapseRate value, TemperatureLapseRate interval) {
				return new TemperatureLapseRate(MathExt.Ceiling(value.mValue, interval.mValue));
			}
            #endregion
            #region ByOperator Overrides
            #region Relational Operators (Equality and Inequality)
            /// <summary>
            /// Compares two TemperatureLapseRate to determine equality (to within floating point limitations).
            /// </summary>
            /// <param name="l">The lefthand TemperatureLapseRate.</param>
            /// <param name="r">The righthand TemperatureLapseRate.</param>
            /// <returns>True if their values are equal, false otherwise.</returns>
            public static bool operator ==(TemperatureLapseRate l, TemperatureLapseRate r) {
                return l.mValue == r.mValue;
            }
            /// <summary>
            /// Compares two TemperatureLapseRate to determine inequality.
            /// </summary>
            /// <param name="l">The left TemperatureLapseRate.</param>
            /// <param name="r">The right TemperatureLapseRate.</param>
            /// <returns>If the values are not equal to within floating point limitations.</returns>
            public static bool operator !=(TemperatureLapseRate l, TemperatureLapseRate r) {
                return l.mValue != r.mValue;
            }
            #endregion
            #region ByRelational Operators
            /// <summary>
            /// Determines whether the left TemperatureLapseRate is less than the right TemperatureLapseRate.
            /// </summary>
            /// <param name="l">The lefthand TemperatureLapseRate.</param>
            /// <param name="r">The righthand TemperatureLapseRate.</param>
            /// <returns>True if the value of l is less than the value of r, false otherwise.</returns>
            public static bool operator <(TemperatureLapseRate l, TemperatureLapseRate r) {
                return l.mValue < r.mValue;
            }
            /// <summary>
            /// Determines whether the left TemperatureLapseRate is less than or equal to the right TemperatureLapseRate.
            /// </summary>
            /// <param name="l">The lefthand TemperatureLapseRate.</param>
            /// <param name="r">The righthand TemperatureLapseRate.</param>
            /// <returns>True if the value of l is less than or equal to the value of r, false otherwise.</returns>
            public static bool operator <=(TemperatureLapseRate l, TemperatureLapseRate r) {
                return l.mValue <= r.mValue;
            }
            /// <summary>
            /// Determines whether the left TemperatureLapseRate is greater than or equal to the right TemperatureLapseRate.
            /// </summary>
            /// <param name="l">The lefthand TemperatureLapseRate.</param>
            /// <param name="r">The righthand TemperatureLapseRate.</param>
            /// <returns>True if the value of l is greater than or equal to the value of r, false otherwise.</returns>
            public static bool operator >=(TemperatureLapseRate l, TemperatureLapseRate r) {
                return l.mValue >= r.mValue;
            }
            /// <summary>
            /// Determines whether the left TemperatureLapseRate is greater than to the right TemperatureLapseRate.
            /// </summary>
            /// <param name="l">The lefthand TemperatureLapseRate.</param>
            /// <param name="r">The righthand TemperatureLapseRate.</param>
            /// <returns>True if the value of l is greater than the value of r, false otherwise.</returns>
            public static bool operator >(TemperatureLapseRate l, TemperatureLapseRate r) {
                return l.mValue > r.mValue;
            }
            #endregion

            #region Addition and Subtraction Operators
            /// <summary>
            /// Returns an instance of type TemperatureLapseRate which represents the addition operation of two TemperatureLapseRate.
            /// </summary>
            /// <param name="l">The left TemperatureLapseRate operand.</param>
            /// <param name="r">The right TemperatureLapseRate operand.</param>
            /// <returns>An instance of type TemperatureLapseRate with a base value of (l + r).</returns>
            public static TemperatureLapseRate operator +(TemperatureLapseRate l, TemperatureLapseRate r) {
                return new TemperatureLapseRate(l.mValue + r.mValue);
            }
            /// <summary>
            /// Returns an instance of type TemperatureLapseRate which represents the negative of an instance.
            /// </summary>
            /// <param name="l">The TemperatureLapseRate to take the negative of.</param>
            /// <returns>An instance of type TemperatureLapseRate with a base value the negative of this.</returns>
            public static TemperatureLapseRate operator -(TemperatureLapseRate l) {
                return new TemperatureLapseRate(-l.mValue);
            }
            /// <summary>
            /// Returns an instance of type TemperatureLapseRate which represents the subtraction operation between two TemperatureLapseRate.
            /// </summary>
            /// <param name="l">The left TemperatureLapseRate operand.</param>
            /// <param name="r">The right TemperatureLapseRate operand.</param>
            /// <returns>An instance of type TemperatureLapseRate with a base value of (d[TemperatureLapseRate.SubUnit.siUnit] - d[TemperatureLapseRate.SubUnit.siUnit]).</returns>
            public static TemperatureLapseRate operator -(TemperatureLapseRate l, TemperatureLapseRate r) {
                return new TemperatureLapseRate(l.mValue - r.mValue);
            }
            #endregion

            #region Scalar Multiplication and Division Operators 
            /// <summary>
            /// Returns an instance of type TemperatureLapseRate which represents the multiplication operation between an instance of TemperatureLapseRate and a scalar.
            /// </summary>
            /// <param name="l">The left TemperatureLapseRate operand.</param>
            /// <param name="r">The right double operand.</param>
            /// <returns>An instance of type TemperatureLapseRate with a base value of (d[TemperatureLapseRate.SubUnit.siUnit] * r).</returns>
            public static TemperatureLapseRate operator *(TemperatureLapseRate l, double r) {
                return new TemperatureLapseRate(l.mValue * r);
            }
            /// <summary>
            /// Returns an instance of type TemperatureLapseRate which represents the multiplication operation between a scalar and an instance of TemperatureLapseRate.
            /// </summary>
            /// <param name="l">The left double operand.</param>
            /// <param name="r">The right TemperatureLapseRate operand.</param>
            /// <returns>An instance of type TemperatureLapseRate with a base value of (l * d[TemperatureLapseRate.SubUnit.siUnit]).</returns>
            public static TemperatureLapseRate operator *(double l, TemperatureLapseRate r) {
                return new TemperatureLapseRate(l * r.mValue);
            }
            /// <summary>
            /// Returns an instance of type TemperatureLapseRate which represents the division operation between an instance of TemperatureLapseRate and a scalar.
            /// </summary>
            /// <param name="l">The left TemperatureLapseRate operand.</param>
            /// <param name="r">The right double operand.</param>
            /// <returns>An instance of type TemperatureLapseRate with a base value of (d[TemperatureLapseRate.SubUnit.siUnit] / r).</returns>
            public static TemperatureLapseRate operator /(TemperatureLapseRate l, double r) {
                return new TemperatureLapseRate(l.mValue / r);
            }
            #endregion
            #region Quotient and Remainder Operations
            /// <summary>
            /// Returns a double representing the division operation between two instances of TemperatureLapseRate.
            /// </summary>
            /// <param name="l">The left TemperatureLapseRate operand.</param>
            /// <param name="r">The right TemperatureLapseRate operand.</param>
            /// <returns>A double with a value of (d[TemperatureLapseRate.SubUnit.siUnit] / d[TemperatureLapseRate.SubUnit.siUnit]).</returns>
            public static double operator /(TemperatureLapseRate l, TemperatureLapseRate r) {
                return l.mValue / r.mValue;
            }
            /// <summary>
            /// Returns an instance of type TemperatureLapseRate which represents the remainder operation between two TemperatureLapseRate.
            /// </summary>
            /// <param name="l">The left TemperatureLapseRate operand.</param>
            /// <param name="r">The right TemperatureLapseRate operand.</param>
            /// <returns>An instance of type TemperatureLapseRate with a base value of (d[TemperatureLapseRate.SubUnit.siUnit] % d[TemperatureLapseRate.SubUnit.siUnit]).</returns>
            public static TemperatureLapseRate operator %(TemperatureLapseRate l, TemperatureLapseRate r) {
                return new TemperatureLapseRate(l.mValue % r.mValue);
            }
            #endregion

            #endregion
            #region Conversion Operators
            /// <summary>
            /// Converts the specified quantity to the Scalar type with the current dimensions.
            /// </summary>
            /// <param name="l">The quantity being converted.</param>
            /// <returns>The value of the specified quantity expressed in the base scalar type.</returns>
            public static explicit operator Scalar(TemperatureLapseRate l) {
                return new Scalar(l.mValue, Dimensions);
            }
            /// <summary>
            /// Converts the specified scalar argument to the current type, assuming the specified scalar argument has the proper units.
            /// </summary>
            /// <param name="s">The scalar being converted.</param>
            /// <returns>The quantity representing value of the base scalar in the specified units.</returns>
            /// <exception cref="System.ArgumentException">The units of the scalar do not match that of this type.</exception>
            public static explicit operator TemperatureLapseRate(Scalar s) {
                if(Dimensions != s.Dimensions)
                    throw new ArgumentException(Properties.Resources.DimensionalMismatch);
                return new TemperatureLapseRate(s.Value);
            }
            #endregion
        }
    
}
