using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using SI = Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DebuggerDisplay("{ this[SpeciesSubunit.Ppm] } ppm")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public partial struct HydrogenPeroxide : ISpecies
    {
        public const string SHORT_NAME = "H2O2";

        [DataMember]
        internal double mValue;

        internal HydrogenPeroxide(double value)
            : this()
        {
            mValue = value;
        }

        #region "Static Attributes and Methods"

        internal static SI.MolarMass EQUIVALENT_WEIGHT
        {
            get { return new SI.MolarMass(34.0147, SI.MolarMass.Subunit.gram_per_mole); }
        }
        internal static SI.MolarMass FORMULA_WELIGHT
        {
            get { return new SI.MolarMass(34.0147, SI.MolarMass.Subunit.gram_per_mole); }
        }

        #endregion

        #region "IMolecule Implementation"

        public SI.MolarMass Weight
        {
            get { return mWeight; }
        }

        public SI.MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        public int Charge
        {
            get { return 0; }
        }

        public string Name
        {
            get { return Names.HydrogenPeroxide; }
        }

        public string ShortName
        {
            get { return SHORT_NAME; } 
        }

        public SpeciesType Type
        {
            get { return SpeciesType.OtherHalides; }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiter_SeaWater; }
        }
        
        public HydrogenPeroxide(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value,ToTypeSubunit(subunit)))
        { }

        public double this[SpeciesSubunit subunit]
        {
            get{ return Conversions.FromBase(mValue, ToTypeSubunit(subunit));}
        }

        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        #region ISpecies Members
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return (ISpecies)(this * factor);
        }
        #endregion
        
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        #endregion

        #region "ToString Overrides"

        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        #endregion

        #region "ToDensity and FromDensity"

        public SI.MolarConcentration ToMolarConcentration(SI.Density solvent)
        {
            return this.mValue * solvent / Weight;
        }

        public static HydrogenPeroxide FromMolarConcentration(SI.MolarConcentration concentration, SI.Density solvent)
        {
            return new HydrogenPeroxide(concentration * mWeight / solvent);
        }

        #region ISpecies Members
        ISpecies ISpecies.FromMolarConcentration(SI.MolarConcentration concentration, SI.Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }
        #endregion

        public SI.Density ToDensity(SI.Density substanceDensity)
        {
            return this.mValue * substanceDensity;
        }
        
        public static HydrogenPeroxide FromDensity(SI.Density speciesDensity, SI.Density substanceDensity)
        {
            return new HydrogenPeroxide(speciesDensity / substanceDensity);
        }
        
        #region ISpecies Members
        ISpecies ISpecies.FromDensity(SI.Density speciesDensity, SI.Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }
        #endregion
        
        #endregion

        #region "Conversions"

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[] { 1, 1.0E-2, 1.0E-6, 1.0E-9, 1.0E-6, 1.0E-9 });
        
        #endregion

        #region "System.Object Implementation"

        public int CompareTo(object obj)
        {
            if (obj is HydrogenPeroxide){
                return this.mValue.CompareTo(((HydrogenPeroxide)obj).mValue);
            }
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "HydrogenPeroxide"));
        }
        
        public int CompareTo(HydrogenPeroxide other)
        {
                return this.mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is HydrogenPeroxide && this == (HydrogenPeroxide)obj;
        }

        #endregion

        #region "Operator Implementations"
        
        public static bool operator ==(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return Math.Abs(l.mValue - r.mValue)==0;
        }
        
        public static bool operator !=(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }
        
        public static bool operator <(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return l.mValue < r.mValue;
        }
        
        public static bool operator <=(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return (l.mValue <= r.mValue || l == r);
        }
        
        public static bool operator >=(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return (l.mValue >= r.mValue || l == r);
        }
        
        public static bool operator >(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return l.mValue > r.mValue;
        }
        
        public static HydrogenPeroxide operator +(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return new HydrogenPeroxide(l.mValue + r.mValue);
        }

        public static HydrogenPeroxide operator -(HydrogenPeroxide l)
        {
            return new HydrogenPeroxide(-l.mValue);
        }
        
        public static HydrogenPeroxide operator -(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return new HydrogenPeroxide(l.mValue - r.mValue);
        }
        
        public static HydrogenPeroxide operator *(HydrogenPeroxide l, double r)
        {
            return new HydrogenPeroxide(l.mValue * r);
        }
        
        public static HydrogenPeroxide operator *(double l, HydrogenPeroxide r)
        {
            return new HydrogenPeroxide(l * r.mValue);
        }
        
		public static SI.MassRate operator *(HydrogenPeroxide l, SI.MassRate r)
        {            
			return l.mValue * r;
        }
        
		public static SI.MassRate operator *(SI.MassRate l, HydrogenPeroxide r)
        {
            return l * r.mValue;
        }
        
		public static HydrogenPeroxide operator /(HydrogenPeroxide l, double r)
        {
            return new HydrogenPeroxide(l.mValue / r);
        }
        
        public static double operator /(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return l.mValue / r.mValue;
        }
        
        public static HydrogenPeroxide operator %(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return new HydrogenPeroxide(l.mValue % r.mValue);
        }
        
        public static HydrogenPeroxide Min(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return l.mValue > r.mValue ? r : l;
        }
        
        public static HydrogenPeroxide Max(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion
    }
}
