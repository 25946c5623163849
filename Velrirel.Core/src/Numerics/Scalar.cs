using System;
using Velrirel.Properties;

namespace Velrirel.Numerics
{
#pragma warning disable 1591
    /// <summary>Represents a one dimensional value.</summary>
    /// <remarks>Supports standard mathematical operators and comparison.</remarks>
    public struct Scalar : IScalar<Scalar.Subunit>, IFormattable
    {
        /// <summary>The dimensions of the instance.</summary>
        public readonly Dimensions Dimensions;

        /// <summary>The internal value.</summary>
        public readonly double Value;

        /// <summary>Initializes a new <see cref="Scalar"/> instance.</summary>
        /// <param name="value">The internal value of the instance.</param>
        /// <param name="dimensions">The dimensions of the instance.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="dimensions"/> is null.</exception>
        /// <see cref="Velrirel.Numerics.Dimensions"/>
        internal Scalar(double value, Dimensions dimensions)
        {
            // A default(Scalar) skips this constructor and has a null Dimensions, so only
            // instances built here are sure to carry one.
            if (null == dimensions) throw new ArgumentNullException("dimensions");
            Value = value;
            Dimensions = dimensions;
        }

        /// <inherit-doc/>
        public double this[Subunit subunit]
        {
            // There is only one subunit, so the raw value is returned for any argument.
            get { return Value; }
        }

        /// <inherit-doc/>
        public string Name
        {
            get { return Resources.Scalar; } 
        }

        /// <inherit-doc/>
        public string Abbreviation(Subunit subunit)
        {
            // The text comes from the enum member name, not from localized resources.
            return subunit.ToString();
        }

        /// <inherit-doc/>
        public string Description(Subunit subunit)
        {
            return subunit.ToString();
        }

        /// <inherit-doc/>
        public override string ToString()
        {
            return ToString(null, null);
        }

        /// <inherit-doc/>
        public string ToString(string format, IFormatProvider provider)
        {
            // Only the number is formatted. The dimensions do not appear in the text.
            return Value.ToString(format, provider);
        }

        /// <inherit-doc/>
        public int CompareTo(Scalar other)
        {
            // Values of different dimensions have no order, so this throws rather than returning a
            // result.
            if (this.Dimensions != other.Dimensions) 
                throw new ArgumentException(Resources.DimensionalMismatch);
            return Value.CompareTo(other.Value);
        }

        /// <inherit-doc />
        public override int GetHashCode()
        {
            // This mixes the value and the dimensions so that instances equal under == hash alike.
            return (19 + Value.GetHashCode()) * 7 + Dimensions.GetHashCode();
        }

        /// <inherit-doc />
        public override bool Equals(Object obj)
        {
            return obj is Scalar && this == (Scalar)obj;
        }

        /// <summary>Converts the instance to its absolute value.</summary>
        /// <param name="value">The scalar instance to convert.</param>
        /// <returns>The resulting scalar instance.</returns>
        public static Scalar Abs(Scalar value)
        {
            return new Scalar(Math.Abs(value.Value), value.Dimensions);
        }

        /// <summary>Determines whether two instances are the same.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>A flag indicating whether the values are the same.</returns>
        public static bool operator ==(Scalar l, Scalar r)
        {
            // Exact double equality is used, so NaN never equals itself and 0.0 equals -0.0.
            // Dimensions are compared by their powers, not by reference.
            return l.Value == r.Value && l.Dimensions == r.Dimensions;
        }

        /// <summary>Determines whether two instances are different.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>A flag indicating whether the values are different.</returns>
        public static bool operator !=(Scalar l, Scalar r)
        {
            return !(l == r);
        }

        /// <summary>Determines whether the value of one instance is less than another.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>A flag indicating whether the left hand side value is less than the right hand side value.</returns>
        /// <exception cref="System.ArgumentException">Dimensional mismatch.</exception>
        public static bool operator <(Scalar l, Scalar r)
        {
            // Ordering is only defined within one set of dimensions. The same rule holds for the
            // other comparison operators.
            if (l.Dimensions != r.Dimensions) throw new ArgumentException(Resources.DimensionalMismatch);
            return l.Value < r.Value;
        }

        /// <summary>Determines whether the value of one instance is less than or equal to another.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>A flag indicating whether the left hand side value is less than or equal to the right hand side value.</returns>
        /// <exception cref="System.ArgumentException">Dimensional mismatch.</exception>
        public static bool operator <=(Scalar l, Scalar r)
        {
            if (l.Dimensions != r.Dimensions) throw new ArgumentException(Resources.DimensionalMismatch);
            return l.Value <= r.Value;
        }

        /// <summary>Determines whether the value of one instance is greater than or equal to another.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>A flag indicating whether the left hand side value is greater than or equal to the right hand side value.</returns>
        /// <exception cref="System.ArgumentException">Dimensional mismatch.</exception>
        public static bool operator >=(Scalar l, Scalar r)
        {
            if (l.Dimensions != r.Dimensions) throw new ArgumentException(Resources.DimensionalMismatch);
            return l.Value >= r.Value;
        }

        /// <summary>Determines whether the value of one instance is greater than another.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>A flag indicating whether the left hand side value is greater than the right hand side value.</returns>
        /// <exception cref="System.ArgumentException">Dimensional mismatch.</exception>
        public static bool operator >(Scalar l, Scalar r)
        {
            if (l.Dimensions != r.Dimensions) throw new ArgumentException(Resources.DimensionalMismatch);
            return l.Value > r.Value;
        }

        /// <summary>Adds two instances together.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting scalar instance.</returns>
        /// <exception cref="System.ArgumentException">Dimensional mismatch.</exception>
        public static Scalar operator +(Scalar l, Scalar r)
        {
            // Only like quantities add. Because the check passed, the left dimensions are also the
            // right ones.
            if (l.Dimensions != r.Dimensions) throw new ArgumentException(Resources.DimensionalMismatch);
            return new Scalar(l.Value + r.Value, l.Dimensions);
        }

        /// <summary>Inverts the instance.</summary>
        /// <param name="l">The value to invert.</param>
        /// <returns>The resulting instance.</returns>
        public static Scalar operator -(Scalar l)
        {
            return new Scalar(-l.Value, l.Dimensions);
        }

        /// <summary>Subtracts one instance from another.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting scalar instance.</returns>
        /// <exception cref="System.ArgumentException">Dimensional mismatch.</exception>
        public static Scalar operator -(Scalar l, Scalar r)
        {
            if (l.Dimensions != r.Dimensions) throw new ArgumentException(Resources.DimensionalMismatch);
            return new Scalar(l.Value - r.Value, l.Dimensions);
        }

        /// <summary>Multiplies an instance by a scalar.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting scalar instance.</returns>
        public static Scalar operator *(Scalar l, double r)
        {
            // A plain number carries no dimensions, so the powers are unchanged.
            return new Scalar(l.Value * r, l.Dimensions);
        }

        /// <summary>Multiplies an instance by a scalar.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting scalar instance.</returns>
        public static Scalar operator *(double l, Scalar r)
        {
            return new Scalar(l * r.Value, r.Dimensions);
        }
        
        /// <summary>Multiplies an instance by another instance.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting scalar instance.</returns>
        public static Scalar operator *(Scalar l, Scalar r)
        {
            // No dimension check is made. Powers add instead, e.g. Length 1 times Length 1 gives
            // Length 2, an area.
            return new Scalar(l.Value * r.Value, l.Dimensions + r.Dimensions);
        }

        /// <summary>Divides an instance by a scalar.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting scalar instance.</returns>
        public static Scalar operator /(Scalar l, double r)
        {
            return new Scalar(l.Value / r, l.Dimensions);
        }

        /// <summary>Divides a scalar by an instance.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting scalar instance.</returns>
        public static Scalar operator /(double l, Scalar r)
        {
            // A number divided by a quantity gives its reciprocal, e.g. 1 / 2 s gives 0.5 with
            // Time -1.
            return new Scalar(l / r.Value, -r.Dimensions);
        }

        /// <summary>Divides an instance by another instance.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting scalar instance.</returns>
        public static Scalar operator /(Scalar l, Scalar r)
        {
            // Powers subtract, e.g. metres over seconds gives Length 1, Time -1.
            return new Scalar(l.Value / r.Value, l.Dimensions - r.Dimensions);
        }

        /// <summary>Calculates the modulous of an instance by another.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting  scalar instance.</returns>
        public static Scalar operator %(Scalar l, Scalar r)
        {
            if (l.Dimensions != r.Dimensions) throw new ArgumentException(Resources.DimensionalMismatch);
            // The C# remainder keeps the sign of the left side, e.g. 7 % 3 gives 1 and -7 % 3
            // gives -1, both in the shared dimensions.
            return new Scalar(l.Value % r.Value, l.Dimensions);
        }

        /// <summary>Calculates the value of an instance to a power.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting scalar instance.</returns>
        public static Scalar operator ^(Scalar l, int r)
        {
            // Here ^ means power, but it keeps the C# precedence of XOR, below + and ==. So a + b
            // ^ 2 parses as (a + b) ^ 2. Scaling the powers can throw OverflowException.
            return new Scalar(Math.Pow(l.Value, r), l.Dimensions * r);
        }

        /// <summary>Applies a root to an instance of the same type.</summary>
        /// <param name="r">The root to be applied.</param>
        /// <returns>The resulting scalared instance.</returns>
        /// <exception cref="ArgumentOutOfRangeException">A dimension power of the instance is not divisible by <paramref name="r"/>.</exception>
        public Scalar Root(int r)
        {
            // Every power must divide evenly so the truncating division of Dimensions loses
            // nothing, e.g. Length 2 with root 2 gives Length 1. A root of 0 throws
            // DivideByZeroException from the first % test. Even roots of negative values give NaN
            // from Math.Pow.
            if (Dimensions.Current % r == 0
                && Dimensions.Length % r == 0
                && Dimensions.Luminosity % r == 0
                && Dimensions.Mass % r == 0
                && Dimensions.Quantity % r == 0
                && Dimensions.Temperature % r == 0
                && Dimensions.Time % r == 0) return new Scalar(Math.Pow(Value, 1.0 / r), Dimensions / r);
            throw new ArgumentOutOfRangeException("r");
        }

        /// <summary>The subunits of a scalar.</summary>
        public enum Subunit
        {
            /// <summary>
            /// This is the only member, and the indexer ignores which subunit is asked for.
            /// </summary>
            None = 0,
        }
    }
#pragma warning restore 1591
}
