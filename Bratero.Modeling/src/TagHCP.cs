using System;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Species;

// % G e n e r a t e d   f i l e   .   Do   n o t   c h a n g e   c o n t e n t s   d i r e c t l y % \\
namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Represents an amount of TAG(HCP) in several SpeciesSubunit
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public struct TagHCP : ISpecies, IFormattable, IComparable, IComparable<TagHCP>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "tagHCP";

        [System.Runtime.Serialization.DataMember]
        internal double mValue; // canonical unit: MassFraction

        internal TagHCP(double value)
        {
            this.mValue = value;
        }

        /// <summary>
        /// The equivalent weight of TAG(HCP)
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(126.1383, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// The formula weight of TAG(HCP)
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(126.1383, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// The weight of TAG(HCP)
        /// </summary>
        public MolarMass Weight
        {
            get { return mWeight; }
        }

        /// <summary>
        /// The equivalent weight of TAG(HCP)
        /// </summary>
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        /// <summary>
        /// The charge of TAG(HCP)
        /// </summary>
        public int Charge
        {
            get { return -1; }
        }

        /// <summary>
        /// The name of TAG(HCP) in its chemical form
        /// </summary>
        public string Name
        {
            get { return Names.TagHCP; }
        }

        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        /// <summary>
        /// The type of TAG(HCP)
        /// </summary>
        public SpeciesType Type
        {
            get { return SpeciesType.Anion; }
        }

        /// <summary>
        /// Subunits in which the TAG(HCP) can be represented
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
        }

        public TagHCP(double value, SpeciesSubunit subunit)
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
        public static TagHCP FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new TagHCP(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies) FromMolarConcentration(concentration, solvent);
        }
        public Density ToDensity(Density substanceDensity)
        {
            return this.mValue * substanceDensity;
        }

        public static TagHCP FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new TagHCP(speciesDensity / substanceDensity);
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
            1e-6, // MilligramPerLiter
            1e-9 // MicrogramPerLiter
            );

        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            MilligramPerLiter,
            MicrogramPerLiter,
        }

        private static readonly MolarMass mWeight = new MolarMass(126.1383, MolarMass.Subunit.gram_per_mole);

        public static readonly TagHCP Zero = new TagHCP(0.0);

// % S t a r t   o f   h a n d   e d i t   r e g i o n % \\
        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int) Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public int CompareTo(object obj)
        {
            if (obj is TagHCP)
            {
                return this.mValue.CompareTo(((TagHCP)obj).mValue);
            }
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "TagHCP"));
        }
        public int CompareTo(TagHCP other)
        {
            return this.mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is TagHCP && this == (TagHCP) obj;
        }

        public static bool operator ==(TagHCP l, TagHCP r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        public static bool operator !=(TagHCP l, TagHCP r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        public static bool operator < (TagHCP l, TagHCP r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <= (TagHCP l, TagHCP r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >= (TagHCP l, TagHCP r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator > (TagHCP l, TagHCP r)
        {
            return l.mValue > r.mValue;
        }

        public static TagHCP operator +(TagHCP l, TagHCP r)
        {
            return new TagHCP(l.mValue + r.mValue);
        }

        public static TagHCP operator -(TagHCP l)
        {
            return new TagHCP(-l.mValue);
        }

        public static TagHCP operator -(TagHCP l, TagHCP r)
        {
            return new TagHCP(l.mValue - r.mValue);
        }

        public static TagHCP operator *(TagHCP l, double r)
        {
            return new TagHCP(l.mValue * r);
        }

        public static TagHCP operator *(double l, TagHCP r)
        {
            return new TagHCP(l * r.mValue);
        }

        public static MassRate operator * (TagHCP l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator * (MassRate l, TagHCP r)
        {
            return l * r.mValue;
        }

        public static TagHCP operator /(TagHCP l, double r)
        {
            return new TagHCP(l.mValue / r);
        }

        public static double operator /(TagHCP l, TagHCP r)
        {
            return l.mValue / r.mValue;
        }

        public static TagHCP operator %(TagHCP l, TagHCP r)
        {
            return new TagHCP(l.mValue % r.mValue);
        }
        
        public static TagHCP Min(TagHCP l, TagHCP r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static TagHCP Max(TagHCP l, TagHCP r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
// % E n d   o f   h a n d   e d i t   r e g i o n % \\
    }
}
