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
    public struct Chromium : ISpecies, IFormattable, IComparable, IComparable<Chromium>, IScalar<SpeciesSubunit>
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
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9     // ug/L as CaCO3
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
            MicrogramPerLiterAsCaCO3 // ug/L as CaCO3
        };

        /* Additional data about this species */

        public const string SHORT_NAME = "Cr";

        private static readonly MolarMass mWeight = new MolarMass(51.9961, MolarMass.Subunit.gram_per_mole);   // [mass]/mol

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(51.9961 / 3, MolarMass.Subunit.gram_per_mole); } }   // [mass]/mol
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(51.9961, MolarMass.Subunit.gram_per_mole); } }   // [mass]/mol

        [DataMember]
        internal double mValue;

        /* ISpecies implementation */

        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
        public int Charge { get { return 3; } }

        public string Name { get { return Names.Chromium; } }
        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Cation; } }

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
                       SpeciesSubunit.MicrogramPerLiterAsCaCO3;
            }
        }

        /* Constructors */

        internal Chromium(double value) { mValue = value; }
        public Chromium(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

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
        public static Chromium FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Chromium(concentration * mWeight / solvent);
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
        public static Chromium FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Chromium(speciesDensity / substanceDensity);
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
            if (obj is Chromium) return mValue.CompareTo(((Chromium)obj).mValue);
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Chromium"));
        }

        public int CompareTo(Chromium other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Chromium && this == (Chromium)obj;
        }

        public static bool operator ==(Chromium l, Chromium r)
        {
            // we currently have no real way of deducing equality in this case.
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static bool operator !=(Chromium l, Chromium r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        public static bool operator <(Chromium l, Chromium r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Chromium l, Chromium r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Chromium l, Chromium r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Chromium l, Chromium r)
        {
            return l.mValue > r.mValue;
        }

        public static Chromium operator +(Chromium l, Chromium r)
        {
            return new Chromium(l.mValue + r.mValue);
        }

        public static Chromium operator -(Chromium l)
        {
            return new Chromium(-l.mValue);
        }

        public static Chromium operator -(Chromium l, Chromium r)
        {
            return new Chromium(l.mValue - r.mValue);
        }

        public static Chromium operator *(Chromium l, double r)
        {
            return new Chromium(l.mValue * r);
        }

        public static Chromium operator *(double l, Chromium r)
        {
            return new Chromium(l * r.mValue);
        }

        public static MassRate operator *(Chromium l, MassRate r)   // _lbs/hr
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Chromium r)   // lbs/hr_
        {
            return l * r.mValue;
        }

        public static Chromium operator /(Chromium l, double r)
        {
            return new Chromium(l.mValue / r);
        }

        public static double operator /(Chromium l, Chromium r)
        {
            return l.mValue / r.mValue;
        }

        public static Chromium operator %(Chromium l, Chromium r)
        {
            return new Chromium(l.mValue % r.mValue);
        }

        public static Chromium Min(Chromium l, Chromium r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Chromium Max(Chromium l, Chromium r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        public static readonly Chromium Zero = new Chromium(0.0);
    }
}
