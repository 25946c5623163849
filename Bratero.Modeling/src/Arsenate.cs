using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// A data type intended to represent Arsenate. All math operations are intended to be used with 
    /// <see cref="SpeciesSubunit.Ppm"/> of the instances involved. Other methods are defined for conversion to 
    /// and from other units and other <see cref="ISpecies" />.
    /// </summary>
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct Arsenate : ISpecies, IFormattable, IComparable, IComparable<Arsenate>, IScalar<SpeciesSubunit>
    {
        #region Constructors

        internal Arsenate(double value)
        {
            mValue = value;
        }

        #endregion
        #region Fields

        public const string SHORT_NAME = "AsO4";

        [DataMember]
        internal double mValue;

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(46.3064, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT    { get { return new MolarMass(138.9192, MolarMass.Subunit.gram_per_mole); } }

        /// <summary>
        /// Gets this sepcies molar mass.
        /// </summary>
        public MolarMass Weight { get { return mWeight; } }


        /// <summary>
        /// Gets this species equivalent weight.
        /// </summary>
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return -3; } }

        public string Name { get { return Names.Arsenate; } }

        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Anion; } }

        public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3; } }

               
        #endregion
        #region Options

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        #endregion

        #region ISpecies Implementation

        public Arsenate(double value, SpeciesSubunit subunit) : 
            this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        /// <summary>
        /// Slices this species using the <see cref="SpeciesSubunit" />.
        /// </summary>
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
            return this * factor;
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

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static Arsenate FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Arsenate(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Arsenate FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Arsenate(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }


        #endregion
        #region IComparable Implementation

        public int CompareTo(object obj)
        {
            if (obj is Arsenate)
            {
                return mValue.CompareTo(((Arsenate)obj).mValue);
            }
            else
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    Exceptions.MustBeOfType, "Arsenate"));
            }

        }

        #endregion
        #region IComparable<Arsenate> Implementation

        public int CompareTo(Arsenate other)
        {
            return mValue.CompareTo(other.mValue);
        }

        #endregion
        #region IEquatable<Arsenate> Implementation

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Arsenate
                && this == ((Arsenate)obj);
        }

        public static bool operator ==(Arsenate l, Arsenate r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static bool operator !=(Arsenate l, Arsenate r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        #endregion
        #region IEquatable<Arsenate> Implementation

        public static bool operator <(Arsenate l, Arsenate r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Arsenate l, Arsenate r)
        {
            return (l.mValue <= r.mValue) || l == r;
        }

        public static bool operator >=(Arsenate l, Arsenate r)
        {
            return (l.mValue >= r.mValue) || l == r;
        }

        public static bool operator >(Arsenate l, Arsenate r)
        {
            return l.mValue > r.mValue;
        }
        #endregion
        #region Ops

        public static Arsenate operator +(Arsenate l, Arsenate r)
        {
            return new Arsenate(l.mValue + r.mValue);
        }

        public static Arsenate operator -(Arsenate l)
        {
            return new Arsenate(-l.mValue);
        }

        public static Arsenate operator -(Arsenate l, Arsenate r)
        {
            return new Arsenate(l.mValue - r.mValue);
        }

        public static Arsenate operator *(Arsenate l, double r)
        {
            return new Arsenate(l.mValue * r);
        }


        public static Arsenate operator *(double l, Arsenate r)
        {
            return new Arsenate(l * r.mValue);
        }

        public static MassRate operator *(Arsenate l, MassRate r)
        {
            return l.mValue * r;
        }


        public static MassRate operator *(MassRate l, Arsenate r)
        {
            return l * r.mValue;
        }



        public static Arsenate operator /(Arsenate l, double r)
        {
            return new Arsenate(l.mValue / r);
        }

        public static double operator /(Arsenate l, Arsenate r)
        {
            return l.mValue / r.mValue;
        }

        public static Arsenate operator %(Arsenate l, Arsenate r)
        {
            return new Arsenate(l.mValue % r.mValue);
        }

        public static Arsenate Min(Arsenate l, Arsenate r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Arsenate Max(Arsenate l, Arsenate r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        #endregion
        #region Enums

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


        #endregion
        #region Conversion Helpers

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager, Descriptions.ResourceManager, 
            1, 
            0.01, 
            0.000001, 
            0.000000001, 
            EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*0.000001, 
            EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*0.000000001, 
            0.000001,
            0.000000001,
            EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*0.000001, 
            EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*0.000000001);

        private static readonly MolarMass mWeight = new MolarMass(138.9192, MolarMass.Subunit.gram_per_mole);

        public static readonly Arsenate Zero = new Arsenate(0);
        
        #endregion
    }
}
