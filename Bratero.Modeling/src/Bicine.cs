using System;
using System.CodeDom.Compiler;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Represents the number of moles of Bicine per kilogram of solution.
    /// This would be the value we would get from the epm file.
    /// </summary>
    /// <remarks>
    /// Does not do aggressive checking for over/underflow, over/underrun, &amp;ct.
    /// Assumption is that this data type is used to report calculation results
    /// and not to calculate intermediate results. This means an argument exception 
    /// based on a bad value is preferred over an inline correction.
    /// Design to fail fast instead of failing safe.
    /// </remarks>
    [DataContract, GeneratedCode("Bratero.Modeling.Species", "1.0"), DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct Bicine :
        ISpecies,
        IFormattable,
        IComparable,
        IComparable<Bicine>,
        IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// Names must match SpeciesSubunit members, because ToTypeSubunit resolves by name. The
        /// order must follow the factor list in Conversions.
        /// </summary>
        public enum Subunit
        {
            MassFraction,
            Ppm,
            Ppb
        }

        /// <summary>
        /// Three members and three factors, matched by position; the base value is the subunit
        /// value times its factor. 250 ppb gives a mass fraction of 2.5E-7, and 0.25 ppm gives the
        /// same. MassFraction carries 1, so mValue reads back unchanged in that subunit.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions =
            new ProportionalConversion<Subunit>(
                Abbreviations.ResourceManager, Descriptions.ResourceManager,
                1,
                1E-6,
                1E-9
            );

        /// <summary>
        /// Bicine molecular weight (163.17 kg/kmol).
        /// </summary>
        /// <see cref="http://en.wikipedia.org/wiki/Bicine"/>
        /// <remarks>
        /// Equivalient weight is 55.0813 in SaltSignal count up to 250F
        /// (the ammonia species) but in SaltSignal count up to 850 (the
        /// bicinate species) the equivalient weight is 163.17.  The new
        /// MATLAB model will use 163.17.  This invalidates our Bicine
        /// computations previously.
        /// </remarks>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            // Constructs a new MolarMass per read, equal to mWeight and FORMULA_WEIGHT.
            get
            {
                return new MolarMass(163.17, MolarMass.Subunit.gram_per_mole);
            }
        }

        /// <summary>
        /// Bicine formula weight (163.17 kg/kmol).
        /// </summary>
        /// <seealso cref="EQUIVALENT_WEIGHT"/>
        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(163.17, MolarMass.Subunit.gram_per_mole);
            }
        }

        /// <summary>
        /// Returned by ShortName and also used in the CompareTo error message. As a const it is
        /// compiled into referencing assemblies.
        /// </summary>
        public const string SHORT_NAME = "Bicine";
        
        /// <summary>
        /// Bicine molecular weight (163.17 kg/kmol).
        /// </summary>
        /// <see cref="http://en.wikipedia.org/wiki/Bicine"/>
        /// <remarks>
        /// Equivalient weight is 55.0813 in SaltSignal count up to 250F
        /// (the ammonia species) but in SaltSignal count up to 850 (the
        /// bicinate species) the equivalient weight is 163.17.  The new
        /// MATLAB model will use 163.17.  This invalidates our Bicine
        /// computations previously.
        /// </remarks>
        private static readonly MolarMass mWeight = new MolarMass(163.17, MolarMass.Subunit.gram_per_mole);

        /// <summary>
        /// Only this field is serialized, so weights and names are not part of the contract. It is
        /// keyed by the field name, because DataMember sets none.
        /// </summary>
        [DataMember]
        internal double mValue;
        
        /// <summary>
        /// The molar conversions divide or multiply by this weight, so editing mWeight changes
        /// every molar figure.
        /// </summary>
        public MolarMass Weight
        {
            get
            {
                return mWeight;
            }
        }

        public MolarMass EquivalentWeight
        {
            get
            {
                return EQUIVALENT_WEIGHT;
            }
        }

        /// <summary>
        /// Always zero, so the species is counted as uncharged.
        /// </summary>
        public int Charge
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets the name of the species; two words with initial capitalization.
        /// </summary>
        /// <returns>
        /// <include file='Inheritdoc.xml' path='inheritdoc/method[name="Name"]/returns/node()' />
        /// </returns>
        public string Name
        {
            get
            {
                return Names.Bicine;
            }
        }

        /// <summary>
        /// Gets the abreviation of the species; five letter abbreviation.
        /// </summary>
        /// <returns>
        /// <include file='Inheritdoc.xml' path='inheritdoc/method[name="ShortName"]/returns/node()' />
        /// </returns>
        public string ShortName
        {
            get
            {
                return SHORT_NAME;
            }
        }

        /// <summary>
        /// Gets the type of this species, cation, anion or other.
        /// </summary>
        /// <returns>
        /// <include file='Inheritdoc.xml' path='inheritdoc/method[name="Type"]/returns/node()' />
        /// </returns>
        public SpeciesType Type
        {
            get
            {
                return SpeciesType.Other;
            }
        }

        /// <summary>
        /// MassFraction is a Subunit member but is not listed here. The indexer and constructor do
        /// not check this list.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Ppm
                    | SpeciesSubunit.Ppb
                ;
            }
        }

        /// <summary>
        /// Converts from the caller's subunit into the stored mass fraction; 3 ppm becomes 3E-6.
        /// Names not present in Subunit throw ArgumentException.
        /// </summary>
        public Bicine(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        /// <summary>
        /// Stores the raw mass fraction with no conversion and no checks. Internal callers must
        /// already be in base units.
        /// </summary>
        internal Bicine(double value)
		{
            mValue = value;
        }

        /// <summary>
        /// Converts out of the mass fraction afresh on every access.
        /// </summary>
        public double this[SpeciesSubunit subunit]
        {
            get
            {
                return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
            }
        }

        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Multiplies through operator * and boxes the result as ISpecies.
        /// </summary>
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        
        /// <summary>
        /// Mass fraction × solution density gives species mass per volume; dividing by the weight
        /// gives moles per volume. Example: 1E-6 × 1000 kg/m³ = 1E-3 kg/m³; divided by 163.17
        /// kg/kmol this is about 6.13E-6 kmol/m³.
        /// </summary>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Inverse of ToMolarConcentration over the same mWeight. At one fixed density a round trip
        /// returns the input up to rounding.
        /// </summary>
        public static Bicine FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Bicine(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Osmotic coefficient is one. Concentration is assumed to be equal.
        /// </summary>
        /// <remarks>
        /// Should never be used for any application critical calculations!
        /// Density is only an approximation; Osmotic coefficient is assumed to be one.
        /// </remarks>
        public Density ToDensity(Density substanceDensity)
        {
            // Mass fraction times substance density: 1E-6 × 1000 kg/m³ gives 1E-3 kg/m³ of the
            // species.
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Osmotic coefficient is one. Concentration is assumed to be equal.
        /// </summary>
        /// <remarks>
        /// Should never be used for any application critical calculations!
        /// Density is only an approximation; Osmotic coefficient is assumed to be one.
        /// </remarks>
        public static Bicine FromDensity(Density speciesDensity, Density substanceDensity)
        {
            // Stores the quotient of the two densities directly as the mass fraction.
            return new Bicine(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        /// <summary>
        /// Resolves by member name, not numeric value. Only names present in Subunit convert; any
        /// other SpeciesSubunit makes Enum.Parse throw ArgumentException on every call that uses
        /// it.
        /// </summary>
        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int) Enum.Parse(typeof (Subunit), subunit.ToString());
        }

        /// <summary>
        /// Null or a non-Bicine argument throws ArgumentException. Ordering follows
        /// double.CompareTo, which places NaN lowest.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is Bicine)
            {
                return this.mValue.CompareTo(((Bicine) obj).mValue);
            }
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        public int CompareTo(Bicine other)
        {
            return this.mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Derived only from the raw double that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        /// <summary>
        /// Determines whether two <see cref="Bicine"/> instances have the same value.
        /// </summary>
        /// <returns>
        /// <c>true</c> if <paramref name="obj" /> is of type <see cref="Bicine"/>
        /// and is equal in value; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Delegates to operator ==, so the comparison is exact. Other species types never
            // compare equal, whatever their number.
            return (obj is Bicine) && (this == (Bicine) obj);
        }

        /// <summary>
        /// Matches default(Bicine), whose field is also 0.0.
        /// </summary>
        public static readonly Bicine Zero = new Bicine(0.0);

        /// <summary>
        /// Determines whether two <see cref="Bicine"/> instances are
        /// mathematically equal. Recommended method is if the operands are
        /// the result of rounding a non-Bicine object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if they are exactly equal in value; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(Bicine l, Bicine r)
        {
            // Any nonzero difference means unequal; there is no tolerance. NaN on either side
            // makes both == and != false.
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        /// <summary>
        /// Determines whether two <see cref="Bicine"/> instances are
        /// mathematically unequal. Recommended method is if the operands are
        /// the result of rounding a non-Bicine object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if they differ by any amount; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(Bicine l, Bicine r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        /// <summary>
        /// Determines whether the left <see cref="Bicine"/> instance is
        /// mathematically less than the right. Recommended method is if the operands are
        /// the result of rounding a non-Bicine object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the left is less than the right; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator <(Bicine l, Bicine r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Determines whether the left <see cref="Bicine"/> instance is
        /// mathematically less than or equal to the right. Recommended method is if the operands are
        /// the result of rounding a non-Bicine object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the left is less than or equal to the right; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator <=(Bicine l, Bicine r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Determines whether the left <see cref="Bicine"/> instance is
        /// mathematically greater than or equal to the right. Recommended method is if the operands are
        /// the result of rounding a non-Bicine object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the left is greater than or equal to the right; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator >=(Bicine l, Bicine r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Determines whether the left <see cref="Bicine"/> instance is
        /// mathematically greater than the right. Recommended method is if the operands are
        /// the result of rounding a non-Bicine object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the left is greater than the right; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator >(
            Bicine l, Bicine r)
        {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Adds the specified <see cref="Bicine" /> instances. 
        /// </summary>
        /// <returns>The sum of the two values.</returns>
        public static Bicine operator +(Bicine l, Bicine r)
        {
            // Nothing is range-checked, as the remarks state. Results may go negative and are
            // stored as computed.
            return new Bicine(l.mValue + r.mValue);
        }

        /// <summary>
        /// Negates the operand.
        /// </summary>
        /// <returns>The negation of the operand.</returns>
        public static Bicine operator -(Bicine l)
        {
            return new Bicine(-l.mValue);
        }

        /// <summary>
        /// Subtracts the secod operand from the first.
        /// </summary>
        /// <returns>The difference of the two values.</returns>
        public static Bicine operator -(Bicine l, Bicine r)
        {
            return new Bicine(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiplies the two operands.
        /// </summary>
        /// <returns>The product of the two values.</returns>
        public static Bicine operator *(Bicine l, double r)
        {
            return new Bicine(l.mValue * r);
        }

        /// <summary>
        /// Multiplies the two operands.
        /// </summary>
        /// <returns>The product of the two values.</returns>
        public static Bicine operator *(double l, Bicine r)
        {
            return new Bicine(l*r.mValue);
        }

        /// <summary>
        /// Multiplies the two operands.
        /// </summary>
        /// <returns>The product of the two values.</returns>
        public static MassRate operator *(Bicine l, MassRate r)
        {
            // Mass fraction times total mass flow gives Bicine mass flow: 1E-6 × 500 kg/h = 5E-4
            // kg/h.
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplies the two operands.
        /// </summary>
        /// <returns>The product of the two values.</returns>
        public static MassRate operator *(MassRate l, Bicine r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Divides the dividend by the divisor.
        /// </summary>
        /// <returns>The quotient of the operation.</returns>
        public static Bicine operator /(Bicine l, double r)
        {
            return new Bicine(l.mValue/r);
        }

        /// <summary>
        /// Returns the ratio of the first operand to the second.
        /// </summary>
        /// <returns>The quotient of the operation.</returns>
        public static double operator /(Bicine l, Bicine r)
        {
            // Unitless ratio of the two mass fractions. A zero divisor yields infinity or NaN
            // under double rules and does not throw.
            return l.mValue/r.mValue;
        }

        /// <summary>
        /// Divides the dividend by the divisor and returns the remainder.
        /// </summary>
        /// <returns>The remainder.</returns>
        public static Bicine operator %(
            Bicine l, Bicine r)
        {
            // The double remainder takes the sign of l: 5E-6 % 2E-6 is about 1E-6.
            return new Bicine(l.mValue%r.mValue);
        }

        /// <summary>
        /// Returns the minimum of the two.
        /// </summary>
        public static Bicine Min(Bicine l, Bicine r)
        {
            // Returns l on a tie. If either value is NaN the test is false and r is returned.
            return (l.mValue <= r.mValue) ? l : r;
        }

        /// <summary>
        /// Returns the maximum of the two.
        /// </summary>
        public static Bicine Max(Bicine l, Bicine r)
        {
            // Returns l on a tie. If either value is NaN the test is false and r is returned.
            return (l.mValue >= r.mValue) ? l: r;
        }
    }
}
