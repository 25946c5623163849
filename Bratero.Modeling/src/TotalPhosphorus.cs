using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Resources;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Represents the number of moles of Total Phosphorus per kilogram of solution.
    /// This would be the value we would get from the epm file.
    /// </summary>
    /// <remarks>
    /// Does not do aggressive checking for over/underflow, over/underrun, &amp;ct.
    /// Assumption is that this data type is used to report calculation results
    /// and not to calculate intermediate results. This means an argument exception 
    /// based on a bad value is preferred over an inline correction.
    /// Design to fail fast instead of failing safe.
    /// </remarks>
    [DataContract, GeneratedCode("Bratero.Modeling.Species", "1.0"), DebuggerDisplay("{this[SpeciesSubunit.PpmAsPO4]} ppm as PO4")]
    public struct TotalPhosphorus :
        ISpecies,
        IFormattable,
        IComparable,
        IComparable<TotalPhosphorus>,
        IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// Member names must match SpeciesSubunit names, because ToTypeSubunit maps by name through
        /// Enum.Parse. The declaration order must match the order of the factors in Conversions.
        /// </summary>
        public enum Subunit
        {
            MassFraction,
            Ppm,
            PpmAsPO4,
            PpmAsP,
            MilligramPerLiterAsP,
            Percent,
            MilligramPerLiterAsPO4,
            MicrogramPerLiterAsPO4
        }

        /// <summary>
        /// There is one factor per Subunit member, in declaration order: eight members, eight
        /// factors. The base value is the subunit value times its factor, so 5 ppm gives a mass
        /// fraction of 5E-6. MassFraction carries 1, so the stored mValue reads back unchanged. The
        /// per-litre members reuse the per-million factors (1E-6, 1E-9), so no solution density
        /// enters and a litre is treated as a kilogram. Plain ppm and ppm as PO4 share 1E-6 and
        /// read the same number. The as-P members scale by the ratio of Orthophosphate and
        /// Phosphorus formula weights.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions =
            new ProportionalConversion<Subunit>(
                Abbreviations.ResourceManager, Descriptions.ResourceManager,
                1,
                1E-6,
                1E-6,
                Orthophosphate.FORMULA_WEIGHT / Phosphorus.FORMULA_WEIGHT * 1E-6,
                Orthophosphate.FORMULA_WEIGHT / Phosphorus.FORMULA_WEIGHT * 1E-6,
                0.01,
                1E-6,
                1E-9
            );

        /// <summary>
        /// Total Phosphorus molecular weight (30.973762 kg/kmol).
        /// </summary>
        /// <see cref="http://en.wikipedia.org/wiki/Phosphorus"/>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            // A new MolarMass is built on every read. Its value matches mWeight and
            // FORMULA_WEIGHT.
            get
            {
                return new MolarMass(30.973762, MolarMass.Subunit.gram_per_mole);
            }
        }

        /// <summary>
        /// Total Phosphorus formula weight (30.973762 kg/kmol).
        /// </summary>
        /// <seealso cref="EQUIVALENT_WEIGHT"/>
        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(30.973762, MolarMass.Subunit.gram_per_mole);
            }
        }

        /// <summary>
        /// ShortName returns this. As a const it is embedded in referencing assemblies, which must
        /// be recompiled after a change.
        /// </summary>
        public const string SHORT_NAME = "TPhos";
        
        /// <summary>
        /// Total Phosphorus molecular weight (30.973762 kg/kmol).
        /// </summary>
        /// <see cref="http://en.wikipedia.org/wiki/Phosphorus"/>
        private static readonly MolarMass mWeight = new MolarMass(30.973762, MolarMass.Subunit.gram_per_mole);

        /// <summary>
        /// This is the only serialized member, so a data contract round trip carries just the mass
        /// fraction. Renaming the field changes the contract member name, because no Name is given.
        /// </summary>
        [DataMember]
        internal double mValue;
        
        /// <summary>
        /// Both molar conversions use this weight, so changing mWeight rescales every molar result.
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
        /// This is always zero, so the species counts as uncharged.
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
                return Names.TotalPhosphorus;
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
        /// Ppm and MassFraction exist in Subunit but are not listed here. This list does not limit
        /// what the indexer or constructor accept; only ToTypeSubunit decides that.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent
                    | SpeciesSubunit.PpmAsP
                    | SpeciesSubunit.PpmAsPO4
                    | SpeciesSubunit.MilligramPerLiterAsP
                    | SpeciesSubunit.MilligramPerLiterAsPO4
                    | SpeciesSubunit.MicrogramPerLiterAsPO4
                ;
            }
        }

        /// <summary>
        /// Converts from the given subunit to the stored mass fraction; 2 ppm as PO4 gives mValue
        /// 2E-6. A subunit whose name is not in Subunit makes Enum.Parse throw ArgumentException.
        /// </summary>
        public TotalPhosphorus(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        /// <summary>
        /// Takes the mass fraction as is, with no conversion and no range check. Callers inside the
        /// assembly must already hold base units.
        /// </summary>
        internal TotalPhosphorus(double value)
		{
            mValue = value;
        }

        /// <summary>
        /// Converts out of the stored mass fraction on every read; nothing is cached.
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
        /// Scales through operator * and returns the struct boxed as ISpecies.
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
        /// Mass fraction times solution density gives species mass per volume, and dividing by the
        /// weight gives moles per volume. Example: 1E-6 × 1000 kg/m³ = 1E-3 kg/m³; divided by
        /// 30.973762 kg/kmol this is about 3.23E-5 kmol/m³.
        /// </summary>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// This is the inverse of ToMolarConcentration and uses the same mWeight. A round trip with
        /// the same density returns the starting value up to rounding.
        /// </summary>
        public static TotalPhosphorus FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new TotalPhosphorus(concentration * mWeight / solvent);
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
            // Mass fraction times the density of the whole substance: 1E-6 × 1000 kg/m³ gives 1E-3
            // kg/m³ of the species.
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Osmotic coefficient is one. Concentration is assumed to be equal.
        /// </summary>
        /// <remarks>
        /// Should never be used for any application critical calculations!
        /// Density is only an approximation; Osmotic coefficient is assumed to be one.
        /// </remarks>
        public static TotalPhosphorus FromDensity(Density speciesDensity, Density substanceDensity)
        {
            // The ratio of the two densities is stored directly as the mass fraction.
            return new TotalPhosphorus(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        /// <summary>
        /// Maps by member name, not by numeric value, so the two enums may number their members
        /// differently. Enum.Parse runs on every call and throws ArgumentException for a name not
        /// in Subunit.
        /// </summary>
        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int) Enum.Parse(typeof (Subunit), subunit.ToString());
        }

        /// <summary>
        /// Null or any other type throws ArgumentException instead of being ordered. Ordering
        /// follows double.CompareTo, so NaN sorts below every other value.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is TotalPhosphorus)
            {
                return this.mValue.CompareTo(((TotalPhosphorus) obj).mValue);
            }
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "TotalPhosphorus"));
        }

        public int CompareTo(TotalPhosphorus other)
        {
            return this.mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Built from the raw double alone, the same field that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        /// <summary>
        /// Determines whether two <see cref="TotalPhosphorus"/> instances have the same value.
        /// </summary>
        /// <returns>
        /// <c>true</c> if <paramref name="obj" /> is of type <see cref="TotalPhosphorus"/>
        /// and is equal in value; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Equality goes through operator ==, so no tolerance applies. A boxed value of another
            // species type is never equal, even with the same number.
            return (obj is TotalPhosphorus) && (this == (TotalPhosphorus) obj);
        }

        /// <summary>
        /// Holds the same state as default(TotalPhosphorus), which also holds 0.0.
        /// </summary>
        public static readonly TotalPhosphorus Zero = new TotalPhosphorus(0.0);

        /// <summary>
        /// Determines whether two <see cref="TotalPhosphorus"/> instances are
        /// mathematically equal. Recommended method is if the operands are
        /// the result of rounding a non-TotalPhosphorus object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if they are exactly equal in value; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(TotalPhosphorus l, TotalPhosphorus r)
        {
            // Exact test: any nonzero difference, however small, makes the values unequal. With a
            // NaN operand both == and != return false.
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        /// <summary>
        /// Determines whether two <see cref="TotalPhosphorus"/> instances are
        /// mathematically unequal. Recommended method is if the operands are
        /// the result of rounding a non-TotalPhosphorus object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if they differ by any amount; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(TotalPhosphorus l, TotalPhosphorus r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        /// <summary>
        /// Determines whether the left <see cref="TotalPhosphorus"/> instance is
        /// mathematically less than the right. Recommended method is if the operands are
        /// the result of rounding a non-TotalPhosphorus object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the left is less than the right; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator <(TotalPhosphorus l, TotalPhosphorus r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Determines whether the left <see cref="TotalPhosphorus"/> instance is
        /// mathematically less than or equal to the right. Recommended method is if the operands are
        /// the result of rounding a non-TotalPhosphorus object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the left is less than or equal to the right; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator <=(TotalPhosphorus l, TotalPhosphorus r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Determines whether the left <see cref="TotalPhosphorus"/> instance is
        /// mathematically greater than or equal to the right. Recommended method is if the operands are
        /// the result of rounding a non-TotalPhosphorus object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the left is greater than or equal to the right; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator >=(TotalPhosphorus l, TotalPhosphorus r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Determines whether the left <see cref="TotalPhosphorus"/> instance is
        /// mathematically greater than the right. Recommended method is if the operands are
        /// the result of rounding a non-TotalPhosphorus object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the left is greater than the right; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator >(
            TotalPhosphorus l, TotalPhosphorus r)
        {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Adds the specified <see cref="TotalPhosphorus" /> instances. 
        /// </summary>
        /// <returns>The sum of the two values.</returns>
        public static TotalPhosphorus operator +(TotalPhosphorus l, TotalPhosphorus r)
        {
            // No range or overflow check, as the remarks state. Sums, differences and negations
            // may go negative and are stored as is.
            return new TotalPhosphorus(l.mValue + r.mValue);
        }

        /// <summary>
        /// Negates the operand.
        /// </summary>
        /// <returns>The negation of the operand.</returns>
        public static TotalPhosphorus operator -(TotalPhosphorus l)
        {
            return new TotalPhosphorus(-l.mValue);
        }

        /// <summary>
        /// Subtracts the secod operand from the first.
        /// </summary>
        /// <returns>The difference of the two values.</returns>
        public static TotalPhosphorus operator -(TotalPhosphorus l, TotalPhosphorus r)
        {
            return new TotalPhosphorus(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiplies the two operands.
        /// </summary>
        /// <returns>The product of the two values.</returns>
        public static TotalPhosphorus operator *(TotalPhosphorus l, double r)
        {
            return new TotalPhosphorus(l.mValue * r);
        }

        /// <summary>
        /// Multiplies the two operands.
        /// </summary>
        /// <returns>The product of the two values.</returns>
        public static TotalPhosphorus operator *(double l, TotalPhosphorus r)
        {
            return new TotalPhosphorus(l*r.mValue);
        }

        /// <summary>
        /// Multiplies the two operands.
        /// </summary>
        /// <returns>The product of the two values.</returns>
        public static MassRate operator *(TotalPhosphorus l, MassRate r)
        {
            // Mass fraction times total mass flow gives species mass flow: 2E-6 × 1000 kg/h = 2E-3
            // kg/h.
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplies the two operands.
        /// </summary>
        /// <returns>The product of the two values.</returns>
        public static MassRate operator *(MassRate l, TotalPhosphorus r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Divides the dividend by the divisor.
        /// </summary>
        /// <returns>The quotient of the operation.</returns>
        public static TotalPhosphorus operator /(TotalPhosphorus l, double r)
        {
            return new TotalPhosphorus(l.mValue/r);
        }

        /// <summary>
        /// Returns the ratio of the first operand to the second.
        /// </summary>
        /// <returns>The quotient of the operation.</returns>
        public static double operator /(TotalPhosphorus l, TotalPhosphorus r)
        {
            // Plain unitless ratio of the two mass fractions. A zero divisor follows double rules
            // and yields infinity or NaN rather than an exception.
            return l.mValue/r.mValue;
        }

        /// <summary>
        /// Divides the dividend by the divisor and returns the remainder.
        /// </summary>
        /// <returns>The remainder.</returns>
        public static TotalPhosphorus operator %(
            TotalPhosphorus l, TotalPhosphorus r)
        {
            // Double remainder with the sign of the left operand: 5E-6 % 2E-6 gives about 1E-6.
            return new TotalPhosphorus(l.mValue%r.mValue);
        }

        /// <summary>
        /// Returns the minimum of the two.
        /// </summary>
        public static TotalPhosphorus Min(TotalPhosphorus l, TotalPhosphorus r)
        {
            // On a tie the left operand is returned. If either value is NaN the test fails and r
            // is returned.
            return (l.mValue <= r.mValue) ? l : r;
        }

        /// <summary>
        /// Returns the maximum of the two.
        /// </summary>
        public static TotalPhosphorus Max(TotalPhosphorus l, TotalPhosphorus r)
        {
            // On a tie the left operand is returned. If either value is NaN the test fails and r
            // is returned.
            return (l.mValue >= r.mValue) ? l: r;
        }
    }
}
