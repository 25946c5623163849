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
    public struct Chlorate : ISpecies, IFormattable, IComparable, IComparable<Chlorate>, IScalar<SpeciesSubunit>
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
                1.0e-6,             //   mg/L
                1.0e-9,             //   ug/L
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6     // ppm as CaCO3
            });

        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            MilligramPerLiter,  //   mg/L
            MicrogramPerLiter,   //   ug/L
            PpmAsCaCO3         //  ppm as CaCO3 
        };

        /* Additional data about this species */

        public const string SHORT_NAME = "Chlorate";

        private static readonly MolarMass mWeight = new MolarMass(83.4509, MolarMass.Subunit.gram_per_mole);   // [mass]/mol

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(83.4509, MolarMass.Subunit.gram_per_mole); } }   // [mass]/mol
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(83.4509, MolarMass.Subunit.gram_per_mole); } }   // [mass]/mol

        [DataMember]
        internal double mValue;

        /* ISpecies implementation */

        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
        public int Charge { get { return -1; } }

        public string Name { get { return Names.Chlorate; } }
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
                       SpeciesSubunit.MilligramPerLiter |
                       SpeciesSubunit.MicrogramPerLiter;
            }
        }

        /* Constructors */

        internal Chlorate(double value) { mValue = value; }
        public Chlorate(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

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
        public static Chlorate FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Chlorate(concentration * mWeight / solvent);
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
        public static Chlorate FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Chlorate(speciesDensity / substanceDensity);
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
            if (obj is Chlorate) return mValue.CompareTo(((Chlorate)obj).mValue);
							throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        public int CompareTo(Chlorate other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Chlorate && this == (Chlorate)obj;
        }

        public static bool operator ==(Chlorate l, Chlorate r)
        {
            // we currently have no real way of deducing equality in this case.
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static bool operator !=(Chlorate l, Chlorate r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        public static bool operator <(Chlorate l, Chlorate r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Chlorate l, Chlorate r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Chlorate l, Chlorate r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Chlorate l, Chlorate r)
        {
            return l.mValue > r.mValue;
        }

        public static Chlorate operator +(Chlorate l, Chlorate r)
        {
            return new Chlorate(l.mValue + r.mValue);
        }

        public static Chlorate operator -(Chlorate l)
        {
            return new Chlorate(-l.mValue);
        }

        public static Chlorate operator -(Chlorate l, Chlorate r)
        {
            return new Chlorate(l.mValue - r.mValue);
        }

        public static Chlorate operator *(Chlorate l, double r)
        {
            return new Chlorate(l.mValue * r);
        }

        public static Chlorate operator *(double l, Chlorate r)
        {
            return new Chlorate(l * r.mValue);
        }

        public static MassRate operator *(Chlorate l, MassRate r)   // _lbs/hr
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Chlorate r)   // lbs/hr_
        {
            return l * r.mValue;
        }

        public static Chlorate operator /(Chlorate l, double r)
        {
            return new Chlorate(l.mValue / r);
        }

        public static double operator /(Chlorate l, Chlorate r)
        {
            return l.mValue / r.mValue;
        }

        public static Chlorate operator %(Chlorate l, Chlorate r)
        {
            return new Chlorate(l.mValue % r.mValue);
        }

        public static Chlorate Min(Chlorate l, Chlorate r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Chlorate Max(Chlorate l, Chlorate r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        public static readonly Chlorate Zero = new Chlorate(0.0);
    }
}
