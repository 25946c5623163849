using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Bratero.Modeling;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Represents a mass concentration species, stored as a dimensionless fraction
    /// (1.0 = 100% by weight).
    /// </summary>
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[System.CodeDom.Compiler.GeneratedCode("Bratero.Modeling.Species", "1.0")]
	[DataContract]
    public struct Methane : ISpecies, IFormattable, IComparable, IComparable<Methane>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "CH4";
        #region Private Fields

        [DataMember]
        internal double mValue;
		
        #endregion

        #region Species Members
        
        #region Constructors

		internal Methane(double value) 
        {
            mValue = value;
        }

    #endregion

        #region Species Properties
        #region IEquivalent Members

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(16.04, MolarMass.Subunit.gram_per_mole); }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(16.04, MolarMass.Subunit.gram_per_mole); }
        }

        public MolarMass Weight
        {
            get { return mWeight; }
        }

        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        #endregion

        #region ISpecies Members

        public int Charge
        {
          get{ return 0; }
        }

        public string Name
        {
            get{ return Names.Methane; }
        }

        public string ShortName
        {
            get{ return SHORT_NAME; }
        }

        public SpeciesType Type
        {
            get { return SpeciesType.Other; }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get 
            {
                return SpeciesSubunit.Percent |
                       SpeciesSubunit.Ppm |
                       SpeciesSubunit.Ppb |
                       SpeciesSubunit.MilligramPerLiter |
                       SpeciesSubunit.MicrogramPerLiter;
            }
        }

        #endregion
        #endregion Species Properties

		#region IScalar Members
		public Methane(double value, SpeciesSubunit subunit) : 
			this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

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
			return (ISpecies)( this * factor );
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
		#endregion

		#region Conversions

		public MolarConcentration ToMolarConcentration(Density solvent)
		{
			return mValue * solvent / Weight;
		}

        public static Methane FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			// Fraction = conc * ( SpeciesWeight / RefSubstWeight / SolventWeight )
			//          = conc * ( SpeciesWeight / solvent );
			return new Methane(concentration*mWeight/solvent);
		}

		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
            return (ISpecies)FromMolarConcentration(concentration, solvent);
		}

		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}

        public static Methane FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Methane(speciesDensity/substanceDensity);
		}

		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
		{
            return (ISpecies)FromDensity(speciesDensity, substanceDensity);
		}
		#endregion

		#region Conversions
        
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
                                                                   Abbreviations.ResourceManager,
                                                                   Descriptions.ResourceManager,
                                                                   new double[]{ 1, 0.01, 1.0E-06, 1.0E-09, 1.0E-06, 1.0E-09});

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public enum Subunit : int { MassFraction, Percent, Ppm, Ppb, MilligramPerLiter, MicrogramPerLiter }
		#endregion

        #endregion

        #region ISpecies, other common interface members

        #region IComparable implementation

        public int CompareTo(object obj)
        {
            if ( obj is Methane )
            {
                return mValue.CompareTo(((Methane)obj).mValue);
            }
            else
                throw new ArgumentException(
                  string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Methane") );
        }

        #endregion

        #region IComparable<T> implementation

        public int CompareTo( Methane other )
        {
            return mValue.CompareTo(other.mValue);
        }

        #endregion

        #region GetHashCode, Equals

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
           return obj is Methane && this == ((Methane)obj);
        }

        #endregion
        #endregion

        #region Operators

        public static bool operator == ( Methane l, Methane r )
        {
            return  Math.Abs(l.mValue - r.mValue) == 0; 
        }

        public static bool operator != ( Methane l, Methane r )
        {
            return  Math.Abs(l.mValue - r.mValue) > 0; 
        }

        public static bool operator < ( Methane l, Methane r )
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <= ( Methane l, Methane r )
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >= ( Methane l, Methane r )
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator > ( Methane l, Methane r )
        {
            return l.mValue > r.mValue;
        }

        public static Methane operator + ( Methane l, Methane r )
        {
            return new Methane(l.mValue+r.mValue);
        }
		
		public static Methane operator - ( Methane l )
        {
            return new Methane(-l.mValue);
        }

        public static Methane operator - ( Methane l, Methane r )
        {
            return new Methane(l.mValue-r.mValue);
        }

        public static Methane operator * ( Methane l, double r )
        {
            return new Methane(l.mValue*r);
        }

        public static Methane operator * ( double l, Methane r )
        {
            return new Methane(l*r.mValue);
        }

		public static MassRate operator * ( Methane l, MassRate r )
		{
			return l.mValue*r;
		}

		public static MassRate operator * ( MassRate l, Methane r )
		{
			return l*r.mValue;
		}

        public static Methane operator / ( Methane l, double r )
        {
            return new Methane(l.mValue/r);
        }

        public static double operator / ( Methane l, Methane r )
        {
            return l.mValue/r.mValue;
        }

        public static Methane operator % ( Methane l, Methane r )
        {
            return new Methane(l.mValue%r.mValue);
        }

		public static Methane Min( Methane l, Methane r )
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static Methane Max( Methane l, Methane r )
		{
			return l.mValue >= r.mValue ? l : r;
		}

        #endregion

        #region Constants

        public static readonly Methane Zero = new Methane(0);
        private static readonly MolarMass mWeight = new MolarMass(16.04, MolarMass.Subunit.gram_per_mole);

        #endregion
    }
}
