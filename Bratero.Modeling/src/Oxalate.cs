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
	public struct Oxalate : ISpecies, IFormattable, IComparable, IComparable<Oxalate>, IScalar<SpeciesSubunit>
	{
		public enum Subunit:int
		{
			MassFraction,
			Ppm,
			Ppb
		}
        public const string SHORT_NAME = "Oxalate";
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
                                                                                          new double[] { 1.0,
                                                                                                         1.0E-6,
                                                                                                         1.0E-9});
        private static readonly MolarMass mWeight = new MolarMass (88.019, MolarMass.Subunit.gram_per_mole);
        [DataMember]
        internal double mValue;
        static public readonly Oxalate Zero = new Oxalate(0);

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(44.0095, MolarMass.Subunit.gram_per_mole);
            }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(88.019, MolarMass.Subunit.gram_per_mole);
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
                return -2;
            }
        }

        public string Name
        {
            get
            {
                return Names.Oxalate;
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

        internal Oxalate(double value)
		{
			mValue = value;
		}
		public Oxalate(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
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
				
		public static Oxalate FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new Oxalate(concentration*mWeight/solvent);
		}

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}
			
		public static Oxalate FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Oxalate(speciesDensity / substanceDensity);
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
			if (obj is Oxalate)
				return mValue.CompareTo(((Oxalate)obj).mValue);
			else
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, Species.Oxalate.SHORT_NAME));
		}

		public int CompareTo(Oxalate other) 
		{ 
			return mValue.CompareTo(other.mValue); 
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return (obj is Oxalate) && (this == (Oxalate)obj);
		}

		#region Operator Overloads
						
		public static bool operator ==(Oxalate l, Oxalate r)
		{
			return Math.Abs(l.mValue - r.mValue) == 0;
		}

		public static bool operator !=(Oxalate l, Oxalate r)
		{
			return Math.Abs(l.mValue - r.mValue) > 0;
		}

		public static bool operator <(Oxalate l, Oxalate r)
		{
			return l.mValue < r.mValue;
		}

		public static bool operator <=(Oxalate l, Oxalate r)
		{
            return l.mValue <= r.mValue || l == r;
		}

        public static bool operator >=(Oxalate l, Oxalate r)
		{
            return l.mValue >= r.mValue || l == r;
		}

		public static bool operator >(Oxalate l, Oxalate r)
		{
			return l.mValue > r.mValue ;
		}	
			
		public static Oxalate operator +(Oxalate l, Oxalate r)
		{
			return new Oxalate(l.mValue + r.mValue);
		}
			
		public static Oxalate operator -(Oxalate l)
		{
			return new Oxalate(-l.mValue);
		}

		public static Oxalate operator -(Oxalate l, Oxalate r)
		{
			return new Oxalate(l.mValue - r.mValue);
		}

		public static Oxalate operator *(Oxalate l, double r)
		{
			return new Oxalate(l.mValue * r);
		}
			
		public static Oxalate operator *(double l, Oxalate r)
		{
			return new Oxalate(l * r.mValue);
		}			
			
		public static MassRate operator *(Oxalate l, MassRate r)
		{
			return l.mValue * r;
		}

		public static MassRate operator *(MassRate l, Oxalate r)
		{
			return l * r.mValue;
		}
			
		public static Oxalate operator /(Oxalate l, double r)
		{
			return new Oxalate(l.mValue / r);
		}

		public static double operator /(Oxalate l, Oxalate r)
		{
			return l.mValue / r.mValue;
		}

		public static Oxalate operator %(Oxalate l, Oxalate r)
		{
			return new Oxalate(l.mValue % r.mValue);
		}
			
		public static Oxalate Min(Oxalate l,Oxalate r)
		{
			return (l.mValue > r.mValue ? r : l);
		}
			
		public static Oxalate Max(Oxalate l,Oxalate r)
		{
			return (l.mValue >= r.mValue ? l : r);
		}

		#endregion Operator Overloads

	}
}
