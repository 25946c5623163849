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
    public struct PropionicAcid : ISpecies, IFormattable, IComparable, IComparable<PropionicAcid>, IScalar<SpeciesSubunit>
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

        internal PropionicAcid(double value)
        {
            mValue = value;
        }

        #region Members

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(74.07854, MolarMass.Subunit.gram_per_mole); }
        }
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(74.07854, MolarMass.Subunit.gram_per_mole); }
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
            get { return 0; }
        }

        public string Name
        {
            get { return Names.PropionicAcid; }
        }

        public const string SHORT_NAME = "C3H6O2";
        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        public SpeciesType Type
        {
            get { return SpeciesType.Other; }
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

        public PropionicAcid(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

        [DataMember]
        internal double mValue;

        public static readonly PropionicAcid Zero;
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
        /// Converts the <see cref="PropionicAcid"/> to a <see cref="MolarConcentration"/> using the specified solvent mass concentration, as a <see cref="Density"/>, e.g. for a 95% 192.0g/L sulfuric acid, use new Density(192,DensityUnit.GramPerLiter).
        /// </summary>
        /// <param name="solvent">the species' solvent mass concentration</param>
        /// <returns>a <see cref="MolarConcentration"/></returns>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }
        /// <summary>
        /// Converts the specified <see cref="MolarConcentration"/> to a <see cref="PropionicAcid"/> based on the specified solvent mass concentration, as a <see cref="Density"/>, e.g. for a 95% 192.0g/L sulfuric acid, use new Density(192,DensityUnit.GramPerLiter).
        /// </summary>
        /// <param name="concentration">the species' <see cref="MolarConcentration"/></param>
        /// <param name="solvent">the species' solvent mass concentration</param>
        /// <returns>a <see cref="PropionicAcid"/></returns>
        public static PropionicAcid FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new PropionicAcid(concentration * mWeight / solvent); 
        }
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Converts the current <see cref="PropionicAcid"/> instance to a <see cref="Density"/> using the specified substance density. The substance density represents the solvent mixture in which the species is dissolved.
        /// For example, if the species is a 95% sulfuric acid solution with a density of 192.0 g/L in water, you would use new Density(192, DensityUnit.GramPerLiter) as the substance density.
        /// </summary>
        /// <param name="substanceDensity">The substance density to be used for the conversion from species to density.</param>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Converts the specified density to a <see cref="PropionicAcid"/> using the specified substance density. The substance density represents the solvent mixture in which the species is dissolved.
        /// For example, if the species is a 95% sulfuric acid solution with a density of 192.0 g/L in water, you would use new Density(192, DensityUnit.GramPerLiter) as the substance density.
        /// </summary>
        /// <param name="speciesDensity">The density of the species.</param>
        /// <param name="substanceDensity">The substance density representing the solvent mixture in which the species is dissolved.</param>
        /// <returns>A <see cref="PropionicAcid"/> instance representing the converted species based on the specified densities.</returns>
        public static PropionicAcid FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new PropionicAcid(speciesDensity / substanceDensity); 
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
            if (!(obj is PropionicAcid)) throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,Exceptions.MustBeOfType,"PropionicAcid"));
            return mValue.CompareTo(((PropionicAcid)obj).mValue);
        }

        public int CompareTo(PropionicAcid other)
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
            return obj is PropionicAcid && this == (PropionicAcid)obj;
        }
        public static bool operator ==(PropionicAcid l, PropionicAcid r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }
        public static bool operator !=(PropionicAcid l, PropionicAcid r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }
        public static bool operator <(PropionicAcid l, PropionicAcid r)
        {
            return l.mValue < r.mValue;
        }
        public static bool operator <=(PropionicAcid l, PropionicAcid r)
        {
            return l.mValue <= r.mValue || l == r;
        }
        public static bool operator >=(PropionicAcid l, PropionicAcid r)
        {
            return l.mValue >= r.mValue || l == r;
        }
        public static bool operator >(PropionicAcid l, PropionicAcid r)
        {
            return l.mValue > r.mValue;
        }
        public static PropionicAcid operator +(PropionicAcid l, PropionicAcid r)
        {
            return new PropionicAcid(l.mValue + r.mValue);
        }
        public static PropionicAcid operator -(PropionicAcid l)
        {
            return new PropionicAcid(-l.mValue);
        }
        public static PropionicAcid operator -(PropionicAcid l, PropionicAcid r)
        {
            return new PropionicAcid(l.mValue - r.mValue);
        }
        public static PropionicAcid operator *(PropionicAcid l, double r)
        {
            return new PropionicAcid(l.mValue * r);
        }
        public static PropionicAcid operator *(double l, PropionicAcid r)
        {
            return new PropionicAcid(l * r.mValue);
        }
        public static MassRate operator *(PropionicAcid l, MassRate r)
        {
            return l.mValue * r;
        }
        public static MassRate operator *(MassRate l, PropionicAcid r)
        {
            return l * r.mValue;
        }
        public static Mass operator *(PropionicAcid l, Mass r)
        {
            return l.mValue * r;
        }
        public static Mass operator *(Mass l, PropionicAcid r)
        {
            return l * r.mValue;
        }
        public static PropionicAcid operator /(PropionicAcid l, double r)
        {
            return new PropionicAcid(l.mValue / r);
        }
        public static double operator /(PropionicAcid l, PropionicAcid r)
        {
            return l.mValue / r.mValue;
        }
        public static PropionicAcid operator %(PropionicAcid l, PropionicAcid r)
        {
            return new PropionicAcid(l.mValue % r.mValue);
        }

         /// <summary>
         /// Compares two instances of <see cref="PropionicAcid"/> and returns the value of the first parameters if it is smaller than the second parameter, otherwise it returns the value of the second parameter.
         /// </summary>
         /// <param name="l">The first <see cref="PropionicAcid"/> instance to compare.</param>
         /// <param name="r">The second <see cref="PropionicAcid"/> instance to compare.</param>
        public static PropionicAcid Min(PropionicAcid l,PropionicAcid r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static PropionicAcid Max(PropionicAcid l, PropionicAcid r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion

        static PropionicAcid()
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
            mWeight = new MolarMass(74.07854, MolarMass.Subunit.gram_per_mole);
            Zero = new PropionicAcid(0.0);
        }
    }
}
