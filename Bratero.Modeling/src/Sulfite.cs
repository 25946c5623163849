using System;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Species;

// % G e n e r a t e d   f i l e   .   Do   n o t   c h a n g e   c o n t e n t s   d i r e c t l y % \\
namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Represents an amount of Sulfite in several SpeciesSubunit
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public struct Sulfite : ISpecies, IFormattable, IComparable, IComparable<Sulfite>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "SO3";

        [System.Runtime.Serialization.DataMember]
        internal double mValue; // canonical unit: MassFraction

        internal Sulfite(double value)
        {
            this.mValue = value;
        }

        /// <summary>
        /// The equivalent weight of Sulfite
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(40.028, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// The formula weight of Sulfite
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(80.056, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// The weight of Sulfite
        /// </summary>
        public MolarMass Weight
        {
            get { return mWeight; }
        }

        /// <summary>
        /// The equivalent weight of Sulfite
        /// </summary>
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        /// <summary>
        /// The charge of Sulfite
        /// </summary>
        public int Charge
        {
            get { return -2; }
        }

        /// <summary>
        /// The name of Sulfite in its chemical form
        /// </summary>
        public string Name
        {
            get { return Names.Sulfite; }
        }

        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        /// <summary>
        /// The type of Sulfite
        /// </summary>
        public SpeciesType Type
        {
            get { return SpeciesType.Anion; }
        }

        /// <summary>
        /// Subunits in which the Sulfite can be represented
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3; }
        }

        public Sulfite(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        { }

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

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return (ISpecies) (this * factor);
        }

        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        public override string ToString()
        {
            return this.ToString(null, null);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return this.mValue * solvent / Weight;
        }
        public static Sulfite FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Sulfite(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies) FromMolarConcentration(concentration, solvent);
        }
        public Density ToDensity(Density substanceDensity)
        {
            return this.mValue * substanceDensity;
        }

        public static Sulfite FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Sulfite(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return (ISpecies) FromDensity(speciesDensity, substanceDensity);
        }

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 
            1.0, // MassFraction
            0.01, // Percent
            1e-6, // Ppm
            1e-9, // Ppb
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, // PpmAsCaCO3
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9, // PpbAsCaCO3
            1e-6, // MilligramPerLiter
            1e-9, // MicrogramPerLiter
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, // MilligramPerLiterAsCaCO3
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9 // MicrogramPerLiterAsCaCO3
            );

        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            PpmAsCaCO3,
            PpbAsCaCO3,
            MilligramPerLiter,
            MicrogramPerLiter,
            MilligramPerLiterAsCaCO3,
            MicrogramPerLiterAsCaCO3,
        }

        private static readonly MolarMass mWeight = new MolarMass(80.056, MolarMass.Subunit.gram_per_mole);

        public static readonly Sulfite Zero = new Sulfite(0.0);

// % S t a r t   o f   h a n d   e d i t   r e g i o n % \\
        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int) Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public int CompareTo(object obj)
        {
            if (obj is Sulfite)
            {
                return this.mValue.CompareTo(((Sulfite)obj).mValue);
            }
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Sulfite"));
        }
        public int CompareTo(Sulfite other)
        {
            return this.mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Sulfite && this == (Sulfite) obj;
        }

        public static bool operator ==(Sulfite l, Sulfite r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        public static bool operator !=(Sulfite l, Sulfite r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        public static bool operator < (Sulfite l, Sulfite r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <= (Sulfite l, Sulfite r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >= (Sulfite l, Sulfite r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator > (Sulfite l, Sulfite r)
        {
            return l.mValue > r.mValue;
        }

        public static Sulfite operator +(Sulfite l, Sulfite r)
        {
            return new Sulfite(l.mValue + r.mValue);
        }

        public static Sulfite operator -(Sulfite l)
        {
            return new Sulfite(-l.mValue);
        }

        public static Sulfite operator -(Sulfite l, Sulfite r)
        {
            return new Sulfite(l.mValue - r.mValue);
        }

        public static Sulfite operator *(Sulfite l, double r)
        {
            return new Sulfite(l.mValue * r);
        }

        public static Sulfite operator *(double l, Sulfite r)
        {
            return new Sulfite(l * r.mValue);
        }

        public static MassRate operator * (Sulfite l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator * (MassRate l, Sulfite r)
        {
            return l * r.mValue;
        }

        public static Sulfite operator /(Sulfite l, double r)
        {
            return new Sulfite(l.mValue / r);
        }

        public static double operator /(Sulfite l, Sulfite r)
        {
            return l.mValue / r.mValue;
        }

        public static Sulfite operator %(Sulfite l, Sulfite r)
        {
            return new Sulfite(l.mValue % r.mValue);
        }
        
        public static Sulfite Min(Sulfite l, Sulfite r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Sulfite Max(Sulfite l, Sulfite r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
// % E n d   o f   h a n d   e d i t   r e g i o n % \\
    }
}
