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
    /// Stores a concentration of total organic phosphate.
    /// </summary>
    /// <see href="http://www.chemicool.com/elements/phosphorus.html"/>
    [global::System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.PpmAsPO4]} ppm as PO4")]
    [CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [Serialization.DataContract]
    public struct TotalOrganicPhosphate : ISpecies, System.IFormattable, System.IComparable, System.IComparable<TotalOrganicPhosphate>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// String identifier that represents this class.
        /// </summary>
        public const string SHORT_NAME = "OrgPO4";

        /// <summary>
        /// Conversions with various subunits stored in the Abbreviations and Descriptions resources.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.00 // MassFraction
            , 1e-6 // PpmAsPO4
            , Orthophosphate.FORMULA_WEIGHT / Phosphorus.FORMULA_WEIGHT * 1e-6 // PpmAsP
            , Orthophosphate.FORMULA_WEIGHT / Phosphorus.FORMULA_WEIGHT * 1e-6 // MilligramPerLiterAsP
            , 1e-6 // MilligramPerLiterAsPO4
            );

        /// <summary>
        /// The value, expressed in some base subunit, stored in this instance.
        /// </summary>
        [Serialization.DataMember]
        internal double mValue;

        /// <summary>
        /// The conversion mWeight of this species.
        /// </summary>
        private readonly static MolarMass mWeight = new MolarMass(94.971362, MolarMass.Subunit.gram_per_mole);
        /// <summary>
        /// The Zero value for the TotalOrganicPhosphate structure.
        /// </summary>
        public readonly static TotalOrganicPhosphate Zero = new TotalOrganicPhosphate(0);

        /// <summary>
        /// Initializes a new instance of the <see cref="TotalOrganicPhosphate"/> structure from a value in the base subunit.
        /// </summary>
        internal TotalOrganicPhosphate(double value)
        {
            mValue = value;
        }

        /// <summary>
        /// Additive operation with an unspecified organic phosphate.
        /// </summary>
        public static TotalOrganicPhosphate operator +(TotalOrganicPhosphate l, UnspecifiedOrganicPhosphate r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with HEDP.
        /// </summary>
        public static TotalOrganicPhosphate operator +(TotalOrganicPhosphate l, HEDP r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with PSO.
        /// </summary>
        public static TotalOrganicPhosphate operator +(TotalOrganicPhosphate l, PSO r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with PBTC.
        /// </summary>
        public static TotalOrganicPhosphate operator +(TotalOrganicPhosphate l, PBTC r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with TEAP.
        /// </summary>
        public static TotalOrganicPhosphate operator +(TotalOrganicPhosphate l, TEAP r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with PAPEMP.
        /// </summary>
        public static TotalOrganicPhosphate operator +(TotalOrganicPhosphate l, PAPEMP r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with HPA.
        /// </summary>
        public static TotalOrganicPhosphate operator +(TotalOrganicPhosphate l, HPA r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with HMDTMP.
        /// </summary>
        public static TotalOrganicPhosphate operator +(TotalOrganicPhosphate l, HMDTMP r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with AMP.
        /// </summary>
        public static TotalOrganicPhosphate operator +(TotalOrganicPhosphate l, AMP r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Additive operation with total inorganic phosphate, giving total phosphate.
        /// </summary>
        public static TotalPhosphate operator +(TotalOrganicPhosphate l, TotalInorganicPhosphate r)
        {
            return new TotalPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// The equivalent weight of this species.
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT {
            get { return new MolarMass(31.6571206666667, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// Species mass per formula unit.
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(94.971362, MolarMass.Subunit.gram_per_mole); }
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
            get { return -3; }
        }

        /// <summary>
        /// The species's full, literary name.
        /// </summary>
        public string Name
        {
            get { return Names.TotalOrganicPhosphate; }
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
            get { return SpeciesType.Other; }
        }

        /// <summary>
        /// Which units of concentration this class can support internally.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.PpmAsP |
                    SpeciesSubunit.PpmAsPO4 |
                    SpeciesSubunit.MilligramPerLiterAsP |
                    SpeciesSubunit.MilligramPerLiterAsPO4
                    ;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TotalOrganicPhosphate"/> structure.
        /// </summary>
        public TotalOrganicPhosphate(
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
        public static TotalOrganicPhosphate FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new TotalOrganicPhosphate(concentration * mWeight / solvent);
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
        public static TotalOrganicPhosphate FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new TotalOrganicPhosphate(speciesDensity / substanceDensity);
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
            if (obj is TotalOrganicPhosphate) return mValue.CompareTo(((TotalOrganicPhosphate)obj).mValue);
            throw new System.ArgumentException(string.Format(Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "TotalOrganicPhosphate"));
        }

        /// <summary>
        /// Implements the IComparable interface.
        /// </summary>
        public int CompareTo(TotalOrganicPhosphate other)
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
            if (!(obj is TotalOrganicPhosphate)) return false;
            return this == ((TotalOrganicPhosphate)obj);
        }

        /// <summary>
        /// Equality comparison.
        /// </summary>
        /// <remarks>
        /// Using an epsilon (.NET default double == is epsilon 0.0). It is problematic that, for instance:
        /// (4e+2m/(1e+6m * .3)) * 0.3 == 4e-4m
        /// </remarks>
        public static bool operator ==(TotalOrganicPhosphate l, TotalOrganicPhosphate r)
        {
            return System.Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        /// <summary>
        /// Non-equal comparison.
        /// </summary>
        public static bool operator !=(TotalOrganicPhosphate l, TotalOrganicPhosphate r)
        {
            return System.Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        /// <summary>
        /// Comparison.
        /// </summary>
        public static bool operator <(TotalOrganicPhosphate l, TotalOrganicPhosphate r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Comparison.
        /// </summary>
        public static bool operator <=(TotalOrganicPhosphate l, TotalOrganicPhosphate r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Comparison.
        /// </summary>
        public static bool operator >=(TotalOrganicPhosphate l, TotalOrganicPhosphate r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Comparison.
        /// </summary>
        public static bool operator >(TotalOrganicPhosphate l, TotalOrganicPhosphate r)
        {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Additive operation.
        /// </summary>
        public static TotalOrganicPhosphate operator +(TotalOrganicPhosphate l, TotalOrganicPhosphate r)
        {
            return new TotalOrganicPhosphate(l.mValue + r.mValue);
        }

        /// <summary>
        /// Negation operation.
        /// </summary>
        public static TotalOrganicPhosphate operator -(TotalOrganicPhosphate l)
        {
            return new TotalOrganicPhosphate(-l.mValue);
        }
        
        /// <summary>
        /// Difference operation.
        /// </summary>
        public static TotalOrganicPhosphate operator -(TotalOrganicPhosphate l, TotalOrganicPhosphate r)
        {
            return new TotalOrganicPhosphate(l.mValue - r.mValue);
        }

        /// <summary>
        /// Product scale operation.
        /// </summary>
        public static TotalOrganicPhosphate operator *(TotalOrganicPhosphate l, double r)
        {
            return new TotalOrganicPhosphate(l.mValue * r);
        }
        /// <summary>
        /// Product scale convenience operation.
        /// </summary>
        public static TotalOrganicPhosphate operator *(double l, TotalOrganicPhosphate r)
        {
            return new TotalOrganicPhosphate(l * r.mValue);
        }

        /// <summary>
        /// Product operation.
        /// </summary>
        public static MassRate operator *(TotalOrganicPhosphate l, MassRate r)
        {
            return l.mValue * r;
        }
        /// <summary>
        /// Product operation.
        /// </summary>
        public static MassRate operator *(MassRate l, TotalOrganicPhosphate r)
        {
            return l * r.mValue;
        }

        // Scaled both ways above, but no division the way it is below. Seemed like a reasonable design goal to avoid implicit conversions. Harder to translate nuance into C++.

        /// <summary>
        /// Inverse scale operation.
        /// </summary>
        public static TotalOrganicPhosphate operator /(TotalOrganicPhosphate l, double r)
        {
            return new TotalOrganicPhosphate(l.mValue / r);
        }

        /// <summary>
        /// A ratio is defined as a dimensionless quantity.
        /// </summary>
        public static double operator /(TotalOrganicPhosphate l, TotalOrganicPhosphate r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Modulus overload, allowing remainder operator to be computed for two mass instances.
        /// </summary>
        public static TotalOrganicPhosphate operator %(TotalOrganicPhosphate l, TotalOrganicPhosphate r)
        {
            return new TotalOrganicPhosphate(l.mValue % r.mValue);
        }

        /// <summary>
        /// Min operator, generally identical to System.Math.Min, but returning a type rather than a double precision floating point number without using cast operators.
        /// </summary>
        public static TotalOrganicPhosphate Min(TotalOrganicPhosphate l, TotalOrganicPhosphate r)
        {
            return !(l.mValue > r.mValue) ? l : r;
        }

        /// <summary>
        /// Max operator, generally identical to System.Math.Max, but returning a type rather than a double precision floating point number without using cast operators.
        /// </summary>
        public static TotalOrganicPhosphate Max(TotalOrganicPhosphate l, TotalOrganicPhosphate r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        public enum Subunit
        {
            MassFraction,
            PpmAsPO4,
            PpmAsP,
            MilligramPerLiterAsP,
            MilligramPerLiterAsPO4
        }
    }
}
