using CodeDom = System.CodeDom;
using Diagnostics = System.Diagnostics;
using Globalization = System.Globalization;
using Resources = System.Resources;
using Runtime = System.Runtime;
using Serialization = System.Runtime.Serialization;

using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// PAPEMP
    /// </summary>
    /// <see ref="http://www.chemicool.com/elements/phosphorus.html"/>
    [global::System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [Serialization.DataContract]
    public struct PAPEMP : ISpecies, System.IFormattable, System.IComparable, System.IComparable<PAPEMP>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// Identifier to represent PAPEMP.
        /// </summary>
        public const string SHORT_NAME = "PAPEMP";

        /// <summary>
        /// Number of phosphorous ions in the formula. Used to compute its weight.
        /// </summary>
        internal const int NUM_P_IONS = 4;

        /// <summary>
        /// Conversions with various subunits stored in the Abbreviations and Descriptions resources.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1 // MassFraction
            , 0.01 // Percent
            , 1.0E-6 // Ppm
            , 1.0E-9 // Ppb
            , FORMULA_WEIGHT / NUM_P_IONS / Orthophosphate.FORMULA_WEIGHT * 1E-6 // PpmAsPO4
            , 1.0E-6 // MilligramPerLiter
            , 1.0E-9 // MicrogramPerLiter
            );

        /// <summary>
        /// The value, expressed in some base subunit, stored in this instance.
        /// </summary>
        [Serialization.DataMember]
        internal double mValue;

        /// <summary>
        /// The conversion mWeight of this species.
        /// </summary>
        private static readonly MolarMass mWeight = new MolarMass(543.2351, MolarMass.Subunit.gram_per_mole);
        /// <summary>
        /// The Zero value for the PAPEMP structure.
        /// </summary>
        public readonly static PAPEMP Zero = new PAPEMP(0);

        /// <summary>
        /// Initializes a new instance of the <see cref="PAPEMP"/> structure from a value in the base subunit.
        /// </summary>
        internal PAPEMP(double value)
        {
            mValue = value;
        }

        /// <summary>
        /// Additive operation with HEDP, giving total organic phosphate.
        /// </summary>
        public static TotalOrganicPhosphate operator +(PAPEMP l, HEDP r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with PSO, giving total organic phosphate.
        /// </summary>
        public static TotalOrganicPhosphate operator +(PAPEMP l, PSO r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with PBTC, giving total organic phosphate.
        /// </summary>
        public static TotalOrganicPhosphate operator +(PAPEMP l, PBTC r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with TEAP, giving total organic phosphate.
        /// </summary>
        public static TotalOrganicPhosphate operator +(PAPEMP l, TEAP r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with HPA, giving total organic phosphate.
        /// </summary>
        public static TotalOrganicPhosphate operator +(PAPEMP l, HPA r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with HMDTMP, giving total organic phosphate.
        /// </summary>
        public static TotalOrganicPhosphate operator +(PAPEMP l, HMDTMP r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with AMP, giving total organic phosphate.
        /// </summary>
        public static TotalOrganicPhosphate operator +(PAPEMP l, AMP r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// The equivalent weight of this species.
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT {
            get { return new MolarMass(67.9043875, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// Species mass per formula unit.
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(543.2351, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// The conversion mWeight of this species.
        /// </summary>
        public MolarMass Weight
        {
            get { return mWeight; }
        } 

        /// <summary>
        /// The conversion equivalent mWeight of this species.
        /// </summary>
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }
        
        /// <summary>
        /// The ionic charge.
        /// </summary>
        public int Charge
        {
            get { return -8; }
        }

        /// <summary>
        /// The species's full name.
        /// </summary>
        public string Name
        {
            get { return Names.PAPEMP; }
        }

        /// <summary>
        /// The species's abbreviated, typically text-book name.
        /// </summary>
        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        /// <summary>
        /// What this species is within a thermodynamic setting. Could also be calling this CATEGORY.
        /// </summary>
        public SpeciesType Type
        {
            get { return SpeciesType.Anion; }
        }

        /// <summary>
        /// Which units of concentration this class can support internally.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return
                    SpeciesSubunit.Percent |
                    SpeciesSubunit.Ppm |
                    SpeciesSubunit.Ppb |
                    SpeciesSubunit.MilligramPerLiter |
                    SpeciesSubunit.MicrogramPerLiter
                    ;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PAPEMP"/> structure.
        /// </summary>
        public PAPEMP(
                double value,
                SpeciesSubunit subunit
            )
            : this(
                Conversions.ToBase(value, ToTypeSubunit(subunit))
                )
        {
        }

        /// <summary>
        /// Gets species's concentration in a specific unit of measurement.
        /// </summary>
        public double this[SpeciesSubunit subunit]
        {
            get
            {
                return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
            }
        }

        /// <summary>
        /// Gets the abbreviation for a specific unit of measurement.
        /// </summary>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Implement the ISpecies interface.
        /// </summary>
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            // Generated code will use explicit cast, but over-riding here because ISpecies does not return type of class being accessed.
            // Another implementation is to cast structure to ISpecies, defeat of test rather than code.
            return (ISpecies)(this * factor);
        }

        /// <summary>
        /// Returns the literary description of subunit.
        /// </summary>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Returns the value in the canonical subunits, followed by the canonical subunit name.
        /// </summary>
        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null); // Force the use of the Format resource.
        }

        /// <summary>
        /// Returns the value in the canonical subunits, followed by the canonical subunit name.
        /// </summary>
        public string ToString(string format, System.IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        /// <summary>
        /// Infer the concentration of a species based on its molecular mWeight.
        /// </summary>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Infer the active ingredient mass fraction of a molar concentration based on its molecular mWeight.
        /// </summary>
        public static PAPEMP FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new PAPEMP(concentration * mWeight / solvent);
        }

        /// <summary>
        /// Implement the ISpecies interface.
        /// </summary>
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Returns the species's value as weight displaced by liter.
        /// </summary>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        /// <summary>
        /// Assuming substanceDensity is the measured density of total solution, and this instance is the weight fraction species.
        /// </summary>
        public static PAPEMP FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new PAPEMP(speciesDensity / substanceDensity);
        }

        /// <summary>
        /// Implement the ISpecies interface.
        /// </summary>
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)System.Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        /// <summary>
        /// Implements the IComparable interface.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is PAPEMP) return mValue.CompareTo(((PAPEMP)obj).mValue);
            throw new System.ArgumentException(string.Format(Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        /// <summary>
        /// Implements the IComparable interface.
        /// </summary>
        public int CompareTo(PAPEMP other)
        {
            return mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Obtain a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Explicit testing of equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is PAPEMP)) return false;
            return this == ((PAPEMP)obj);
        }

        /// <summary>
        /// Equality comparison.
        /// </summary>
        /// <remarks>
        /// Using an epsilon (.NET default double == is epsilon 0.0). It is problematic that, for instance:
        /// (4e+2m/(1e+6m * .3)) * 0.3 == 4e-4m
        /// </remarks>
        public static bool operator ==(PAPEMP l, PAPEMP r)
        {
            return System.Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        /// <summary>
        /// Non-equal comparison.
        /// </summary>
        public static bool operator !=(PAPEMP l, PAPEMP r)
        {
            return System.Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        /// <summary>
        /// Comparison.
        /// </summary>
        public static bool operator <(PAPEMP l, PAPEMP r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Comparison.
        /// </summary>
        public static bool operator <=(PAPEMP l, PAPEMP r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Comparison.
        /// </summary>
        public static bool operator >=(PAPEMP l, PAPEMP r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Comparison.
        /// </summary>
        public static bool operator >(PAPEMP l, PAPEMP r)
        {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Additive operation.
        /// </summary>
        public static PAPEMP operator +(PAPEMP l, PAPEMP r)
        {
            return new PAPEMP(l.mValue + r.mValue);
        }

        /// <summary>
        /// Negation operation.
        /// </summary>
        public static PAPEMP operator -(PAPEMP l)
        {
            return new PAPEMP(-l.mValue);
        }
        
        /// <summary>
        /// Difference operation.
        /// </summary>
        public static PAPEMP operator -(PAPEMP l, PAPEMP r)
        {
            return new PAPEMP(l.mValue - r.mValue);
        }

        /// <summary>
        /// Product scale operation.
        /// </summary>
        public static PAPEMP operator *(PAPEMP l, double r)
        {
            return new PAPEMP(l.mValue * r);
        }
        /// <summary>
        /// Product scale convenience operation.
        /// </summary>
        public static PAPEMP operator *(double l, PAPEMP r)
        {
            return new PAPEMP(l * r.mValue);
        }

        /// <summary>
        /// Product operation.
        /// </summary>
        public static MassRate operator *(PAPEMP l, MassRate r)
        {
            return l.mValue * r;
        }
        /// <summary>
        /// Product operation.
        /// </summary>
        public static MassRate operator *(MassRate l, PAPEMP r)
        {
            return l * r.mValue;
        }

        // Scaled both ways above, but no division the way it is below. Seemed like a reasonable design goal to avoid implicit conversions. Harder to translate nuance into C++.

        /// <summary>
        /// Inverse scale operation.
        /// </summary>
        public static PAPEMP operator /(PAPEMP l, double r)
        {
            return new PAPEMP(l.mValue / r);
        }

        /// <summary>
        /// A ratio is defined as a dimensionless quantity.
        /// </summary>
        public static double operator /(PAPEMP l, PAPEMP r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Modulus overload, allowing remainder operator to be computed for two mass instances.
        /// </summary>
        public static PAPEMP operator %(PAPEMP l, PAPEMP r)
        {
            return new PAPEMP(l.mValue % r.mValue);
        }

        /// <summary>
        /// Min operator, generally identical to System.Math.Min, but returning a type rather than a double precision floating point number without using cast operators.
        /// </summary>
        public static PAPEMP Min(PAPEMP l, PAPEMP r)
        {
            return !(l.mValue > r.mValue) ? l : r;
        }

        /// <summary>
        /// Max operator, generally identical to System.Math.Max, but returning a type rather than a double precision floating point number without using cast operators.
        /// </summary>
        public static PAPEMP Max(PAPEMP l, PAPEMP r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            PpmAsPO4,
            MilligramPerLiter,
            MicrogramPerLiter
        }
    }
}
