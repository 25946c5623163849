namespace Bratero.Modeling.Species
{
    using Velrirel.Numerics;
    using Velrirel.Numerics.SI;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.Serialization;


    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct PotassiumHydroxide : ISpecies, IFormattable, IComparable, IComparable<PotassiumHydroxide>, IScalar<SpeciesSubunit>
    {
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
            MilliEquivalentPerLiter,
        }

        public static readonly Conversion<Subunit> Conversions;
        static readonly MolarMass mWeight;

        internal PotassiumHydroxide(double value)
        {
            mValue = value;
        }

        #region Members

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(56.1056, MolarMass.Subunit.gram_per_mole); }
        }
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(56.1056, MolarMass.Subunit.gram_per_mole); }
        }
        public MolarMass Weight
        {
            get { return mWeight; }
        }
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        public int Charge
        {
            get { return 1; }
        }

        public string Name
        {
            get { return Names.PotassiumHydroxide; }
        }

        public const string SHORT_NAME = "KOH";
        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        public SpeciesType Type
        {
            get { return SpeciesType.Solid; }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return (SpeciesSubunit.Percent |
                        SpeciesSubunit.Ppm |
                        SpeciesSubunit.Ppb |
                        SpeciesSubunit.PpmAsCaCO3 |
                        SpeciesSubunit.PpbAsCaCO3 |
                        SpeciesSubunit.MilligramPerLiter |
                        SpeciesSubunit.MicrogramPerLiter |
                        SpeciesSubunit.MilligramPerLiterAsCaCO3 |
                        SpeciesSubunit.MicrogramPerLiterAsCaCO3 |
                        SpeciesSubunit.MilliEquivalentPerLiter);
            }
        }

        public double InfiniteDilutionConductivityContribution
        {
            get { return 0.0; }
        }
        public double ConductivityContributionSlope
        {
            get { return 0.0; }
        }
        #endregion
        #region Constructors and Fields

        public PotassiumHydroxide(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

        [DataMember]
        internal double mValue;

        public static readonly PotassiumHydroxide Zero;
        #endregion
        #region Functions

        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }

        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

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
            return Conversions.ToString(mValue);
        }
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue,format,provider);
        }
        /// <summary>
        /// Converts the <see cref="PotassiumHydroxide"/> to a <see cref="MolarConcentration"/> using the specified solvent mass concentration, as a <see cref="Density"/>, e.g. for a 95% 192.0g/L sulfuric acid, use new Density(192,DensityUnit.GramPerLiter).
        /// </summary>
        /// <param name="solvent">the species' solvent mass concentration</param>
        /// <returns>a <see cref="MolarConcentration"/></returns>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }
        /// <summary>
        /// Converts the specified <see cref="MolarConcentration"/> to a <see cref="PotassiumHydroxide"/> based on the specified solvent mass concentration, as a <see cref="Density"/>, e.g. for a 95% 192.0g/L sulfuric acid, use new Density(192,DensityUnit.GramPerLiter).
        /// </summary>
        /// <param name="concentration">the species' <see cref="MolarConcentration"/></param>
        /// <param name="solvent">the species' solvent mass concentration</param>
        /// <returns>a <see cref="PotassiumHydroxide"/></returns>
        public static PotassiumHydroxide FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new PotassiumHydroxide(concentration * mWeight / solvent); 
        }
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Converts the current <see cref="PotassiumHydroxide"/> instance to a <see cref="Density"/> using the specified substance density. The substance density represents the solvent mixture in which the species is dissolved.
        /// For example, if the species is a 95% sulfuric acid solution with a density of 192.0 g/L in water, you would use new Density(192, DensityUnit.GramPerLiter) as the substance density.
        /// </summary>
        /// <param name="substanceDensity">The substance density to be used for the conversion from species to density.</param>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Converts the specified density to a <see cref="PotassiumHydroxide"/> using the specified substance density. The substance density represents the solvent mixture in which the species is dissolved.
        /// For example, if the species is a 95% sulfuric acid solution with a density of 192.0 g/L in water, you would use new Density(192, DensityUnit.GramPerLiter) as the substance density.
        /// </summary>
        /// <param name="speciesDensity">The density of the species.</param>
        /// <param name="substanceDensity">The substance density representing the solvent mixture in which the species is dissolved.</param>
        /// <returns>A <see cref="PotassiumHydroxide"/> instance representing the converted species based on the specified densities.</returns>
        public static PotassiumHydroxide FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new PotassiumHydroxide(speciesDensity / substanceDensity); 
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
        #endregion
        #region Interface Implementations

        public int CompareTo(object obj)
        {
            if (!(obj is PotassiumHydroxide)) throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,Exceptions.MustBeOfType,"PotassiumHydroxide"));
            return mValue.CompareTo(((PotassiumHydroxide)obj).mValue);
        }

        public int CompareTo(PotassiumHydroxide other)
        {
            return mValue.CompareTo(other.mValue);
        }
        #endregion
        #region Operator Overloads

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            return obj is PotassiumHydroxide && this == (PotassiumHydroxide)obj;
        }
        public static bool operator ==(PotassiumHydroxide l, PotassiumHydroxide r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }
        public static bool operator !=(PotassiumHydroxide l, PotassiumHydroxide r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }
        public static bool operator <(PotassiumHydroxide l, PotassiumHydroxide r)
        {
            return l.mValue < r.mValue;
        }
        public static bool operator <=(PotassiumHydroxide l, PotassiumHydroxide r)
        {
            return l.mValue <= r.mValue || l == r;
        }
        public static bool operator >=(PotassiumHydroxide l, PotassiumHydroxide r)
        {
            return l.mValue >= r.mValue || l == r;
        }
        public static bool operator >(PotassiumHydroxide l, PotassiumHydroxide r)
        {
            return l.mValue > r.mValue;
        }
        public static PotassiumHydroxide operator +(PotassiumHydroxide l, PotassiumHydroxide r)
        {
            return new PotassiumHydroxide(l.mValue + r.mValue);
        }
        public static PotassiumHydroxide operator -(PotassiumHydroxide l)
        {
            return new PotassiumHydroxide(-l.mValue);
        }
        public static PotassiumHydroxide operator -(PotassiumHydroxide l, PotassiumHydroxide r)
        {
            return new PotassiumHydroxide(l.mValue - r.mValue);
        }
        public static PotassiumHydroxide operator *(PotassiumHydroxide l, double r)
        {
            return new PotassiumHydroxide(l.mValue * r);
        }
        public static PotassiumHydroxide operator *(double l, PotassiumHydroxide r)
        {
            return new PotassiumHydroxide(l * r.mValue);
        }
        public static MassRate operator *(PotassiumHydroxide l, MassRate r)
        {
            return l.mValue * r;
        }
        public static MassRate operator *(MassRate l, PotassiumHydroxide r)
        {
            return l * r.mValue;
        }
        public static Mass operator *(PotassiumHydroxide l, Mass r)
        {
            return l.mValue * r;
        }
        public static Mass operator *(Mass l, PotassiumHydroxide r)
        {
            return l * r.mValue;
        }
        public static PotassiumHydroxide operator /(PotassiumHydroxide l, double r)
        {
            return new PotassiumHydroxide(l.mValue / r);
        }
        public static double operator /(PotassiumHydroxide l, PotassiumHydroxide r)
        {
            return l.mValue / r.mValue;
        }
        public static PotassiumHydroxide operator %(PotassiumHydroxide l, PotassiumHydroxide r)
        {
            return new PotassiumHydroxide(l.mValue % r.mValue);
        }

         /// <summary>
         /// Compares two instances of <see cref="PotassiumHydroxide"/> and returns the value of the first parameters if it is smaller than the second parameter, otherwise it returns the value of the second parameter.
         /// </summary>
         /// <param name="l">The first <see cref="PotassiumHydroxide"/> instance to compare.</param>
         /// <param name="r">The second <see cref="PotassiumHydroxide"/> instance to compare.</param>
        public static PotassiumHydroxide Min(PotassiumHydroxide l,PotassiumHydroxide r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static PotassiumHydroxide Max(PotassiumHydroxide l, PotassiumHydroxide r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion

        static PotassiumHydroxide()
        {
            var abbreviations = Abbreviations.ResourceManager;
            var descriptions = Descriptions.ResourceManager;

            var factors = new double[] {
                1.0,            1e-2,               1e-6,       1e-9,               0.0, 0.0, 1e-6,         1e-9,           0, 0, 0};
                factors[4] =    EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6; 
                factors[5] =    EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9;
                factors[8] =    EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6; 
                factors[9] =    EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9; 
                factors[10] =   EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole]     * 1e-6; 

            Conversions = new ProportionalConversion<Subunit>(abbreviations, descriptions, factors);
            mWeight = new MolarMass(56.1056, MolarMass.Subunit.gram_per_mole);
            Zero = new PotassiumHydroxide(0.0);
        }
    }
}
