using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using Velrirel.Numerics.SI;
using Velrirel.Numerics;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Volatile Suspended Solids.
    /// </summary>
    [DebuggerDisplay("{mValue} kg/kg")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [System.Runtime.Serialization.DataContract]
    public struct VolatileSuspendedSolids : ISpecies, IFormattable, IComparable, IComparable<VolatileSuspendedSolids>, IScalar<SpeciesSubunit>
    {
        internal VolatileSuspendedSolids(double value)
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
        public const string SHORT_NAME = "VSS";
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
        public string Name { get { return Names.VolatileSuspendedSolids; } }
        /// <summary>
        /// Abbreviated name of the species, usually chemical abbreviation.
        /// </summary>
        public string ShortName { get { return SHORT_NAME; } }
        /// <summary>
        /// Type of species being modeled here.
        /// </summary>
        public SpeciesType Type { get { return SpeciesType.Solid; } }
        
        public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.MilligramPerLiter; } }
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
                                                                                                     1.0E-6);   // As Mass

        /// <summary>
        /// Subunits for VolatileSuspendedSolids.
        /// </summary>
        public enum Subunit
        {
            /// <summary>
            /// Mass fraction: kg of VolatileSuspendedSolids / kg of Solution.
            /// </summary>
            MassFraction,
            /// <summary>
            /// Percent of mass fraction: kg of VolatileSuspendedSolids / kg of Solution.
            /// </summary>
            Percent,
            /// <summary>
            /// Parts per million by mass: kg of VolatileSuspendedSolids / kg of Solution * 1,000,000.
            /// </summary>
            Ppm,
            
            /// <summary>
            /// kg of Volatile Suspended Solids / m^3 of Solution * 1.0e-6.
            /// </summary>
            MilligramPerLiter
        }

        /// <summary>
        /// Value of species in base subunits.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        internal double mValue;

        /// <summary>
        /// Gets a zero value of the species.
        /// </summary>
        public static readonly VolatileSuspendedSolids Zero = new VolatileSuspendedSolids(0);

        
        /// <summary>
        /// Constructor. 
        /// </summary>
        /// <param name="value">Value in a subunit set.</param>
        /// <param name="subunit">Subunit of value.</param>
        public VolatileSuspendedSolids(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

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

        public static VolatileSuspendedSolids FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new VolatileSuspendedSolids(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static VolatileSuspendedSolids FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new VolatileSuspendedSolids(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(VolatileSuspendedSolids.Subunit), subunit.ToString());
        }

        /// <summary>
        /// Compares with another boxed value of the same species.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is VolatileSuspendedSolids)
            {
                return mValue.CompareTo(((VolatileSuspendedSolids)obj).mValue);
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "VolatileSuspendedSolids"));
        }

        /// <summary>
        /// Compares with another value of the same species.
        /// </summary>
        public int CompareTo(VolatileSuspendedSolids other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is VolatileSuspendedSolids && this == (VolatileSuspendedSolids)obj;
        }

        public static bool operator ==(VolatileSuspendedSolids l, VolatileSuspendedSolids r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        public static bool operator !=(VolatileSuspendedSolids l, VolatileSuspendedSolids r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        public static bool operator <(VolatileSuspendedSolids l, VolatileSuspendedSolids r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(VolatileSuspendedSolids l, VolatileSuspendedSolids r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(VolatileSuspendedSolids l, VolatileSuspendedSolids r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(VolatileSuspendedSolids l, VolatileSuspendedSolids r)
        {
            return l.mValue > r.mValue;
        }

        public static VolatileSuspendedSolids operator +(VolatileSuspendedSolids l, VolatileSuspendedSolids r)
        {
            return new VolatileSuspendedSolids(l.mValue + r.mValue);
        }

        public static VolatileSuspendedSolids operator -(VolatileSuspendedSolids l)
        {
            return new VolatileSuspendedSolids(-l.mValue);
        }

        public static VolatileSuspendedSolids operator -(VolatileSuspendedSolids l, VolatileSuspendedSolids r)
        {
            return new VolatileSuspendedSolids(l.mValue - r.mValue);
        }

        public static VolatileSuspendedSolids operator *(VolatileSuspendedSolids l, double r)
        {
            return new VolatileSuspendedSolids(l.mValue * r);
        }

        public static VolatileSuspendedSolids operator *(double l, VolatileSuspendedSolids r)
        {
            return new VolatileSuspendedSolids(l * r.mValue);
        }

        public static MassRate operator *(VolatileSuspendedSolids l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, VolatileSuspendedSolids r)
        {
            return l * r.mValue;
        }

        public static Mass operator *(VolatileSuspendedSolids l, Mass r)
        {
            return l.mValue * r;
        }

        public static Mass operator *(Mass l, VolatileSuspendedSolids r)
        {
            return l * r.mValue;
        }

        public static VolatileSuspendedSolids operator /(VolatileSuspendedSolids l, double r)
        {
            return new VolatileSuspendedSolids(l.mValue / r);
        }

        public static double operator /(VolatileSuspendedSolids l, VolatileSuspendedSolids r)
        {
            return l.mValue / r.mValue;
        }

        public static VolatileSuspendedSolids operator %(VolatileSuspendedSolids l, VolatileSuspendedSolids r)
        {
            return new VolatileSuspendedSolids(l.mValue % r.mValue);
        }

        /// <summary>
        /// Returns the smaller of two values.
        /// </summary>
        public static VolatileSuspendedSolids Min(VolatileSuspendedSolids l, VolatileSuspendedSolids r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Returns the larger of two values.
        /// </summary>
        public static VolatileSuspendedSolids Max(VolatileSuspendedSolids l, VolatileSuspendedSolids r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
    }

}
