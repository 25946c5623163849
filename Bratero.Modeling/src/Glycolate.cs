using System;
using System.ComponentModel;
using System.Diagnostics;
using Velrirel;
using System.Runtime.Serialization;
using System.Resources;
using System.CodeDom.Compiler;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System.Globalization;

namespace Bratero.Modeling.Species
{
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
	[DataContract]
	public struct Glycolate : ISpecies, IFormattable, IComparable, IComparable<Glycolate>, IScalar<SpeciesSubunit>
	{
		public enum Subunit:int
		{
			MassFraction,
			Ppm,
			Ppb
		}
        public const string SHORT_NAME = "Glycolate";
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
                                                                                          new double[] { 1.0,
                                                                                                         1.0E-6,
                                                                                                         1.0E-9});
        private static readonly MolarMass mWeight = new MolarMass (75.05, MolarMass.Subunit.gram_per_mole);
        [DataMember]
        internal double mValue;
        static public readonly Glycolate Zero = new Glycolate(0);

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(75.05, MolarMass.Subunit.gram_per_mole);
            }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(75.05, MolarMass.Subunit.gram_per_mole);
            }
        }

        public MolarMass Weight
        {
            get
            {
                return mWeight;
            }
        }

        public MolarMass EquivalentWeight
        {
            get
            {
                return EQUIVALENT_WEIGHT;
            }
        }

        public int Charge
        {
            get
            {
                return -1;
            }
        }

        public string Name
        {
            get
            {
                return Names.Glycolate;
            }
        }

        public string ShortName
        {
            get
            {
                return SHORT_NAME;
            }
        }

        public SpeciesType Type
        {
            get
            {
                return SpeciesType.Anion;
            }
        }

        public SpeciesSubunit AvailableSubunits
        {
			get
			{
				return SpeciesSubunit.Ppm |
					   SpeciesSubunit.Ppb;
			}
        }

        internal Glycolate(double value)
		{
			mValue = value;
		}
		public Glycolate(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{
		}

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
				
		public static Glycolate FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new Glycolate(concentration*mWeight/solvent);
		}

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}
			
		public static Glycolate FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Glycolate(speciesDensity / substanceDensity);
		}

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

		private static int ToTypeSubunit(SpeciesSubunit subunit)
		{
			return (int)Enum.Parse(typeof(Subunit), (subunit.ToString()));
		}

		public int CompareTo(object obj)
		{
			if (obj is Glycolate)
				return mValue.CompareTo(((Glycolate)obj).mValue);
			else
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, Species.Glycolate.SHORT_NAME));
		}

		public int CompareTo(Glycolate other) 
		{ 
			return mValue.CompareTo(other.mValue); 
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return (obj is Glycolate) && (this == (Glycolate)obj);
		}

		#region Operator Overloads
						
		public static bool operator ==(Glycolate l, Glycolate r)
		{
			return Math.Abs(l.mValue - r.mValue) == 0;
		}

		public static bool operator !=(Glycolate l, Glycolate r)
		{
			return Math.Abs(l.mValue - r.mValue) > 0;
		}

		public static bool operator <(Glycolate l, Glycolate r)
		{
			return l.mValue < r.mValue;
		}

		public static bool operator <=(Glycolate l, Glycolate r)
		{
            return l.mValue <= r.mValue || l == r;
		}

        public static bool operator >=(Glycolate l, Glycolate r)
		{
            return l.mValue >= r.mValue || l == r;
		}

		public static bool operator >(Glycolate l, Glycolate r)
		{
			return l.mValue > r.mValue ;
		}	
			
		public static Glycolate operator +(Glycolate l, Glycolate r)
		{
			return new Glycolate(l.mValue + r.mValue);
		}
			
		public static Glycolate operator -(Glycolate l)
		{
			return new Glycolate(-l.mValue);
		}

		public static Glycolate operator -(Glycolate l, Glycolate r)
		{
			return new Glycolate(l.mValue - r.mValue);
		}

		public static Glycolate operator *(Glycolate l, double r)
		{
			return new Glycolate(l.mValue * r);
		}
			
		public static Glycolate operator *(double l, Glycolate r)
		{
			return new Glycolate(l * r.mValue);
		}			
			
		public static MassRate operator *(Glycolate l, MassRate r)
		{
			return l.mValue * r;
		}

		public static MassRate operator *(MassRate l, Glycolate r)
		{
			return l * r.mValue;
		}
			
		public static Glycolate operator /(Glycolate l, double r)
		{
			return new Glycolate(l.mValue / r);
		}

		public static double operator /(Glycolate l, Glycolate r)
		{
			return l.mValue / r.mValue;
		}

		public static Glycolate operator %(Glycolate l, Glycolate r)
		{
			return new Glycolate(l.mValue % r.mValue);
		}
			
		public static Glycolate Min(Glycolate l,Glycolate r)
		{
			return (l.mValue > r.mValue ? r : l);
		}
			
		public static Glycolate Max(Glycolate l,Glycolate r)
		{
			return (l.mValue >= r.mValue ? l : r);
		}

		#endregion Operator Overloads

	}
}
