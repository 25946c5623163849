using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Resources;
using System.CodeDom.Compiler;
using Velrirel;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System.Globalization;

namespace Bratero.Modeling.Species
{
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
	[DataContract]
	public struct Thiosulfate : ISpecies, IFormattable, IComparable, IComparable<Thiosulfate>, IScalar<SpeciesSubunit>
	{
		public enum Subunit:int
		{
			MassFraction,
			Ppm,
			Ppb
		}
        public const string SHORT_NAME = "S2O3_2";
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
                                                                                          new double[] { 1.0,
                                                                                                         1.0E-6,
                                                                                                         1.0E-9});
        private static readonly MolarMass mWeight = new MolarMass (112.1282, MolarMass.Subunit.gram_per_mole);
        [DataMember]
        internal double mValue;
        static public readonly Thiosulfate Zero = new Thiosulfate(0);

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(56.0641, MolarMass.Subunit.gram_per_mole);
            }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(112.1282, MolarMass.Subunit.gram_per_mole);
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
                return Names.Thiosulfate;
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

        internal Thiosulfate(double value)
		{
			mValue = value;
		}
		public Thiosulfate(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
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
				
		public static Thiosulfate FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new Thiosulfate(concentration*mWeight/solvent);
		}

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}
			
		public static Thiosulfate FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Thiosulfate(speciesDensity / substanceDensity);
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
			if (obj is Thiosulfate)
				return mValue.CompareTo(((Thiosulfate)obj).mValue);
			else
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Thiosulfate"));
		}

		public int CompareTo(Thiosulfate other) 
		{ 
			return mValue.CompareTo(other.mValue); 
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return (obj is Thiosulfate) && (this == (Thiosulfate)obj);
		}

		#region Operator Overloads
						
		public static bool operator ==(Thiosulfate l, Thiosulfate r)
		{
			return Math.Abs(l.mValue - r.mValue) == 0;
		}

		public static bool operator !=(Thiosulfate l, Thiosulfate r)
		{
			return Math.Abs(l.mValue - r.mValue) > 0;
		}

		public static bool operator <(Thiosulfate l, Thiosulfate r)
		{
			return l.mValue < r.mValue;
		}

		public static bool operator <=(Thiosulfate l, Thiosulfate r)
		{
            return l.mValue <= r.mValue || l == r;
		}

        public static bool operator >=(Thiosulfate l, Thiosulfate r)
		{
            return l.mValue >= r.mValue || l == r;
		}

		public static bool operator >(Thiosulfate l, Thiosulfate r)
		{
			return l.mValue > r.mValue ;
		}	
			
		public static Thiosulfate operator +(Thiosulfate l, Thiosulfate r)
		{
			return new Thiosulfate(l.mValue + r.mValue);
		}
			
		public static Thiosulfate operator -(Thiosulfate l)
		{
			return new Thiosulfate(-l.mValue);
		}

		public static Thiosulfate operator -(Thiosulfate l, Thiosulfate r)
		{
			return new Thiosulfate(l.mValue - r.mValue);
		}

		public static Thiosulfate operator *(Thiosulfate l, double r)
		{
			return new Thiosulfate(l.mValue * r);
		}
			
		public static Thiosulfate operator *(double l, Thiosulfate r)
		{
			return new Thiosulfate(l * r.mValue);
		}			
			
		public static MassRate operator *(Thiosulfate l, MassRate r)
		{
			return l.mValue * r;
		}

		public static MassRate operator *(MassRate l, Thiosulfate r)
		{
			return l * r.mValue;
		}
			
		public static Thiosulfate operator /(Thiosulfate l, double r)
		{
			return new Thiosulfate(l.mValue / r);
		}

		public static double operator /(Thiosulfate l, Thiosulfate r)
		{
			return l.mValue / r.mValue;
		}

		public static Thiosulfate operator %(Thiosulfate l, Thiosulfate r)
		{
			return new Thiosulfate(l.mValue % r.mValue);
		}
			
		public static Thiosulfate Min(Thiosulfate l,Thiosulfate r)
		{
			return (l.mValue > r.mValue ? r : l);
		}
			
		public static Thiosulfate Max(Thiosulfate l,Thiosulfate r)
		{
			return (l.mValue >= r.mValue ? l : r);
		}

		#endregion Operator Overloads

	}
}
