using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using Velrirel.Numerics.SI;
using Velrirel.Numerics;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Vinylacetylene.
    /// </summary>
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [System.Runtime.Serialization.DataContract]
    public struct Vinylacetylene : ISpecies, IFormattable, IComparable, IComparable<Vinylacetylene>, IScalar<SpeciesSubunit>
    {
        internal Vinylacetylene(double value)
        {
            mValue = value;
        }
        /// <summary>
        /// Equivalent weight of species.
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(52.075, MolarMass.Subunit.gram_per_mole); } }
        /// <summary>
        /// Formula weight of species.
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(52.075, MolarMass.Subunit.gram_per_mole); } }
        /// <summary>
        /// Shortened name of the comp for use in debugging and other tools.
        /// </summary>
        public const string SHORT_NAME = "C4H4";
        /// <summary>
        /// Molar mass of substance.
        /// </summary>
        private static readonly MolarMass mWeight = new MolarMass(52.075, MolarMass.Subunit.gram_per_mole);
        /// <summary>
        /// Molar mass of substance.
        /// </summary>
        public MolarMass Weight { get { return mWeight; } }
        /// <summary>
        /// Equiv weight is same as formula weight.
        /// </summary>
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
        /// <summary>
        /// No charge.
        /// </summary>
        public int Charge { get { return 0; } }
        /// <summary>
        /// Full name of species.
        /// </summary>
        public string Name { get { return Names.Vinylacetylene; } }
        /// <summary>
        /// Abbreviated name of the species, usually chemical abbreviation.
        /// </summary>
        public string ShortName { get { return SHORT_NAME; } }
        /// <summary>
        /// Type of species being modeled here.
        /// </summary>
        public SpeciesType Type { get { return SpeciesType.Volatile; } }
        
        public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilliEquivalentPerLiter; } }
        /// <summary>
        /// Infinite Dilution Conductance values as a function of charge
        /// </summary>                
        public double InfiniteDilutionConductivityContribution { get { return 0.00; } }
        /// <summary>
        /// Ion Conductivity value as a function of kilograms/liter
        /// </summary>                
        public double ConductivityContributionSlope { get { return 0.00; } }

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager,
                                                                                                     Descriptions.ResourceManager,
                                                                                                     1.0,       // Mass Fraction
                                                                                                     1.0/100.0, // Percent
                                                                                                     1.0E-6,    // PPM
                                                                                                     1E-9,      // PPB
                                                                                                     EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1.0e-6,
                                                                                                     EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1.0e-9,
                                                                                                     1.0E-6,       // As Mass
                                                                                                     1E-9,       // As Mass
                                                                                                     EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1.0e-6,
                                                                                                     EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1.0e-9,
                                                                                                     EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole]*1.0E-6);

        /// <summary>
        /// Subunits for Vinylacetylene.
        /// </summary>
        public enum Subunit
        {
            /// <summary>
            /// Mass fraction: kg of Vinylacetylene / kg of Solution.
            /// </summary>
            MassFraction,
            /// <summary>
            /// Percent of mass fraction: kg of Vinylacetylene / kg of Solution.
            /// </summary>
            Percent,
            /// <summary>
            /// Parts per million by mass: kg of Vinylacetylene / kg of Solution * 1,000,000.
            /// </summary>
            Ppm,
            /// <summary>
            /// Parts per biilion by mass: kg of Vinylacetylene / kg of Solution * 1,000,000,000.
            /// </summary>
            Ppb,
            /// <summary>
            /// Parts per million by mass as calcium carbonate: kg of Vinylacetylene as calcium carbonate/ kg of Solution * 1,000,000.
            /// </summary>
            PpmAsCaCO3,
            /// <summary>
            /// Parts per biilion by mass: kg of Vinylacetylene as calcium carbonate / kg of Solution * 1,000,000,000.
            /// </summary>
            PpbAsCaCO3,
            
            /// <summary>
            /// kg of Vinylacetylen / m^3 of Solution * 1.0e-6.
            /// </summary>
            MilligramPerLiter,    
            /// <summary>
            /// kg of Vinylacetylen / m^3 of Solution * 1.0e-9.
            /// </summary>
            MicrogramPerLiter, 
            /// <summary>
            /// kg of Vinylacetylen as calcium carbonate / m^3 of Solution * 1.0e-6.
            /// </summary>
            MilligramPerLiterAsCaCO3,    
            /// <summary>
            /// kg of Vinylacetylen as calcium carbonate / m^3 of Solution * 1.0e-9.
            /// </summary>
            MicrogramPerLiterAsCaCO3,
            MilliEquivalentPerLiter
        }

        /// <summary>
        /// Value of species in base subunits.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        internal double mValue;

        /// <summary>
        /// Gets a zero value of the species.
        /// </summary>
        public static readonly Vinylacetylene Zero = new Vinylacetylene(0);

        
        /// <summary>
        /// Constructor. 
        /// </summary>
        /// <param name="value">Value in a subunit set.</param>
        /// <param name="subunit">Subunit of value.</param>
        public Vinylacetylene(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

        /// <summary>
        /// Gets the value of the species in the given subunits.
        /// </summary>
        public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }

        /// <summary>
        /// Gets the value of the species in the given subunits.
        /// </summary>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        /// <summary>
        /// Gets the value of the species in the given subunits.
        /// </summary>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }
        public string ToString(string format, System.IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static Vinylacetylene FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Vinylacetylene(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Vinylacetylene FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Vinylacetylene(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Vinylacetylene.Subunit), subunit.ToString());
        }

        /// <summary>
        /// Compares with another boxed value of the same species.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is Vinylacetylene)
            {
                return mValue.CompareTo(((Vinylacetylene)obj).mValue);
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Vinylacetylene"));
        }

        /// <summary>
        /// Compares with another value of the same species.
        /// </summary>
        public int CompareTo(Vinylacetylene other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Vinylacetylene && this == (Vinylacetylene)obj;
        }

        public static bool operator ==(Vinylacetylene l, Vinylacetylene r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        public static bool operator !=(Vinylacetylene l, Vinylacetylene r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        public static bool operator <(Vinylacetylene l, Vinylacetylene r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Vinylacetylene l, Vinylacetylene r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Vinylacetylene l, Vinylacetylene r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Vinylacetylene l, Vinylacetylene r)
        {
            return l.mValue > r.mValue;
        }

        public static Vinylacetylene operator +(Vinylacetylene l, Vinylacetylene r)
        {
            return new Vinylacetylene(l.mValue + r.mValue);
        }

        public static Vinylacetylene operator -(Vinylacetylene l)
        {
            return new Vinylacetylene(-l.mValue);
        }

        public static Vinylacetylene operator -(Vinylacetylene l, Vinylacetylene r)
        {
            return new Vinylacetylene(l.mValue - r.mValue);
        }

        public static Vinylacetylene operator *(Vinylacetylene l, double r)
        {
            return new Vinylacetylene(l.mValue * r);
        }

        public static Vinylacetylene operator *(double l, Vinylacetylene r)
        {
            return new Vinylacetylene(l * r.mValue);
        }

        public static MassRate operator *(Vinylacetylene l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Vinylacetylene r)
        {
            return l * r.mValue;
        }

        public static Mass operator *(Vinylacetylene l, Mass r)
        {
            return l.mValue * r;
        }

        public static Mass operator *(Mass l, Vinylacetylene r)
        {
            return l * r.mValue;
        }

        public static Vinylacetylene operator /(Vinylacetylene l, double r)
        {
            return new Vinylacetylene(l.mValue / r);
        }

        public static double operator /(Vinylacetylene l, Vinylacetylene r)
        {
            return l.mValue / r.mValue;
        }

        public static Vinylacetylene operator %(Vinylacetylene l, Vinylacetylene r)
        {
            return new Vinylacetylene(l.mValue % r.mValue);
        }

        /// <summary>
        /// Returns the smaller of two values.
        /// </summary>
        public static Vinylacetylene Min(Vinylacetylene l, Vinylacetylene r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Returns the larger of two values.
        /// </summary>
        public static Vinylacetylene Max(Vinylacetylene l, Vinylacetylene r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
    }

}
