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
	public struct Propionate : ISpecies, IFormattable, IComparable, IComparable<Propionate>, IScalar<SpeciesSubunit>
	{
		public enum Subunit:int
		{
			MassFraction,
			Ppm,
			Ppb
		}
        public const string SHORT_NAME = "Propionate";
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
                                                                                          new double[] { 1.0,
                                                                                                         1.0E-6,
                                                                                                         1.0E-9});
        private static readonly MolarMass mWeight = new MolarMass (73.07, MolarMass.Subunit.gram_per_mole);
        [DataMember]
        internal double mValue;
        static public readonly Propionate Zero = new Propionate(0);

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(73.07, MolarMass.Subunit.gram_per_mole);
            }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(73.07, MolarMass.Subunit.gram_per_mole);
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
                return Names.Propionate;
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

        internal Propionate(double value)
		{
			mValue = value;
		}
		public Propionate(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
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
				
		public static Propionate FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new Propionate(concentration*mWeight/solvent);
		}

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}
			
		public static Propionate FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Propionate(speciesDensity / substanceDensity);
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
			if (obj is Propionate)
				return mValue.CompareTo(((Propionate)obj).mValue);
			else
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, Species.Propionate.SHORT_NAME));
		}

		public int CompareTo(Propionate other) 
		{ 
			return mValue.CompareTo(other.mValue); 
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return (obj is Propionate) && (this == (Propionate)obj);
		}

		#region Operator Overloads
						
		public static bool operator ==(Propionate l, Propionate r)
		{
			return Math.Abs(l.mValue - r.mValue) == 0;
		}

		public static bool operator !=(Propionate l, Propionate r)
		{
			return Math.Abs(l.mValue - r.mValue) > 0;
		}

		public static bool operator <(Propionate l, Propionate r)
		{
			return l.mValue < r.mValue;
		}

		public static bool operator <=(Propionate l, Propionate r)
		{
            return l.mValue <= r.mValue || l == r;
		}

        public static bool operator >=(Propionate l, Propionate r)
		{
            return l.mValue >= r.mValue || l == r;
		}

		public static bool operator >(Propionate l, Propionate r)
		{
			return l.mValue > r.mValue ;
		}	
			
		public static Propionate operator +(Propionate l, Propionate r)
		{
			return new Propionate(l.mValue + r.mValue);
		}
			
		public static Propionate operator -(Propionate l)
		{
			return new Propionate(-l.mValue);
		}

		public static Propionate operator -(Propionate l, Propionate r)
		{
			return new Propionate(l.mValue - r.mValue);
		}

		public static Propionate operator *(Propionate l, double r)
		{
			return new Propionate(l.mValue * r);
		}
			
		public static Propionate operator *(double l, Propionate r)
		{
			return new Propionate(l * r.mValue);
		}			
			
		public static MassRate operator *(Propionate l, MassRate r)
		{
			return l.mValue * r;
		}

		public static MassRate operator *(MassRate l, Propionate r)
		{
			return l * r.mValue;
		}
			
		public static Propionate operator /(Propionate l, double r)
		{
			return new Propionate(l.mValue / r);
		}

		public static double operator /(Propionate l, Propionate r)
		{
			return l.mValue / r.mValue;
		}

		public static Propionate operator %(Propionate l, Propionate r)
		{
			return new Propionate(l.mValue % r.mValue);
		}
			
		public static Propionate Min(Propionate l,Propionate r)
		{
			return (l.mValue > r.mValue ? r : l);
		}
			
		public static Propionate Max(Propionate l,Propionate r)
		{
			return (l.mValue >= r.mValue ? l : r);
		}

		#endregion Operator Overloads

	}
}
