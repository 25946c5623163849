using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System.Globalization;
using System.Resources;

namespace Bratero.Modeling.Species
{
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct Chloride : ISpecies, IFormattable, IComparable, IComparable<Chloride>, IScalar<SpeciesSubunit>
    {
        /* Static class for handling conversions between the available subunits and for
           getting at the subunit's readable names. */

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            new double[] {          // conversion factors to base Subunit (MassFraction)
                1.0,                //   MassFraction
                1.0e-2,             //   Percent
                1.0e-6,             //   Ppm
                1.0e-9,             //   Ppb
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6,    // Ppm as CaCO3
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9,    // Ppb as CaCO3
                1.0e-6,             //   mg/L
                1.0e-9,             //   ug/L
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6,    // mg/L as CaCO3
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9,    // ug/L as CaCO3
                9.765625e-7,        //   mg/L Sea Water
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6 * 0.9765625    // mg/L as CaCO3 Sea Water
            });

        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            PpmAsCaCO3,         //   ppm as CaCO3
            PpbAsCaCO3,         //   ppb as CaCO3
            MilligramPerLiter,  //   mg/L
            MicrogramPerLiter,  //   ug/L
            MilligramPerLiterAsCaCO3, // mg/L as CaCO3
            MicrogramPerLiterAsCaCO3, // ug/L as CaCO3
            MilligramPerLiter_SeaWater, // mg/L Sea Water
            MilligramPerLiterAsCaCO3_SeaWater  // mg/L as CaCO3 Sea Water
        };

        /* Additional data about this species */

        public const string SHORT_NAME = "Cl";

        private static readonly MolarMass mWeight = new MolarMass(35.4527, MolarMass.Subunit.gram_per_mole);   // [mass]/mol

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(35.4527, MolarMass.Subunit.gram_per_mole); } }   // [mass]/mol
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(35.4527, MolarMass.Subunit.gram_per_mole); } }   // [mass]/mol

        [DataMember]
        internal double mValue;

        /* ISpecies implementation */

        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
        public int Charge { get { return -1; } }

        public string Name { get { return Names.Chloride; } }
        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Anion; } }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent |
                       SpeciesSubunit.Ppm |
                       SpeciesSubunit.Ppb |
                       SpeciesSubunit.PpmAsCaCO3 |
                       SpeciesSubunit.PpbAsCaCO3 |
                       SpeciesSubunit.MilligramPerLiter |
                       SpeciesSubunit.MicrogramPerLiter |
                       SpeciesSubunit.MilligramPerLiterAsCaCO3 |
                       SpeciesSubunit.MicrogramPerLiterAsCaCO3 |
                       SpeciesSubunit.MilligramPerLiter_SeaWater;
            }
        }

        /* Constructors */

        internal Chloride(double value) { mValue = value; }
        public Chloride(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

        /* Indexers */

        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }

        /* Methods */

        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Creates a new ISpecies with this instance's value multiplied by factor.
        /// </summary>
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return (ISpecies)(this * factor);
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
        /// Convert this instance to a molar concentration given a solvent density.
        /// </summary>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Convert this molar concentration to an instance of this species given a solvent density.
        /// </summary>
        public static Chloride FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Chloride(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies)FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Convert this instance to a density given a substance density.
        /// </summary>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Convert this density to an instance of this species with a substance density.
        /// </summary>
        public static Chloride FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Chloride(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return (ISpecies)FromDensity(speciesDensity, substanceDensity);
        }

        static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public int CompareTo(object obj)
        {
            if (obj is Chloride) return mValue.CompareTo(((Chloride)obj).mValue);
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Chloride"));
        }

        public int CompareTo(Chloride other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Chloride && this == (Chloride)obj;
        }

        public static bool operator ==(Chloride l, Chloride r)
        {
            // we currently have no real way of deducing equality in this case.
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static bool operator !=(Chloride l, Chloride r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        public static bool operator <(Chloride l, Chloride r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Chloride l, Chloride r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Chloride l, Chloride r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Chloride l, Chloride r)
        {
            return l.mValue > r.mValue;
        }

        public static Chloride operator +(Chloride l, Chloride r)
        {
            return new Chloride(l.mValue + r.mValue);
        }

        public static Chloride operator -(Chloride l)
        {
            return new Chloride(-l.mValue);
        }

        public static Chloride operator -(Chloride l, Chloride r)
        {
            return new Chloride(l.mValue - r.mValue);
        }

        public static Chloride operator *(Chloride l, double r)
        {
            return new Chloride(l.mValue * r);
        }

        public static Chloride operator *(double l, Chloride r)
        {
            return new Chloride(l * r.mValue);
        }

        public static MassRate operator *(Chloride l, MassRate r)   // _lbs/hr
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Chloride r)   // lbs/hr_
        {
            return l * r.mValue;
        }

        public static Chloride operator /(Chloride l, double r)
        {
            return new Chloride(l.mValue / r);
        }

        public static double operator /(Chloride l, Chloride r)
        {
            return l.mValue / r.mValue;
        }

        public static Chloride operator %(Chloride l, Chloride r)
        {
            return new Chloride(l.mValue % r.mValue);
        }

        public static Chloride Min(Chloride l, Chloride r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Chloride Max(Chloride l, Chloride r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        public static explicit operator Chloride(Hypochlorite clo)
        {
            return new Chloride(clo.mValue * EQUIVALENT_WEIGHT / Hypochlorite.EQUIVALENT_WEIGHT);
        }

        public static readonly Chloride Zero = new Chloride(0.0);
    }
}
