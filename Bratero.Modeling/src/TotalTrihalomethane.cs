using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using Velrirel.Numerics.SI;
using Velrirel.Numerics;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Total Trihalomethane.
    /// </summary>
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [System.Runtime.Serialization.DataContract]
    public struct TotalTrihalomethane : ISpecies, IFormattable, IComparable, IComparable<TotalTrihalomethane>, IScalar<SpeciesSubunit>
    {
        internal TotalTrihalomethane(double value)
        {
            mValue = value;
        }
        /// <summary>
        /// Equivalent weight of species.
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(1, MolarMass.Subunit.gram_per_mole); } }
        /// <summary>
        /// Formula weight of species.
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(1, MolarMass.Subunit.gram_per_mole); } }
        /// <summary>
        /// Shortened name of the comp for use in debugging and other tools.
        /// </summary>
        public const string SHORT_NAME = "TTHM";
        /// <summary>
        /// Molar mass of substance.
        /// </summary>
        private static readonly MolarMass mWeight = new MolarMass(1, MolarMass.Subunit.gram_per_mole);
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
        public string Name { get { return Names.TotalTrihalomethane; } }
        /// <summary>
        /// Abbreviated name of the species, usually chemical abbreviation.
        /// </summary>
        public string ShortName { get { return SHORT_NAME; } }
        /// <summary>
        /// Type of species being modeled here.
        /// </summary>
        public SpeciesType Type { get { return SpeciesType.Other; } }
        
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
        /// Subunits for TotalTrihalomethane.
        /// </summary>
        public enum Subunit
        {
            /// <summary>
            /// Mass fraction: kg of TotalTrihalomethane / kg of Solution.
            /// </summary>
            MassFraction,
            /// <summary>
            /// Percent of mass fraction: kg of TotalTrihalomethane / kg of Solution.
            /// </summary>
            Percent,
            /// <summary>
            /// Parts per million by mass: kg of TotalTrihalomethane / kg of Solution * 1,000,000.
            /// </summary>
            Ppm,
            /// <summary>
            /// Parts per biilion by mass: kg of TotalTrihalomethane / kg of Solution * 1,000,000,000.
            /// </summary>
            Ppb,
            /// <summary>
            /// Parts per million by mass as calcium carbonate: kg of TotalTrihalomethane as calcium carbonate/ kg of Solution * 1,000,000.
            /// </summary>
            PpmAsCaCO3,
            /// <summary>
            /// Parts per biilion by mass: kg of TotalTrihalomethane as calcium carbonate / kg of Solution * 1,000,000,000.
            /// </summary>
            PpbAsCaCO3,
            
            /// <summary>
            /// kg of TotalTrihalomethen / m^3 of Solution * 1.0e-6.
            /// </summary>
            MilligramPerLiter,    
            /// <summary>
            /// kg of TotalTrihalomethen / m^3 of Solution * 1.0e-9.
            /// </summary>
            MicrogramPerLiter, 
            /// <summary>
            /// kg of TotalTrihalomethen as calcium carbonate / m^3 of Solution * 1.0e-6.
            /// </summary>
            MilligramPerLiterAsCaCO3,    
            /// <summary>
            /// kg of TotalTrihalomethen as calcium carbonate / m^3 of Solution * 1.0e-9.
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
        public static readonly TotalTrihalomethane Zero = new TotalTrihalomethane(0);

        
        /// <summary>
        /// Constructor. 
        /// </summary>
        /// <param name="value">Value in a subunit set.</param>
        /// <param name="subunit">Subunit of value.</param>
        public TotalTrihalomethane(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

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

        public static TotalTrihalomethane FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new TotalTrihalomethane(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static TotalTrihalomethane FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new TotalTrihalomethane(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(TotalTrihalomethane.Subunit), subunit.ToString());
        }

        /// <summary>
        /// Compares with another boxed value of the same species.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is TotalTrihalomethane)
            {
                return mValue.CompareTo(((TotalTrihalomethane)obj).mValue);
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "TotalTrihalomethane"));
        }

        /// <summary>
        /// Compares with another value of the same species.
        /// </summary>
        public int CompareTo(TotalTrihalomethane other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is TotalTrihalomethane && this == (TotalTrihalomethane)obj;
        }

        public static bool operator ==(TotalTrihalomethane l, TotalTrihalomethane r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        public static bool operator !=(TotalTrihalomethane l, TotalTrihalomethane r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        public static bool operator <(TotalTrihalomethane l, TotalTrihalomethane r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(TotalTrihalomethane l, TotalTrihalomethane r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(TotalTrihalomethane l, TotalTrihalomethane r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(TotalTrihalomethane l, TotalTrihalomethane r)
        {
            return l.mValue > r.mValue;
        }

        public static TotalTrihalomethane operator +(TotalTrihalomethane l, TotalTrihalomethane r)
        {
            return new TotalTrihalomethane(l.mValue + r.mValue);
        }

        public static TotalTrihalomethane operator -(TotalTrihalomethane l)
        {
            return new TotalTrihalomethane(-l.mValue);
        }

        public static TotalTrihalomethane operator -(TotalTrihalomethane l, TotalTrihalomethane r)
        {
            return new TotalTrihalomethane(l.mValue - r.mValue);
        }

        public static TotalTrihalomethane operator *(TotalTrihalomethane l, double r)
        {
            return new TotalTrihalomethane(l.mValue * r);
        }

        public static TotalTrihalomethane operator *(double l, TotalTrihalomethane r)
        {
            return new TotalTrihalomethane(l * r.mValue);
        }

        public static MassRate operator *(TotalTrihalomethane l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, TotalTrihalomethane r)
        {
            return l * r.mValue;
        }

        public static Mass operator *(TotalTrihalomethane l, Mass r)
        {
            return l.mValue * r;
        }

        public static Mass operator *(Mass l, TotalTrihalomethane r)
        {
            return l * r.mValue;
        }

        public static TotalTrihalomethane operator /(TotalTrihalomethane l, double r)
        {
            return new TotalTrihalomethane(l.mValue / r);
        }

        public static double operator /(TotalTrihalomethane l, TotalTrihalomethane r)
        {
            return l.mValue / r.mValue;
        }

        public static TotalTrihalomethane operator %(TotalTrihalomethane l, TotalTrihalomethane r)
        {
            return new TotalTrihalomethane(l.mValue % r.mValue);
        }

        /// <summary>
        /// Returns the smaller of two values.
        /// </summary>
        public static TotalTrihalomethane Min(TotalTrihalomethane l, TotalTrihalomethane r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Returns the larger of two values.
        /// </summary>
        public static TotalTrihalomethane Max(TotalTrihalomethane l, TotalTrihalomethane r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
    }

}
