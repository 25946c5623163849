using System;
using System.CodeDom.Compiler;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Represents the number of moles of Total Soluble Phosphorus per kilogram of solution.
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
    public struct TotalSolublePhosphorus :
        ISpecies,
        IFormattable,
        IComparable,
        IComparable<TotalSolublePhosphorus>,
        IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// Member names must equal SpeciesSubunit names, because ToTypeSubunit looks them up by
        /// name. The member order must line up with the factor list in Conversions.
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
        /// Factors are positional, one per Subunit member, and the base value is the subunit value
        /// times its factor. Percent carries 0.01, so 3 percent is stored as 0.03. The per-litre
        /// members use the per-million factors, so a litre counts as a kilogram and density plays
        /// no part. Ppm and ppm as PO4 both carry 1E-6 and report the same figure. The as-P members
        /// are scaled by the Orthophosphate to Phosphorus formula weight ratio.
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
        /// Total Soluble Phosphorus molecular weight (94.971362 kg/kmol).
        /// </summary>
        /// <see cref="http://en.wikipedia.org/wiki/Phosphorus"/>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            // Returns a freshly built MolarMass each time, equal to mWeight and FORMULA_WEIGHT.
            get
            {
                return new MolarMass(94.971362, MolarMass.Subunit.gram_per_mole);
            }
        }

        /// <summary>
        /// Total Soluble Phosphorus formula weight (94.971362 kg/kmol).
        /// </summary>
        /// <seealso cref="EQUIVALENT_WEIGHT"/>
        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(94.971362, MolarMass.Subunit.gram_per_mole);
            }
        }

        /// <summary>
        /// Returned by ShortName. Being const, it is copied into referencing assemblies at compile
        /// time, so those must be rebuilt after a change.
        /// </summary>
        public const string SHORT_NAME = "TSPhos";
        
        /// <summary>
        /// Total Soluble Phosphorus molecular weight (94.971362 kg/kmol).
        /// </summary>
        /// <see cref="http://en.wikipedia.org/wiki/Phosphorus"/>
        private static readonly MolarMass mWeight = new MolarMass(94.971362, MolarMass.Subunit.gram_per_mole);

        /// <summary>
        /// The single serialized member: serialization stores only the mass fraction. The contract
        /// member name is the field name, because DataMember sets none.
        /// </summary>
        [DataMember]
        internal double mValue;
        
        /// <summary>
        /// Both molar conversions depend on this weight, and any change to mWeight shifts their
        /// results proportionally.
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
        /// A fixed zero: this species is always treated as uncharged.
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
                return Names.TotalSolublePhosphorus;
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
        /// Ppm and MassFraction are Subunit members but are absent from this list. The indexer and
        /// constructor do not consult it; only ToTypeSubunit governs what converts.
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
        /// Converts from the caller's subunit into the stored mass fraction; 40 µg/L as PO4 becomes
        /// 4E-8. An unknown subunit name throws ArgumentException from Enum.Parse.
        /// </summary>
        public TotalSolublePhosphorus(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        /// <summary>
        /// Stores the argument unconverted and unchecked. Code inside the assembly must pass a mass
        /// fraction.
        /// </summary>
        internal TotalSolublePhosphorus(double value)
		{
            mValue = value;
        }

        /// <summary>
        /// Recomputes the value in the requested subunit on each access; no result is kept.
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
        /// Delegates to operator * and boxes the new struct as ISpecies.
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
        /// Species mass per volume is mass fraction times solution density; dividing by the weight
        /// yields moles per volume. Example: 1E-6 × 1000 kg/m³ = 1E-3 kg/m³; divided by 94.971362
        /// kg/kmol this is about 1.05E-5 kmol/m³.
        /// </summary>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Reverses ToMolarConcentration with the same mWeight. Converting there and back at one
        /// density reproduces the value apart from rounding.
        /// </summary>
        public static TotalSolublePhosphorus FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new TotalSolublePhosphorus(concentration * mWeight / solvent);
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
            // Scales the substance density by the mass fraction: 1E-6 × 1000 kg/m³ yields 1E-3
            // kg/m³.
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Osmotic coefficient is one. Concentration is assumed to be equal.
        /// </summary>
        /// <remarks>
        /// Should never be used for any application critical calculations!
        /// Density is only an approximation; Osmotic coefficient is assumed to be one.
        /// </remarks>
        public static TotalSolublePhosphorus FromDensity(Density speciesDensity, Density substanceDensity)
        {
            // The species to substance density ratio becomes the stored mass fraction with no
            // further scaling.
            return new TotalSolublePhosphorus(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        /// <summary>
        /// The lookup is by name rather than by numeric value, so the enums need not share
        /// numbering. Enum.Parse runs each call and throws ArgumentException for names Subunit
        /// lacks.
        /// </summary>
        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int) Enum.Parse(typeof (Subunit), subunit.ToString());
        }

        /// <summary>
        /// Throws ArgumentException for null and for every type other than TotalSolublePhosphorus.
        /// Ordering is that of double.CompareTo, where NaN comes first.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is TotalSolublePhosphorus)
            {
                return this.mValue.CompareTo(((TotalSolublePhosphorus) obj).mValue);
            }
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "TotalSolublePhosphorus"));
        }

        public int CompareTo(TotalSolublePhosphorus other)
        {
            return this.mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Hashes only the raw double, the field that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        /// <summary>
        /// Determines whether two <see cref="TotalSolublePhosphorus"/> instances have the same value.
        /// </summary>
        /// <returns>
        /// <c>true</c> if <paramref name="obj" /> is of type <see cref="TotalSolublePhosphorus"/>
        /// and is equal in value; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Relies on operator ==, so equality is exact. Another species type holding the same
            // number is never equal.
            return (obj is TotalSolublePhosphorus) && (this == (TotalSolublePhosphorus) obj);
        }

        /// <summary>
        /// Identical to default(TotalSolublePhosphorus), whose field is also 0.0.
        /// </summary>
        public static readonly TotalSolublePhosphorus Zero = new TotalSolublePhosphorus(0.0);

        /// <summary>
        /// Determines whether two <see cref="TotalSolublePhosphorus"/> instances are
        /// mathematically equal. Recommended method is if the operands are
        /// the result of rounding a non-TotalSolublePhosphorus object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if they are exactly equal in value; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(TotalSolublePhosphorus l, TotalSolublePhosphorus r)
        {
            // No tolerance: the smallest nonzero difference counts as unequal. A NaN operand makes
            // both == and != false.
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        /// <summary>
        /// Determines whether two <see cref="TotalSolublePhosphorus"/> instances are
        /// mathematically unequal. Recommended method is if the operands are
        /// the result of rounding a non-TotalSolublePhosphorus object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if they differ by any amount; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(TotalSolublePhosphorus l, TotalSolublePhosphorus r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        /// <summary>
        /// Determines whether the left <see cref="TotalSolublePhosphorus"/> instance is
        /// mathematically less than the right. Recommended method is if the operands are
        /// the result of rounding a non-TotalSolublePhosphorus object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the left is less than the right; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator <(TotalSolublePhosphorus l, TotalSolublePhosphorus r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Determines whether the left <see cref="TotalSolublePhosphorus"/> instance is
        /// mathematically less than or equal to the right. Recommended method is if the operands are
        /// the result of rounding a non-TotalSolublePhosphorus object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the left is less than or equal to the right; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator <=(TotalSolublePhosphorus l, TotalSolublePhosphorus r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Determines whether the left <see cref="TotalSolublePhosphorus"/> instance is
        /// mathematically greater than or equal to the right. Recommended method is if the operands are
        /// the result of rounding a non-TotalSolublePhosphorus object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the left is greater than or equal to the right; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator >=(TotalSolublePhosphorus l, TotalSolublePhosphorus r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Determines whether the left <see cref="TotalSolublePhosphorus"/> instance is
        /// mathematically greater than the right. Recommended method is if the operands are
        /// the result of rounding a non-TotalSolublePhosphorus object.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the left is greater than the right; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator >(
            TotalSolublePhosphorus l, TotalSolublePhosphorus r)
        {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Adds the specified <see cref="TotalSolublePhosphorus" /> instances. 
        /// </summary>
        /// <returns>The sum of the two values.</returns>
        public static TotalSolublePhosphorus operator +(TotalSolublePhosphorus l, TotalSolublePhosphorus r)
        {
            // Values are not range-checked, as the remarks state. Results of +, - and negation may
            // fall below zero and are kept unchanged.
            return new TotalSolublePhosphorus(l.mValue + r.mValue);
        }

        /// <summary>
        /// Negates the operand.
        /// </summary>
        /// <returns>The negation of the operand.</returns>
        public static TotalSolublePhosphorus operator -(TotalSolublePhosphorus l)
        {
            return new TotalSolublePhosphorus(-l.mValue);
        }

        /// <summary>
        /// Subtracts the secod operand from the first.
        /// </summary>
        /// <returns>The difference of the two values.</returns>
        public static TotalSolublePhosphorus operator -(TotalSolublePhosphorus l, TotalSolublePhosphorus r)
        {
            return new TotalSolublePhosphorus(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiplies the two operands.
        /// </summary>
        /// <returns>The product of the two values.</returns>
        public static TotalSolublePhosphorus operator *(TotalSolublePhosphorus l, double r)
        {
            return new TotalSolublePhosphorus(l.mValue * r);
        }

        /// <summary>
        /// Multiplies the two operands.
        /// </summary>
        /// <returns>The product of the two values.</returns>
        public static TotalSolublePhosphorus operator *(double l, TotalSolublePhosphorus r)
        {
            return new TotalSolublePhosphorus(l*r.mValue);
        }

        /// <summary>
        /// Multiplies the two operands.
        /// </summary>
        /// <returns>The product of the two values.</returns>
        public static MassRate operator *(TotalSolublePhosphorus l, MassRate r)
        {
            // Species mass flow is mass fraction times total mass flow: 5E-7 × 2000 kg/h = 1E-3
            // kg/h.
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplies the two operands.
        /// </summary>
        /// <returns>The product of the two values.</returns>
        public static MassRate operator *(MassRate l, TotalSolublePhosphorus r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Divides the dividend by the divisor.
        /// </summary>
        /// <returns>The quotient of the operation.</returns>
        public static TotalSolublePhosphorus operator /(TotalSolublePhosphorus l, double r)
        {
            return new TotalSolublePhosphorus(l.mValue/r);
        }

        /// <summary>
        /// Returns the ratio of the first operand to the second.
        /// </summary>
        /// <returns>The quotient of the operation.</returns>
        public static double operator /(TotalSolublePhosphorus l, TotalSolublePhosphorus r)
        {
            // Returns a dimensionless ratio of mass fractions. Dividing by zero follows double
            // rules, giving infinity or NaN without throwing.
            return l.mValue/r.mValue;
        }

        /// <summary>
        /// Divides the dividend by the divisor and returns the remainder.
        /// </summary>
        /// <returns>The remainder.</returns>
        public static TotalSolublePhosphorus operator %(
            TotalSolublePhosphorus l, TotalSolublePhosphorus r)
        {
            // Uses the double remainder, which keeps the sign of the left operand: 5E-6 % 2E-6 is
            // about 1E-6.
            return new TotalSolublePhosphorus(l.mValue%r.mValue);
        }

        /// <summary>
        /// Returns the minimum of the two.
        /// </summary>
        public static TotalSolublePhosphorus Min(TotalSolublePhosphorus l, TotalSolublePhosphorus r)
        {
            // Ties return l. A NaN on either side fails the test, so r is returned.
            return (l.mValue <= r.mValue) ? l : r;
        }

        /// <summary>
        /// Returns the maximum of the two.
        /// </summary>
        public static TotalSolublePhosphorus Max(TotalSolublePhosphorus l, TotalSolublePhosphorus r)
        {
            // Ties return l. A NaN on either side fails the test, so r is returned.
            return (l.mValue >= r.mValue) ? l: r;
        }
    }
}
