using System;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Species;

// % G e n e r a t e d   f i l e   .   Do   n o t   c h a n g e   c o n t e n t s   d i r e c t l y % \\
namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Represents an amount of TAG(HSP1) in several SpeciesSubunit
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public struct TagHSP1 : ISpecies, IFormattable, IComparable, IComparable<TagHSP1>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "tagHSP1";

        [System.Runtime.Serialization.DataMember]
        internal double mValue; // canonical unit: MassFraction

        internal TagHSP1(double value)
        {
            this.mValue = value;
        }

        /// <summary>
        /// The equivalent weight of TAG(HSP1)
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(95.13235, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// The formula weight of TAG(HSP1)
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(95.13235, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// The weight of TAG(HSP1)
        /// </summary>
        public MolarMass Weight
        {
            get { return mWeight; }
        }

        /// <summary>
        /// The equivalent weight of TAG(HSP1)
        /// </summary>
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        /// <summary>
        /// The charge of TAG(HSP1)
        /// </summary>
        public int Charge
        {
            get { return -1; }
        }

        /// <summary>
        /// The name of TAG(HSP1) in its chemical form
        /// </summary>
        public string Name
        {
            get { return Names.TagHSP1; }
        }

        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        /// <summary>
        /// The type of TAG(HSP1)
        /// </summary>
        public SpeciesType Type
        {
            get { return SpeciesType.Anion; }
        }

        /// <summary>
        /// Subunits in which the TAG(HSP1) can be represented
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
        }

        public TagHSP1(double value, SpeciesSubunit subunit)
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
        public static TagHSP1 FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new TagHSP1(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies) FromMolarConcentration(concentration, solvent);
        }
        public Density ToDensity(Density substanceDensity)
        {
            return this.mValue * substanceDensity;
        }

        public static TagHSP1 FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new TagHSP1(speciesDensity / substanceDensity);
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

        private static readonly MolarMass mWeight = new MolarMass(95.13235, MolarMass.Subunit.gram_per_mole);

        public static readonly TagHSP1 Zero = new TagHSP1(0.0);

// % S t a r t   o f   h a n d   e d i t   r e g i o n % \\
        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int) Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public int CompareTo(object obj)
        {
            if (obj is TagHSP1)
            {
                return this.mValue.CompareTo(((TagHSP1)obj).mValue);
            }
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "TagHSP1"));
        }
        public int CompareTo(TagHSP1 other)
        {
            return this.mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is TagHSP1 && this == (TagHSP1) obj;
        }

        public static bool operator ==(TagHSP1 l, TagHSP1 r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        public static bool operator !=(TagHSP1 l, TagHSP1 r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        public static bool operator < (TagHSP1 l, TagHSP1 r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <= (TagHSP1 l, TagHSP1 r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >= (TagHSP1 l, TagHSP1 r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator > (TagHSP1 l, TagHSP1 r)
        {
            return l.mValue > r.mValue;
        }

        public static TagHSP1 operator +(TagHSP1 l, TagHSP1 r)
        {
            return new TagHSP1(l.mValue + r.mValue);
        }

        public static TagHSP1 operator -(TagHSP1 l)
        {
            return new TagHSP1(-l.mValue);
        }

        public static TagHSP1 operator -(TagHSP1 l, TagHSP1 r)
        {
            return new TagHSP1(l.mValue - r.mValue);
        }

        public static TagHSP1 operator *(TagHSP1 l, double r)
        {
            return new TagHSP1(l.mValue * r);
        }

        public static TagHSP1 operator *(double l, TagHSP1 r)
        {
            return new TagHSP1(l * r.mValue);
        }

        public static MassRate operator * (TagHSP1 l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator * (MassRate l, TagHSP1 r)
        {
            return l * r.mValue;
        }

        public static TagHSP1 operator /(TagHSP1 l, double r)
        {
            return new TagHSP1(l.mValue / r);
        }

        public static double operator /(TagHSP1 l, TagHSP1 r)
        {
            return l.mValue / r.mValue;
        }

        public static TagHSP1 operator %(TagHSP1 l, TagHSP1 r)
        {
            return new TagHSP1(l.mValue % r.mValue);
        }
        
        public static TagHSP1 Min(TagHSP1 l, TagHSP1 r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static TagHSP1 Max(TagHSP1 l, TagHSP1 r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
// % E n d   o f   h a n d   e d i t   r e g i o n % \\
    }
}
