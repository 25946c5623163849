using System;

namespace Velrirel.Numerics
{
#pragma warning disable 1591
    /// <summary>Represents a combination of all the simple dimensions.</summary>
    public sealed class Dimensions
    {
        /// <summary>The length power.</summary>
        public readonly double Length;
        /// <summary>The mass power.</summary>
        public readonly double Mass;
        /// <summary>The time power.</summary>
        public readonly double Time;
        /// <summary>The temperature power.</summary>
        public readonly double Temperature;
        /// <summary>The electric current power.</summary>
        public readonly double Current;
        /// <summary>The quantity power.</summary>
        public readonly double Quantity;
        /// <summary>The luminosity power.</summary>
        public readonly double Luminosity;

        /// <summary>Initializes a new <see cref="Dimensions"/> instance.</summary>
        /// <param name="length">The length power.</param>
        /// <param name="mass">The mass power.</param>
        /// <param name="time">The time power.</param>
        /// <param name="temperature">The temperature power.</param>
        /// <param name="current">The electric current power.</param>
        /// <param name="quantity">The quantity power.</param>
        /// <param name="luminosity">The luminosity power.</param>
        public Dimensions(int length = 0, int mass = 0, int time = 0, int temperature = 0, int current = 0, int quantity = 0, int luminosity = 0)
            : this((double)length, mass, time, temperature, current, quantity, luminosity)
        {
        }

        /// <summary>Initializes a new <see cref="Dimensions"/> instance whose powers may be fractional,
        /// e.g. m^3.5·kg^-0.5 for a flow per square root of pressure.</summary>
        /// <param name="lengthInSiBaseUnits">The length power.</param>
        /// <param name="massInSiBaseUnits">The mass power.</param>
        /// <param name="timeInSiBaseUnits">The time power.</param>
        /// <param name="thermodynamicTemperatureInSiBaseUnits">The temperature power.</param>
        /// <param name="electricalCurrentInSiBaseUnits">The electric current power.</param>
        /// <param name="amountOfSubstanceInSiBaseUnits">The quantity power.</param>
        /// <param name="luminousIntensityInSiBaseUnits">The luminosity power.</param>
        public Dimensions(double lengthInSiBaseUnits, double massInSiBaseUnits, double timeInSiBaseUnits, double thermodynamicTemperatureInSiBaseUnits, double electricalCurrentInSiBaseUnits, double amountOfSubstanceInSiBaseUnits, double luminousIntensityInSiBaseUnits)
        {
            double length = lengthInSiBaseUnits, mass = massInSiBaseUnits, time = timeInSiBaseUnits, temperature = thermodynamicTemperatureInSiBaseUnits,
                   current = electricalCurrentInSiBaseUnits, quantity = amountOfSubstanceInSiBaseUnits, luminosity = luminousIntensityInSiBaseUnits;
            // No range check is made. Negative powers mean a reciprocal, e.g. Time -1 for a rate
            // per second.
            Length = length;
            Mass = mass;
            Time = time;
            Temperature = temperature;
            Current = current;
            Quantity = quantity;
            Luminosity = luminosity;
        }

        /// <summary>Initializes a new <see cref="Dimensions"/> instance from an existing instance.</summary>
        /// <param name="d">The dimensions instance to copy.</param>
        public Dimensions(Dimensions d)
            : this(d.Length, d.Mass, d.Time, d.Temperature, d.Current, d.Quantity, d.Luminosity)
        {
        }

        /// <inherit-doc/>
        public override int GetHashCode()
        {
            // Fields are folded in a fixed order from a seed of 19 with multiplier 7, so swapped
            // powers hash differently.
            return (((((((19 + Length.GetHashCode()) * 7 + Mass.GetHashCode()) * 7 + Time.GetHashCode()) * 7 + Temperature.GetHashCode()) * 7 + Current.GetHashCode()) * 7 + Quantity.GetHashCode()) * 7 + Luminosity.GetHashCode());
        }

        /// <inherit-doc/>
        public override bool Equals(Object obj)
        {
            // A null or non-Dimensions argument gives false. Otherwise this defers to the ==
            // operator, so Equals and == always agree.
            Dimensions other = obj as Dimensions;
            return (null != other) && (this == other);
        }

        /// <summary>Determines whether two instances are the same.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>A flag indicating whether the values are the same.</returns>
        public static bool operator ==(Dimensions l, Dimensions r)
        {
            // Both sides are cast to object so the null tests do not call this operator again. Two
            // nulls are equal, and exactly one null is unequal.
            bool lnull = (object)l == null, rnull = (object)r == null;
            return
                (lnull && rnull) ||
                (!lnull && !rnull && l.Length == r.Length && l.Mass == r.Mass && l.Time == r.Time && l.Temperature == r.Temperature && l.Current == r.Current && l.Quantity == r.Quantity && l.Luminosity == r.Luminosity);
        }

        /// <summary>Determines whether two instances are different.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>A flag indicating whether the values are different.</returns>
        public static bool operator !=(Dimensions l, Dimensions r)
        {
            return !(l == r);
        }

        /// <summary>Adds two instances together.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting instance.</returns>
        /// <exception cref="System.ArgumentNullException">The parameters are null.</exception>
        public static Dimensions operator +(Dimensions l, Dimensions r)
        {
            // Arguments are reference types, so both are tested before any field is read.
            if (null == l) throw new ArgumentNullException("l");
            if (null == r) throw new ArgumentNullException("r");
            // The checked context makes a power that leaves the int range throw OverflowException
            // instead of wrapping, e.g. Length int.MaxValue plus Length 1.
            return checked(new Dimensions(
                l.Length + r.Length,
                l.Mass + r.Mass,
                l.Time + r.Time,
                l.Temperature + r.Temperature,
                l.Current + r.Current,
                l.Quantity + r.Quantity,
                l.Luminosity + r.Luminosity
            ));
        }

        /// <summary>Inverts the instance.</summary>
        /// <param name="l">The instance to invert.</param>
        /// <returns>The result.</returns>
        /// <exception cref="System.ArgumentNullException">The parameter is null.</exception>
        public static Dimensions operator -(Dimensions l)
        {
            if (null == l) throw new ArgumentNullException("l");
            // Negating each power gives the dimensions of the reciprocal, e.g. Length 1, Time -1
            // becomes Length -1, Time 1.
            return new Dimensions(-l.Length, -l.Mass, -l.Time, -l.Temperature, -l.Current, -l.Quantity, -l.Luminosity);
        }

        /// <summary>Subtracts one instance from another.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting instance.</returns>
        /// <exception cref="System.ArgumentNullException">The parameters are null.</exception>
        public static Dimensions operator -(Dimensions l, Dimensions r)
        {
            if (null == l) throw new ArgumentNullException("l");
            if (null == r) throw new ArgumentNullException("r");
            // Subtracting powers gives the dimensions of a quotient, e.g. Length 1 minus Time 1
            // gives Length 1, Time -1. Overflow throws, as with addition.
            return checked(new Dimensions(
                l.Length - r.Length,
                l.Mass - r.Mass,
                l.Time - r.Time,
                l.Temperature - r.Temperature,
                l.Current - r.Current,
                l.Quantity - r.Quantity,
                l.Luminosity - r.Luminosity
            ));
        }

        /// <summary>Multiplies an instance by a scalar.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting instance.</returns>
        /// <exception cref="System.ArgumentNullException">The parameters is null.</exception>
        public static Dimensions operator *(Dimensions l, int r)
        {
            if (null == l) throw new ArgumentNullException("l");
            // Scaling every power gives the dimensions of a raised value, e.g. Length 1, Time -1
            // times 2 gives Length 2, Time -2. Overflow throws.
            return checked(new Dimensions(
                l.Length * r,
                l.Mass * r,
                l.Time * r,
                l.Temperature * r,
                l.Current * r,
                l.Quantity * r,
                l.Luminosity * r
            ));
        }

        /// <summary>Divides an instance by a scalar.</summary>
        /// <param name="l">The left hand side.</param>
        /// <param name="r">The right hand side.</param>
        /// <returns>The resulting instance.</returns>
        /// <exception cref="System.ArgumentNullException">The parameters are null.</exception>
        public static Dimensions operator /(Dimensions l, int r)
        {
            if (null == l) throw new ArgumentNullException("l");
            // The powers are doubles, so 3 / 2 gives 1.5 and a zero divisor gives an infinity.
            // Scalar.Root checks divisibility first, so a root keeps whole powers.
            return new Dimensions(
                l.Length / r,
                l.Mass / r,
                l.Time / r,
                l.Temperature / r,
                l.Current / r,
                l.Quantity / r,
                l.Luminosity / r
            );
        }
    }
#pragma warning restore 1591
}
