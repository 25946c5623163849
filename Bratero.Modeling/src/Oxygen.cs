using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using SI = Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct Oxygen : ISpecies, IFormattable, IComparable, IComparable<Oxygen>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "O";

        [DataMember]
        internal double mValue;

        internal Oxygen(double value)
            : this()
        {
            mValue = value;
        }

        #region "Static Attributes and Methods"

        internal static SI.MolarMass EQUIVALENT_WEIGHT
        {
            get { return new SI.MolarMass(15.999, SI.MolarMass.Subunit.gram_per_mole); }
        }
        internal static SI.MolarMass FORMULA_WEIGHT
        {
            get { return new SI.MolarMass(15.999, SI.MolarMass.Subunit.gram_per_mole); }
        }

        private static readonly SI.MolarMass mWeight = new SI.MolarMass(15.999, SI.MolarMass.Subunit.gram_per_mole);

        public static readonly Oxygen Zero = new Oxygen(0);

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
            get { return Names.Oxygen; }
        }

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
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
        }
        
        public Oxygen(double value, SpeciesSubunit subunit)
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

        public static Oxygen FromMolarConcentration(SI.MolarConcentration concentration, SI.Density solvent)
        {
            return new Oxygen(concentration * mWeight / solvent);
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
        
        public static Oxygen FromDensity(SI.Density speciesDensity, SI.Density substanceDensity)
        {
            return new Oxygen(speciesDensity / substanceDensity);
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

        public enum Subunit : int
        {
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            Ppb = 3,
            MilligramPerLiter = 4,
            MicrogramPerLiter = 5,
        }
        
        #endregion

        #region "System.Object Implementation"

        public int CompareTo(object obj)
        {
            if (obj is Oxygen){
                return this.mValue.CompareTo(((Oxygen)obj).mValue);
            }
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Oxygen"));
        }
        
        public int CompareTo(Oxygen other)
        {
                return this.mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Oxygen && this == (Oxygen)obj;
        }

        #endregion

        #region "Operator Implementations"
        
        public static bool operator ==(Oxygen l, Oxygen r)
        {
            return Math.Abs(l.mValue - r.mValue)==0;
        }
        
        public static bool operator !=(Oxygen l, Oxygen r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }
        
        public static bool operator <(Oxygen l, Oxygen r)
        {
            return l.mValue < r.mValue;
        }
        
        public static bool operator <=(Oxygen l, Oxygen r)
        {
            return (l.mValue <= r.mValue || l == r);
        }
        
        public static bool operator >=(Oxygen l, Oxygen r)
        {
            return (l.mValue >= r.mValue || l == r);
        }
        
        public static bool operator >(Oxygen l, Oxygen r)
        {
            return l.mValue > r.mValue;
        }
        
        public static Oxygen operator +(Oxygen l, Oxygen r)
        {
            return new Oxygen(l.mValue + r.mValue);
        }

        public static Oxygen operator -(Oxygen l)
        {
            return new Oxygen(-l.mValue);
        }
        
        public static Oxygen operator -(Oxygen l, Oxygen r)
        {
            return new Oxygen(l.mValue - r.mValue);
        }
        
        public static Oxygen operator *(Oxygen l, double r)
        {
            return new Oxygen(l.mValue * r);
        }
        
        public static Oxygen operator *(double l, Oxygen r)
        {
            return new Oxygen(l * r.mValue);
        }
        
		public static SI.MassRate operator *(Oxygen l, SI.MassRate r)
        {            
			return l.mValue * r;
        }
        
		public static SI.MassRate operator *(SI.MassRate l, Oxygen r)
        {
            return l * r.mValue;
        }
        
		public static Oxygen operator /(Oxygen l, double r)
        {
            return new Oxygen(l.mValue / r);
        }
        
        public static double operator /(Oxygen l, Oxygen r)
        {
            return l.mValue / r.mValue;
        }
        
        public static Oxygen operator %(Oxygen l, Oxygen r)
        {
            return new Oxygen(l.mValue % r.mValue);
        }
        
        public static Oxygen Min(Oxygen l, Oxygen r)
        {
            return l.mValue > r.mValue ? r : l;
        }
        
        public static Oxygen Max(Oxygen l, Oxygen r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion
    }
}
