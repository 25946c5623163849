namespace Velrirel.Numerics.SI {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Velrirel.Core;
    
        /// <summary>
        /// A type representing velocity.
        /// </summary>
        [DebuggerDisplayAttribute("{mValue} m/s")]
        [GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
        [DataContract]
		[SuppressMessage("Gendarme.Rules.BadPractice", "PreferEmptyInstanceOverNullRule", Justification = "Precise equality required.")]
[SuppressMessage("Gendarme.Rules.BadPractice", "NonConstantFieldsShouldNotBeVisibleRule", Justification = "May be subject to change.")]
        public struct Velocity : IComparable, IComparable<Velocity>, IScalar<Velocity.Subunit>, IFormattable {

            /// <summary>
            /// An enumeration defining the possible subunits of Velocity.
            /// </summary>
            public enum Subunit {
                /// <summary>
                /// Defines the subunit meter_per_second.
                /// </summary>
                meter_per_second,
                /// <summary>
                /// Defines the subunit yottameter_per_second.
                /// </summary>
                yottameter_per_second,
                /// <summary>
                /// Defines the subunit zettameter_per_second.
                /// </summary>
                zettameter_per_second,
                /// <summary>
                /// Defines the subunit exameter_per_second.
                /// </summary>
                exameter_per_second,
                /// <summary>
                /// Defines the subunit petameter_per_second.
                /// </summary>
                petameter_per_second,
                /// <summary>
                /// Defines the subunit terameter_per_second.
                /// </summary>
                terameter_per_second,
                /// <summary>
                /// Defines the subunit gigameter_per_second.
                /// </summary>
                gigameter_per_second,
                /// <summary>
                /// Defines the subunit megameter_per_second.
                /// </summary>
                megameter_per_second,
                /// <summary>
                /// Defines the subunit kilometer_per_second.
                /// </summary>
                kilometer_per_second,
                /// <summary>
                /// Defines the subunit hectometer_per_second.
                /// </summary>
                hectometer_per_second,
                /// <summary>
                /// Defines the subunit decameter_per_second.
                /// </summary>
                decameter_per_second,
                /// <summary>
                /// Defines the subunit decimeter_per_second.
                /// </summary>
                decimeter_per_second,
                /// <summary>
                /// Defines the subunit centimeter_per_second.
                /// </summary>
                centimeter_per_second,
                /// <summary>
                /// Defines the subunit millimeter_per_second.
                /// </summary>
                millimeter_per_second,
                /// <summary>
                /// Defines the subunit micrometer_per_second.
                /// </summary>
                micrometer_per_second,
                /// <summary>
                /// Defines the subunit nanometer_per_second.
                /// </summary>
                nanometer_per_second,
                /// <summary>
                /// Defines the subunit picometer_per_second.
                /// </summary>
                picometer_per_second,
                /// <summary>
                /// Defines the subunit femtometer_per_second.
                /// </summary>
                femtometer_per_second,
                /// <summary>
                /// Defines the subunit attometer_per_second.
                /// </summary>
                attometer_per_second,
                /// <summary>
                /// Defines the subunit zeptometer_per_second.
                /// </summary>
                zeptometer_per_second,
                /// <summary>
                /// Defines the subunit yoctometer_per_second.
                /// </summary>
                yoctometer_per_second,
                /// <summary>
                /// Defines the subunit centimeter_per_year.
                /// </summary>
                centimeter_per_year,
                /// <summary>
                /// Defines the subunit centimeter_per_day.
                /// </summary>
                centimeter_per_day,
                /// <summary>
                /// Defines the subunit meter_per_minute.
                /// </summary>
                meter_per_minute,
                /// <summary>
                /// Defines the subunit foot_per_hour.
                /// </summary>
                foot_per_hour,
                /// <summary>
                /// Defines the subunit foot_per_minute.
                /// </summary>
                foot_per_minute,
                /// <summary>
                /// Defines the subunit foot_per_second.
                /// </summary>
                foot_per_second,
                /// <summary>
                /// Defines the subunit inch_per_year.
                /// </summary>
                inch_per_year,
                /// <summary>
                /// Defines the subunit inch_per_day.
                /// </summary>
                inch_per_day,
                /// <summary>
                /// Defines the subunit inch_per_second.
                /// </summary>
                inch_per_second,
                /// <summary>
                /// Defines the subunit kilometer_per_hour.
                /// </summary>
                kilometer_per_hour,
                /// <summary>
                /// Defines the subunit knot.
                /// </summary>
                knot,
                /// <summary>
                /// Defines the subunit mile_per_day.
                /// </summary>
                mile_per_day,
                /// <summary>
                /// Defines the subunit mile_per_hour.
                /// </summary>
                mile_per_hour,
                /// <summary>
                /// Defines the subunit mile_per_minute.
                /// </summary>
                mile_per_minute,
                /// <summary>
                /// Defines the subunit mile_per_second.
                /// </summary>
                mile_per_second,
                /// <summary>
                /// Defines the subunit mil_per_year.
                /// </summary>
                mil_per_year,
                /// <summary>
                /// Defines the subunit millimeter_per_year.
                /// </summary>
                millimeter_per_year,
            }
            private const Velocity.Subunit INVALID_SUBUNIT = (Velocity.Subunit)(-1);

            /// <summary>
            /// The dimensions of the type Velocity.
            /// </summary>
            public static readonly Dimensions Dimensions = new Dimensions(1, 0, -1, 0, 0, 0, 0);

            /// <summary>
            /// Defines the conversions for the Velocity type.
            /// </summary>
            public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[] {
            1.0, 
            1000000000000000000000000.0, 
            1000000000000000000000.0, 
            1000000000000000000.0, 
            1000000000000000.0, 
            1000000000000.0, 
            1000000000.0, 
            1000000.0, 
            1000.0, 
            100.0, 
            10.0, 
            0.1, 
            0.01, 
            0.001, 
            0.000001, 
            0.000000001, 
            0.000000000001, 
            0.000000000000001, 
            0.000000000000000001, 
            0.000000000000000000001, 
            0.000000000000000000000001, 
            0.00000000031709792, 
            0.0000001157407407, 
            0.01666666667, 
            0.00008466667, 
            0.00508, 
            0.3048, 
            0.000000000805428716, 
            0.00000029398148, 
            0.0254, 
            0.2777778, 
            0.5144445, 
            0.01862666667, 
            0.44704, 
            26.8224, 
            1609.344, 
            0.000000000000805428716, 
            0.000000000031709792});
            [DataMember]
            internal readonly double mValue;
            internal Velocity(double value) {
                mValue = value;
            }

            #region Custom Code

            /// <summary>
            /// Multiplication operator lVelocity and rTime which return an instance of Length.
            /// </summary>
            /// <param name="l">The lefthand Velocity.</param>
            /// <param name="r">The Time.</param>
            /// <returns>An instance of type Length.</returns>
            public static Length operator *(Velocity l, Time r) {
                return new Length(l.mValue * r.mValue);
            }
            /// <summary>
            /// Division operator lVelocity and rTime which return an instance of Acceleration.
            /// </summary>
            /// <param name="l">The lefthand Velocity.</param>
            /// <param name="r">The Time.</param>
            /// <returns>An instance of type Acceleration.</returns>
            public static Acceleration operator /(Velocity l, Time r) {
                return new Acceleration(l.mValue / r.mValue);
            }
            /// <summary>
            /// Division operator lVelocity and rAcceleration which return an instance of Time.
            /// </summary>
            /// <param name="l">The lefthand Velocity.</param>
            /// <param name="r">The Acceleration.</param>
            /// <returns>An instance of type Time.</returns>
            public static Time operator /(Velocity l, Acceleration r) {
                return new Time(l.mValue / r.mValue);
            }
            public static explicit operator Velocity(SpecificEnthalpy l) {
                return new Velocity(Math.Sqrt(l.mValue));
            }

            #endregion

			#region Quantity Specific Static Members

			/// <summary>
			/// The zero valued instance of Velocity.
			/// </summary>
			[SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes", Justification = "Appropriate design.")]
			public static readonly Velocity Zero = new Velocity(0.0);

			#endregion
            #region Value with Subunit Constructor
            /// <summary>
            /// Instantiates an instance of the Velocity type with a value and a subunit.
            /// </summary>
            /// <param name="value">The quantity being used.</param>
            /// <param name="subunit">The specified subunit for the quantity being used..</param>
            public Velocity(double value, Subunit subunit) : this(Conversions.ToBase(value, (int)subunit)) { }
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
            public string Name { get { return Names.Velocity; } }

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
            public static Velocity Parse(string s) {
                return Parse(s, null, null, INVALID_SUBUNIT);
            }
            /// <summary>
            /// Converts the string representation of a number to the quantity's equivalent using the default subunit.
            /// </summary>
            /// <param name="s">The string representing a quantity.</param>
            /// <param name="provider">The provider for the particular culture.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static Velocity Parse(string s, IFormatProvider provider) {
                return Parse(s, null, provider, INVALID_SUBUNIT);
            }
            /// <summary>
            /// Converts the specified string representation of a number to its equivalent, using the provider.
            /// </summary>
            /// <param name="s">The string representation of the quantity.</param>
            /// <param name="format">The format specifying the style of the string, specifying the provider.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static Velocity Parse(string s, string format, IFormatProvider provider) {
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
            public static Velocity Parse(string s, string format, IFormatProvider provider, Subunit subunit) {
                return new Velocity(Conversions.Parse(s, format, provider, subunit));
            }
            #endregion
            #region ByTryParse Functions
            /// <summary>
            /// Converts the string representation of a number to the quantity's equivalent using the default subunit.
            /// </summary>
            /// <param name="s">The string representing a quantity.</param>
            /// <param name="result">The Velocity result that is returned as an out parameter.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static bool TryParse(string s, out Velocity result) {
                return TryParse(s, null, null, INVALID_SUBUNIT, out result);
            }
            /// <summary>
            /// Converts the string representation of a number to the quantity's equivalent using the default subunit.
            /// </summary>
            /// <param name="s">The string representing a quantity.</param>
            /// <param name="provider">The provider for the particular culture.</param>
            /// <param name="result">The Velocity result that is returned as an out parameter.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static bool TryParse(string s, IFormatProvider provider, out Velocity result) {
                return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
            }
            /// <summary>
            /// Converts the specified string representation of a number to its equivalent, using the provider.
            /// </summary>
            /// <param name="s">The string representation of the quantity.</param>
            /// <param name="format">The format specifying the style of the string, specifying the provider.</param>
            /// <param name="provider">The provider for cultural information.</param>
            /// <param name="result">The Velocity result that is returned as an out parameter.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static bool TryParse(string s, string format, IFormatProvider provider, out Velocity result) {
                return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
            }
            /// <summary>
            /// Converts the specified string representation of a number to its equivalent, using the provider.
            /// </summary>
            /// <param name="s">The string representation of the quantity.</param>
            /// <param name="format">The format specifying the style of the string, specifying the provider.</param>
            /// <param name="provider">The provider for cultural information.</param>
            /// <param name="subunit">The subunit specified.</param>
            /// <param name="result">The Velocity result that is returned as an out parameter.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out Velocity result) {
                double rTemp;
                if(Conversions.TryParse(s, format, provider, subunit, out rTemp)) {
                    result = new Velocity(rTemp);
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
			public override bool Equals(object obj) { return obj is Velocity && this == (Velocity)obj; }

            #endregion
            #region IComparable Members

            /// <summary>
            /// Compares this instance to a specified object and returns an indication of their relative values.
            /// </summary>
            /// <param name="obj">An object to compare, or null.</param>
            /// <returns>A signed number indicating the relative values of this instance and value.</returns>
            public int CompareTo(object obj) {
                if(obj is Velocity) {
                    return mValue.CompareTo(((Velocity)obj).mValue);
                }
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, 
					Properties.Resources.MustBeOfType, "Velocity"));
            }
            #endregion

            #region IComparable<Velocity> Members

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
            /// Compares this instance to a specified 'Velocity' object and returns an indication of their relative values.
            /// </summary>
            /// <param name="other">An 'Velocity' object to compare to this instance.</param>
            /// <returns>A signed integer that indicates the relative order of this instance and the 'Velocity' parameter.</returns>
            public int CompareTo(Velocity other) {
                return mValue.CompareTo(other.mValue);
            }

            #endregion
            #region Numeric Transform Functions
            /// <summary>
			/// Gets the absolute value of the specified instance.
			/// </summary>
			/// <param name="value">The quantity to take the absolute value of.</param>
			/// <returns>An instance with the absolute value of the specified parameter.</returns>
			public static Velocity Abs(Velocity value) {
				return new Velocity(Math.Abs(value.mValue));
			}
			/// <summary>
			/// Rounds the specified quantity by the interval specified.
			/// </summary>
			/// <param name="value">The quantity being rounded.</param>
			/// <param name="interval">The interval to round to.</param>
			/// <returns>The quantity rounded to the nearest increment of the interval, toward the closest.</returns>
			public static Velocity Round(Velocity value, Velocity interval) {
				return new Velocity(MathExt.Round(value.mValue, interval.mValue));
			}
			/// <summary>
			/// Rounds the specified quantity by the interval specified.
			/// </summary>
			/// <param name="value">The quantity being rounded.</param>
			/// <param name="interval">The interval to round to.</param>
			/// <param name="mode">Effects rounding at midpoints.</param>
			/// <returns>The quantity rounded to the nearest increment of the interval, toward the closest.</returns>
			public static Velocity Round(Velocity value, Velocity interval, MidpointRounding mode) {
				return new Velocity(MathExt.Round(value.mValue, interval.mValue, mode));
			}
			/// <summary>
			/// Rounds the specified quantity down to the nearest specified quantity interval.
			/// </summary>
			/// <param name="value">The quantity to round.</param>
			/// <param name="interval">The quantity interval towards zero.</param>
			/// <returns>The truncated quantity.</returns>
			public static Velocity Floor(Velocity value, Velocity interval) {
				return new Velocity(MathExt.Floor(value.mValue, interval.mValue));
			}
			/// <summary>
			/// Rounds the specified quantity up to the nearest specified quantity interval.
			/// </summary>
			/// <param name="value">The quantity to round.</param>
			/// <param name="interval">The quantity interval toward positive infinity.</param>
			/// <returns>The quantity rounded up.</returns>
			public static Velocity Ceiling(Velocity value, Velocity interval) {
				return new Velocity(MathExt.Ceiling(value.mValue, interval.mValue));
			}
            #endregion
            #region ByOperator Overrides
            #region Relational Operators (Equality and Inequality)
            /// <summary>
            /// Compares two Velocity to determine equality (to within floating point limitations).
            /// </summary>
            /// <param name="l">The lefthand Velocity.</param>
            /// <param name="r">The righthand Velocity.</param>
            /// <returns>True if their values are equal, false otherwise.</returns>
            public static bool operator ==(Velocity l, Velocity r) {
                return l.mValue == r.mValue;
            }
            /// <summary>
            /// Compares two Velocity to determine inequality.
            /// </summary>
            /// <param name="l">The left Velocity.</param>
            /// <param name="r">The right Velocity.</param>
            /// <returns>If the values are not equal to within floating point limitations.</returns>
            public static bool operator !=(Velocity l, Velocity r) {
                return l.mValue != r.mValue;
            }
            #endregion
            #region ByRelational Operators
            /// <summary>
            /// Determines whether the left Velocity is less than the right Velocity.
            /// </summary>
            /// <param name="l">The lefthand Velocity.</param>
            /// <param name="r">The righthand Velocity.</param>
            /// <returns>True if the value of l is less than the value of r, false otherwise.</returns>
            public static bool operator <(Velocity l, Velocity r) {
                return l.mValue < r.mValue;
            }
            /// <summary>
            /// Determines whether the left Velocity is less than or equal to the right Velocity.
            /// </summary>
            /// <param name="l">The lefthand Velocity.</param>
            /// <param name="r">The righthand Velocity.</param>
            /// <returns>True if the value of l is less than or equal to the value of r, false otherwise.</returns>
            public static bool operator <=(Velocity l, Velocity r) {
                return l.mValue <= r.mValue;
            }
            /// <summary>
            /// Determines whether the left Velocity is greater than or equal to the right Velocity.
            /// </summary>
            /// <param name="l">The lefthand Velocity.</param>
            /// <param name="r">The righthand Velocity.</param>
            /// <returns>True if the value of l is greater than or equal to the value of r, false otherwise.</returns>
            public static bool operator >=(Velocity l, Velocity r) {
                return l.mValue >= r.mValue;
            }
            /// <summary>
            /// Determines whether the left Velocity is greater than to the right Velocity.
            /// </summary>
            /// <param name="l">The lefthand Velocity.</param>
            /// <param name="r">The righthand Velocity.</param>
            /// <returns>True if the value of l is greater than the value of r, false otherwise.</returns>
            public static bool operator >(Velocity l, Velocity r) {
                return l.mValue > r.mValue;
            }
            #endregion

            #region Addition and Subtraction Operators
            /// <summary>
            /// Returns an instance of type Velocity which represents the addition operation of two Velocity.
            /// </summary>
            /// <param name="l">The left Velocity operand.</param>
            /// <param name="r">The right Velocity operand.</param>
            /// <returns>An instance of type Velocity with a base value of (l + r).</returns>
            public static Velocity operator +(Velocity l, Velocity r) {
                return new Velocity(l.mValue + r.mValue);
            }
            /// <summary>
            /// Returns an instance of type Velocity which represents the negative of an instance.
            /// </summary>
            /// <param name="l">The Velocity to take the negative of.</param>
            /// <returns>An instance of type Velocity with a base value the negative of this.</returns>
            public static Velocity operator -(Velocity l) {
                return new Velocity(-l.mValue);
            }
            /// <summary>
            /// Returns an instance of type Velocity which represents the subtraction operation between two Velocity.
            /// </summary>
            /// <param name="l">The left Velocity operand.</param>
            /// <param name="r">The right Velocity operand.</param>
            /// <returns>An instance of type Velocity with a base value of (d[Velocity.SubUnit.siUnit] - d[Velocity.SubUnit.siUnit]).</returns>
            public static Velocity operator -(Velocity l, Velocity r) {
                return new Velocity(l.mValue - r.mValue);
            }
            #endregion

            #region Scalar Multiplication and Division Operators 
            /// <summary>
            /// Returns an instance of type Velocity which represents the multiplication operation between an instance of Velocity and a scalar.
            /// </summary>
            /// <param name="l">The left Velocity operand.</param>
            /// <param name="r">The right double operand.</param>
            /// <returns>An instance of type Velocity with a base value of (d[Velocity.SubUnit.siUnit] * r).</returns>
            public static Velocity operator *(Velocity l, double r) {
                return new Velocity(l.mValue * r);
            }
            /// <summary>
            /// Returns an instance of type Velocity which represents the multiplication operation between a scalar and an instance of Velocity.
            /// </summary>
            /// <param name="l">The left double operand.</param>
            /// <param name="r">The right Velocity operand.</param>
            /// <returns>An instance of type Velocity with a base value of (l * d[Velocity.SubUnit.siUnit]).</returns>
            public static Velocity operator *(double l, Velocity r) {
                return new Velocity(l * r.mValue);
            }
            /// <summary>
            /// Returns an instance of type Velocity which represents the division operation between an instance of Velocity and a scalar.
            /// </summary>
            /// <param name="l">The left Velocity operand.</param>
            /// <param name="r">The right double operand.</param>
            /// <returns>An instance of type Velocity with a base value of (d[Velocity.SubUnit.siUnit] / r).</returns>
            public static Velocity operator /(Velocity l, double r) {
                return new Velocity(l.mValue / r);
            }
            #endregion
            #region Quotient and Remainder Operations
            /// <summary>
            /// Returns a double representing the division operation between two instances of Velocity.
            /// </summary>
            /// <param name="l">The left Velocity operand.</param>
            /// <param name="r">The right Velocity operand.</param>
            /// <returns>A double with a value of (d[Velocity.SubUnit.siUnit] / d[Velocity.SubUnit.siUnit]).</returns>
            public static double operator /(Velocity l, Velocity r) {
                return l.mValue / r.mValue;
            }
            /// <summary>
            /// Returns an instance of type Velocity which represents the remainder operation between two Velocity.
            /// </summary>
            /// <param name="l">The left Velocity operand.</param>
            /// <param name="r">The right Velocity operand.</param>
            /// <returns>An instance of type Velocity with a base value of (d[Velocity.SubUnit.siUnit] % d[Velocity.SubUnit.siUnit]).</returns>
            public static Velocity operator %(Velocity l, Velocity r) {
                return new Velocity(l.mValue % r.mValue);
            }
            #endregion

            #endregion
            #region Conversion Operators
            /// <summary>
            /// Converts the specified quantity to the Scalar type with the current dimensions.
            /// </summary>
            /// <param name="l">The quantity being converted.</param>
            /// <returns>The value of the specified quantity expressed in the base scalar type.</returns>
            public static explicit operator Scalar(Velocity l) {
                return new Scalar(l.mValue, Dimensions);
            }
            /// <summary>
            /// Converts the specified scalar argument to the current type, assuming the specified scalar argument has the proper units.
            /// </summary>
            /// <param name="s">The scalar being converted.</param>
            /// <returns>The quantity representing value of the base scalar in the specified units.</returns>
            /// <exception cref="System.ArgumentException">The units of the scalar do not match that of this type.</exception>
            public static explicit operator Velocity(Scalar s) {
                if(Dimensions != s.Dimensions)
                    throw new ArgumentException(Properties.Resources.DimensionalMismatch);
                return new Velocity(s.Value);
            }
            #endregion
        }
    
}
