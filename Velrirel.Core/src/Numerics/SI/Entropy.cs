namespace Velrirel.Numerics.SI {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Velrirel.Core;
    
        /// <summary>
        /// A type representing entropy.
        /// </summary>
        [DebuggerDisplay("{mValue} J/K")]
        [GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
        [DataContract]
		[SuppressMessage("Gendarme.Rules.BadPractice", "PreferEmptyInstanceOverNullRule", Justification = "Precise equality required.")]
[SuppressMessage("Gendarme.Rules.BadPractice", "NonConstantFieldsShouldNotBeVisibleRule", Justification = "May be subject to change.")]
        public struct Entropy : IComparable, IComparable<Entropy>, IScalar<Entropy.Subunit>, IFormattable {

            /// <summary>
            /// An enumeration defining the possible subunits of Entropy.
            /// </summary>
            public enum Subunit {
                /// <summary>
                /// Defines the subunit joule_per_kelvin.
                /// </summary>
                joule_per_kelvin,
                /// <summary>
                /// Defines the subunit Btu_IT_per_Fahrenheit.
                /// </summary>
                Btu_IT_per_Fahrenheit,
                /// <summary>
                /// Defines the subunit Btu_th_per_Fahrenheit.
                /// </summary>
                Btu_th_per_Fahrenheit,
                /// <summary>
                /// Defines the subunit Btu_IT_per_Rankine.
                /// </summary>
                Btu_IT_per_Rankine,
                /// <summary>
                /// Defines the subunit Btu_th_per_Rankine.
                /// </summary>
                Btu_th_per_Rankine,
            }
            private const Entropy.Subunit INVALID_SUBUNIT = (Entropy.Subunit)(-1);

            /// <summary>
            /// The dimensions of the type Entropy.
            /// </summary>
            public static readonly Dimensions Dimensions = new Dimensions(2, 1, -2, -1, 0, 0, 0);

            /// <summary>
            /// Defines the conversions for the Entropy type.
            /// </summary>
            public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[] {
            1.0, 
            1899.101, 
            1897.83, 
            1899.101, 
            1897.83});
            [DataMember]
            internal readonly double mValue;
            internal Entropy(double value) {
                mValue = value;
            }

            #region Custom Code

            /// <summary>
            /// Multiplication operator lEntropy and rTemperatureInterval which return an instance of Energy.
            /// </summary>
            /// <param name="l">The lefthand Entropy.</param>
            /// <param name="r">The TemperatureInterval.</param>
            /// <returns>An instance of type Energy.</returns>
            public static Energy operator *(Entropy l, TemperatureInterval r) {
                return new Energy(l.mValue * r.mValue);
            }
            /// <summary>
            /// Multiplication operator lEntropy and rTemperatureLapseRate which return an instance of Force.
            /// </summary>
            /// <param name="l">The lefthand Entropy.</param>
            /// <param name="r">The TemperatureLapseRate.</param>
            /// <returns>An instance of type Force.</returns>
            public static Force operator *(Entropy l, TemperatureLapseRate r) {
                return new Force(l.mValue * r.mValue);
            }
            /// <summary>
            /// Division operator lEntropy and rMass which return an instance of SpecificEntropy.
            /// </summary>
            /// <param name="l">The lefthand Entropy.</param>
            /// <param name="r">The Mass.</param>
            /// <returns>An instance of type SpecificEntropy.</returns>
            public static SpecificEntropy operator /(Entropy l, Mass r) {
                return new SpecificEntropy(l.mValue / r.mValue);
            }
            /// <summary>
            /// Division operator lEntropy and rSpecificEntropy which return an instance of Mass.
            /// </summary>
            /// <param name="l">The lefthand Entropy.</param>
            /// <param name="r">The SpecificEntropy.</param>
            /// <returns>An instance of type Mass.</returns>
            public static Mass operator /(Entropy l, SpecificEntropy r) {
                return new Mass(l.mValue / r.mValue);
            }
            /// <summary>
            /// Division operator lEntropy and rMolarHeatCapacity which return an instance of ChemicalAmount.
            /// </summary>
            /// <param name="l">The lefthand Entropy.</param>
            /// <param name="r">The MolarHeatCapacity.</param>
            /// <returns>An instance of type ChemicalAmount.</returns>
            public static ChemicalAmount operator /(Entropy l, MolarHeatCapacity r) {
                return new ChemicalAmount(l.mValue / r.mValue);
            }
            /// <summary>
            /// Division operator lEntropy and rChemicalAmount which return an instance of MolarHeatCapacity.
            /// </summary>
            /// <param name="l">The lefthand Entropy.</param>
            /// <param name="r">The ChemicalAmount.</param>
            /// <returns>An instance of type MolarHeatCapacity.</returns>
            public static MolarHeatCapacity operator /(Entropy l, ChemicalAmount r) {
                return new MolarHeatCapacity(l.mValue / r.mValue);
            }

            #endregion

			#region Quantity Specific Static Members

			/// <summary>
			/// The zero valued instance of Entropy.
			/// </summary>
			[SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes", Justification = "Appropriate design.")]
			public static readonly Entropy Zero = new Entropy(0.0);

			#endregion
            #region Value with Subunit Constructor
            /// <summary>
            /// Instantiates an instance of the Entropy type with a value and a subunit.
            /// </summary>
            /// <param name="value">The quantity being used.</param>
            /// <param name="subunit">The specified subunit for the quantity being used..</param>
            public Entropy(double value, Subunit subunit) : this(Conversions.ToBase(value, (int)subunit)) { }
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
            public string Name { get { return Names.Entropy; } }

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
            public static Entropy Parse(string s) {
                return Parse(s, null, null, INVALID_SUBUNIT);
            }
            /// <summary>
            /// Converts the string representation of a number to the quantity's equivalent using the default subunit.
            /// </summary>
            /// <param name="s">The string representing a quantity.</param>
            /// <param name="provider">The provider for the particular culture.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static Entropy Parse(string s, IFormatProvider provider) {
                return Parse(s, null, provider, INVALID_SUBUNIT);
            }
            /// <summary>
            /// Converts the specified string representation of a number to its equivalent, using the provider.
            /// </summary>
            /// <param name="s">The string representation of the quantity.</param>
            /// <param name="format">The format specifying the style of the string, specifying the provider.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static Entropy Parse(string s, string format, IFormatProvider provider) {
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
            public static Entropy Parse(string s, string format, IFormatProvider provider, Subunit subunit) {
                return new Entropy(Conversions.Parse(s, format, provider, subunit));
            }
            #endregion
            #region ByTryParse Functions
            /// <summary>
            /// Converts the string representation of a number to the quantity's equivalent using the default subunit.
            /// </summary>
            /// <param name="s">The string representing a quantity.</param>
            /// <param name="result">The Entropy result that is returned as an out parameter.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static bool TryParse(string s, out Entropy result) {
                return TryParse(s, null, null, INVALID_SUBUNIT, out result);
            }
            /// <summary>
            /// Converts the string representation of a number to the quantity's equivalent using the default subunit.
            /// </summary>
            /// <param name="s">The string representing a quantity.</param>
            /// <param name="provider">The provider for the particular culture.</param>
            /// <param name="result">The Entropy result that is returned as an out parameter.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static bool TryParse(string s, IFormatProvider provider, out Entropy result) {
                return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
            }
            /// <summary>
            /// Converts the specified string representation of a number to its equivalent, using the provider.
            /// </summary>
            /// <param name="s">The string representation of the quantity.</param>
            /// <param name="format">The format specifying the style of the string, specifying the provider.</param>
            /// <param name="provider">The provider for cultural information.</param>
            /// <param name="result">The Entropy result that is returned as an out parameter.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static bool TryParse(string s, string format, IFormatProvider provider, out Entropy result) {
                return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
            }
            /// <summary>
            /// Converts the specified string representation of a number to its equivalent, using the provider.
            /// </summary>
            /// <param name="s">The string representation of the quantity.</param>
            /// <param name="format">The format specifying the style of the string, specifying the provider.</param>
            /// <param name="provider">The provider for cultural information.</param>
            /// <param name="subunit">The subunit specified.</param>
            /// <param name="result">The Entropy result that is returned as an out parameter.</param>
            /// <returns>An equivalent quantity based on the string.</returns>
            public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out Entropy result) {
                double rTemp;
                if(Conversions.TryParse(s, format, provider, subunit, out rTemp)) {
                    result = new Entropy(rTemp);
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
			public override bool Equals(object obj) { return obj is Entropy && this == (Entropy)obj; }

            #endregion
            #region IComparable Members

            /// <summary>
            /// Compares this instance to a specified object and returns an indication of their relative values.
            /// </summary>
            /// <param name="obj">An object to compare, or null.</param>
            /// <returns>A signed number indicating the relative values of this instance and value.</returns>
            public int CompareTo(object obj) {
                if(obj is Entropy) {
                    return mValue.CompareTo(((Entropy)obj).mValue);
                }
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, 
					Properties.Resources.MustBeOfType, "Entropy"));
            }
            #endregion

            #region IComparable<Entropy> Members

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
            /// Compares this instance to a specified 'Entropy' object and returns an indication of their relative values.
            /// </summary>
            /// <param name="other">An 'Entropy' object to compare to this instance.</param>
            /// <returns>A signed integer that indicates the relative order of this instance and the 'Entropy' parameter.</returns>
            public int CompareTo(Entropy other) {
                return mValue.CompareTo(other.mValue);
            }

            #endregion
            #region Numeric Transform Functions
            /// <summary>
			/// Gets the absolute value of the specified instance.
			/// </summary>
			/// <param name="value">The quantity to take the absolute value of.</param>
			/// <returns>An instance with the absolute value of the specified parameter.</returns>
			public static Entropy Abs(Entropy value) {
				return new Entropy(Math.Abs(value.mValue));
			}
			/// <summary>
			/// Rounds the specified quantity by the interval specified.
			/// </summary>
			/// <param name="value">The quantity being rounded.</param>
			/// <param name="interval">The interval to round to.</param>
			/// <returns>The quantity rounded to the nearest increment of the interval, toward the closest.</returns>
			public static Entropy Round(Entropy value, Entropy interval) {
				return new Entropy(MathExt.Round(value.mValue, interval.mValue));
			}
			/// <summary>
			/// Rounds the specified quantity by the interval specified.
			/// </summary>
			/// <param name="value">The quantity being rounded.</param>
			/// <param name="interval">The interval to round to.</param>
			/// <param name="mode">Effects rounding at midpoints.</param>
			/// <returns>The quantity rounded to the nearest increment of the interval, toward the closest.</returns>
			public static Entropy Round(Entropy value, Entropy interval, MidpointRounding mode) {
				return new Entropy(MathExt.Round(value.mValue, interval.mValue, mode));
			}
			/// <summary>
			/// Rounds the specified quantity down to the nearest specified quantity interval.
			/// </summary>
			/// <param name="value">The quantity to round.</param>
			/// <param name="interval">The quantity interval towards zero.</param>
			/// <returns>The truncated quantity.</returns>
			public static Entropy Floor(Entropy value, Entropy interval) {
				return new Entropy(MathExt.Floor(value.mValue, interval.mValue));
			}
			/// <summary>
			/// Rounds the specified quantity up to the nearest specified quantity interval.
			/// </summary>
			/// <param name="value">The quantity to round.</param>
			/// <param name="interval">The quantity interval toward positive infinity.</param>
			/// <returns>The quantity rounded up.</returns>
			public static Entropy Ceiling(Entropy value, Entropy interval) {
				return new Entropy(MathExt.Ceiling(value.mValue, interval.mValue));
			}
            #endregion
            #region ByOperator Overrides
            #region Relational Operators (Equality and Inequality)
            /// <summary>
            /// Compares two Entropy to determine equality (to within floating point limitations).
            /// </summary>
            /// <param name="l">The lefthand Entropy.</param>
            /// <param name="r">The righthand Entropy.</param>
            /// <returns>True if their values are equal, false otherwise.</returns>
            public static bool operator ==(Entropy l, Entropy r) {
                return l.mValue == r.mValue;
            }
            /// <summary>
            /// Compares two Entropy to determine inequality.
            /// </summary>
            /// <param name="l">The left Entropy.</param>
            /// <param name="r">The right Entropy.</param>
            /// <returns>If the values are not equal to within floating point limitations.</returns>
            public static bool operator !=(Entropy l, Entropy r) {
                return l.mValue != r.mValue;
            }
            #endregion
            #region ByRelational Operators
            /// <summary>
            /// Determines whether the left Entropy is less than the right Entropy.
            /// </summary>
            /// <param name="l">The lefthand Entropy.</param>
            /// <param name="r">The righthand Entropy.</param>
            /// <returns>True if the value of l is less than the value of r, false otherwise.</returns>
            public static bool operator <(Entropy l, Entropy r) {
                return l.mValue < r.mValue;
            }
            /// <summary>
            /// Determines whether the left Entropy is less than or equal to the right Entropy.
            /// </summary>
            /// <param name="l">The lefthand Entropy.</param>
            /// <param name="r">The righthand Entropy.</param>
            /// <returns>True if the value of l is less than or equal to the value of r, false otherwise.</returns>
            public static bool operator <=(Entropy l, Entropy r) {
                return l.mValue <= r.mValue;
            }
            /// <summary>
            /// Determines whether the left Entropy is greater than or equal to the right Entropy.
            /// </summary>
            /// <param name="l">The lefthand Entropy.</param>
            /// <param name="r">The righthand Entropy.</param>
            /// <returns>True if the value of l is greater than or equal to the value of r, false otherwise.</returns>
            public static bool operator >=(Entropy l, Entropy r) {
                return l.mValue >= r.mValue;
            }
            /// <summary>
            /// Determines whether the left Entropy is greater than to the right Entropy.
            /// </summary>
            /// <param name="l">The lefthand Entropy.</param>
            /// <param name="r">The righthand Entropy.</param>
            /// <returns>True if the value of l is greater than the value of r, false otherwise.</returns>
            public static bool operator >(Entropy l, Entropy r) {
                return l.mValue > r.mValue;
            }
            #endregion

            #region Addition and Subtraction Operators
            /// <summary>
            /// Returns an instance of type Entropy which represents the addition operation of two Entropy.
            /// </summary>
            /// <param name="l">The left Entropy operand.</param>
            /// <param name="r">The right Entropy operand.</param>
            /// <returns>An instance of type Entropy with a base value of (l + r).</returns>
            public static Entropy operator +(Entropy l, Entropy r) {
                return new Entropy(l.mValue + r.mValue);
            }
            /// <summary>
            /// Returns an instance of type Entropy which represents the negative of an instance.
            /// </summary>
            /// <param name="l">The Entropy to take the negative of.</param>
            /// <returns>An instance of type Entropy with a base value the negative of this.</returns>
            public static Entropy operator -(Entropy l) {
                return new Entropy(-l.mValue);
            }
            /// <summary>
            /// Returns an instance of type Entropy which represents the subtraction operation between two Entropy.
            /// </summary>
            /// <param name="l">The left Entropy operand.</param>
            /// <param name="r">The right Entropy operand.</param>
            /// <returns>An instance of type Entropy with a base value of (d[Entropy.SubUnit.siUnit] - d[Entropy.SubUnit.siUnit]).</returns>
            public static Entropy operator -(Entropy l, Entropy r) {
                return new Entropy(l.mValue - r.mValue);
            }
            #endregion

            #region Scalar Multiplication and Division Operators 
            /// <summary>
            /// Returns an instance of type Entropy which represents the multiplication operation between an instance of Entropy and a scalar.
            /// </summary>
            /// <param name="l">The left Entropy operand.</param>
            /// <param name="r">The right double operand.</param>
            /// <returns>An instance of type Entropy with a base value of (d[Entropy.SubUnit.siUnit] * r).</returns>
            public static Entropy operator *(Entropy l, double r) {
                return new Entropy(l.mValue * r);
            }
            /// <summary>
            /// Returns an instance of type Entropy which represents the multiplication operation between a scalar and an instance of Entropy.
            /// </summary>
            /// <param name="l">The left double operand.</param>
            /// <param name="r">The right Entropy operand.</param>
            /// <returns>An instance of type Entropy with a base value of (l * d[Entropy.SubUnit.siUnit]).</returns>
            public static Entropy operator *(double l, Entropy r) {
                return new Entropy(l * r.mValue);
            }
            /// <summary>
            /// Returns an instance of type Entropy which represents the division operation between an instance of Entropy and a scalar.
            /// </summary>
            /// <param name="l">The left Entropy operand.</param>
            /// <param name="r">The right double operand.</param>
            /// <returns>An instance of type Entropy with a base value of (d[Entropy.SubUnit.siUnit] / r).</returns>
            public static Entropy operator /(Entropy l, double r) {
                return new Entropy(l.mValue / r);
            }
            #endregion
            #region Quotient and Remainder Operations
            /// <summary>
            /// Returns a double representing the division operation between two instances of Entropy.
            /// </summary>
            /// <param name="l">The left Entropy operand.</param>
            /// <param name="r">The right Entropy operand.</param>
            /// <returns>A double with a value of (d[Entropy.SubUnit.siUnit] / d[Entropy.SubUnit.siUnit]).</returns>
            public static double operator /(Entropy l, Entropy r) {
                return l.mValue / r.mValue;
            }
            /// <summary>
            /// Returns an instance of type Entropy which represents the remainder operation between two Entropy.
            /// </summary>
            /// <param name="l">The left Entropy operand.</param>
            /// <param name="r">The right Entropy operand.</param>
            /// <returns>An instance of type Entropy with a base value of (d[Entropy.SubUnit.siUnit] % d[Entropy.SubUnit.siUnit]).</returns>
            public static Entropy operator %(Entropy l, Entropy r) {
                return new Entropy(l.mValue % r.mValue);
            }
            #endregion

            #endregion
            #region Conversion Operators
            /// <summary>
            /// Converts the specified quantity to the Scalar type with the current dimensions.
            /// </summary>
            /// <param name="l">The quantity being converted.</param>
            /// <returns>The value of the specified quantity expressed in the base scalar type.</returns>
            public static explicit operator Scalar(Entropy l) {
                return new Scalar(l.mValue, Dimensions);
            }
            /// <summary>
            /// Converts the specified scalar argument to the current type, assuming the specified scalar argument has the proper units.
            /// </summary>
            /// <param name="s">The scalar being converted.</param>
            /// <returns>The quantity representing value of the base scalar in the specified units.</returns>
            /// <exception cref="System.ArgumentException">The units of the scalar do not match that of this type.</exception>
            public static explicit operator Entropy(Scalar s) {
                if(Dimensions != s.Dimensions)
                    throw new ArgumentException(Properties.Resources.DimensionalMismatch);
                return new Entropy(s.Value);
            }
            #endregion
        }
    
}
