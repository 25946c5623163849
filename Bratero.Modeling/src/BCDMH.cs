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
    /// A data type intended to represent BCDMH. All math operations are intended to be used with 
    /// <see cref="SpeciesSubunit.Ppm"/> of the instances involved. Other methods are defined for conversion to 
    /// and from other units and other <see cref="ISpecies" />.
    /// </summary>
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct BCDMH : ISpecies, IFormattable, IComparable, IComparable<BCDMH>, IScalar<SpeciesSubunit>
    {
        #region Constructors

        internal BCDMH(double value)
        {
            mValue = value;
        }

        #endregion
        #region Fields

        public const string SHORT_NAME = "BCDMH";

        [DataMember]
        internal double mValue;

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(241.47154, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT    { get { return new MolarMass(241.47154, MolarMass.Subunit.gram_per_mole); } }

        /// <summary>
        /// Gets this sepcies molar mass.
        /// </summary>
        public MolarMass Weight { get { return mWeight; } }


        /// <summary>
        /// Gets this species equivalent weight.
        /// </summary>
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return 0; } }

        public string Name { get { return Names.BCDMH; } }

        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Other; } }

        public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; } }

               
        #endregion
        #region Options

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        #endregion

        #region ISpecies Implementation

        public BCDMH(double value, SpeciesSubunit subunit) : 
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

        public static BCDMH FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new BCDMH(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static BCDMH FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new BCDMH(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }


        #endregion
        #region IComparable Implementation

        public int CompareTo(object obj)
        {
            if (obj is BCDMH)
            {
                return mValue.CompareTo(((BCDMH)obj).mValue);
            }
            else
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    Exceptions.MustBeOfType, SHORT_NAME));
            }

        }

        #endregion
        #region IComparable<BCDMH> Implementation

        public int CompareTo(BCDMH other)
        {
            return mValue.CompareTo(other.mValue);
        }

        #endregion
        #region IEquatable<BCDMH> Implementation

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is BCDMH
                && this == ((BCDMH)obj);
        }

        public static bool operator ==(BCDMH l, BCDMH r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static bool operator !=(BCDMH l, BCDMH r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        #endregion
        #region IEquatable<BCDMH> Implementation

        public static bool operator <(BCDMH l, BCDMH r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(BCDMH l, BCDMH r)
        {
            return (l.mValue <= r.mValue) || l == r;
        }

        public static bool operator >=(BCDMH l, BCDMH r)
        {
            return (l.mValue >= r.mValue) || l == r;
        }

        public static bool operator >(BCDMH l, BCDMH r)
        {
            return l.mValue > r.mValue;
        }
        #endregion
        #region Ops

        public static BCDMH operator +(BCDMH l, BCDMH r)
        {
            return new BCDMH(l.mValue + r.mValue);
        }

        public static BCDMH operator -(BCDMH l)
        {
            return new BCDMH(-l.mValue);
        }

        public static BCDMH operator -(BCDMH l, BCDMH r)
        {
            return new BCDMH(l.mValue - r.mValue);
        }

        public static BCDMH operator *(BCDMH l, double r)
        {
            return new BCDMH(l.mValue * r);
        }


        public static BCDMH operator *(double l, BCDMH r)
        {
            return new BCDMH(l * r.mValue);
        }

        public static MassRate operator *(BCDMH l, MassRate r)
        {
            return l.mValue * r;
        }


        public static MassRate operator *(MassRate l, BCDMH r)
        {
            return l * r.mValue;
        }



        public static BCDMH operator /(BCDMH l, double r)
        {
            return new BCDMH(l.mValue / r);
        }

        public static double operator /(BCDMH l, BCDMH r)
        {
            return l.mValue / r.mValue;
        }

        public static BCDMH operator %(BCDMH l, BCDMH r)
        {
            return new BCDMH(l.mValue % r.mValue);
        }

        public static BCDMH Min(BCDMH l, BCDMH r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static BCDMH Max(BCDMH l, BCDMH r)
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
            MilligramPerLiter,
            MicrogramPerLiter,
        }


        #endregion
        #region Conversion Helpers

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager, Descriptions.ResourceManager, 
            1, 
            0.01, 
            0.000001, 
            0.000000001, 
            0.000001,
            0.000000001);

        private static readonly MolarMass mWeight = new MolarMass(241.47154, MolarMass.Subunit.gram_per_mole);

        public static readonly BCDMH Zero = new BCDMH(0);
        
        #endregion
    }
}
