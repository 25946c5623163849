using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[DataContract]
	[GeneratedCode("Bratero.Modeling.Species", "1.0")]
	public struct Span60 : ISpecies, IFormattable, IComparable, IComparable<Span60>, IScalar<SpeciesSubunit>
	{

		public enum Subunit
		{
			MassFraction,
			Percent,
			Ppm,
			Ppb,
			MilligramPerLiter,
			MicrogramPerLiter,
		}

		public const string SHORT_NAME = "Span60";

		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[] { 1, 0.01, .000001, .000000001, .000001, .000000001 });

		private static readonly MolarMass mWeight = new MolarMass(430.6238, MolarMass.Subunit.gram_per_mole);

		[DataMember]
		internal double mValue;

		public static readonly Span60 Zero = new Span60(0);

		internal Span60(double value)
		{
			mValue = value;
		}

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get
			{
				return new MolarMass(430.6238, MolarMass.Subunit.gram_per_mole);
			}
		}

		internal static MolarMass FORMULA_WEIGHT
		{
			get
			{
				return new MolarMass(430.6238, MolarMass.Subunit.gram_per_mole);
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
				return 0;
			}
		}

		public string Name
		{
			get
			{
				return Names.Span60;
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
				return SpeciesType.Other;
			}
		}

		public SpeciesSubunit AvailableSubunits
		{
			get
			{
				return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
			}
		}


		public Span60(double value, SpeciesSubunit subunit)
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{
		}

		// You can access all of this species equivelents using any of the available subunits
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

		public string ToString(String format, IFormatProvider provider)
		{
			return Conversions.ToString(mValue, format, provider);
		}

		public MolarConcentration ToMolarConcentration(Density solvent)
		{
			return mValue * solvent / Weight;
		}

		public static Span60 FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new Span60(concentration * mWeight / solvent);
		}

		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return FromMolarConcentration(concentration, solvent);
		}

		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}

		public static Span60 FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Span60(speciesDensity / substanceDensity);
		}

		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return FromDensity(speciesDensity, substanceDensity);
		}

		private static int ToTypeSubunit(SpeciesSubunit subunit)
		{
			return (int)System.Enum.Parse(typeof(Subunit), subunit.ToString());
		}

		public int CompareTo(Object obj)
		{
			if (obj is Span60)
			{
				return mValue.CompareTo(((Span60)obj).mValue);
			}
			else
			{
				throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
			}
		}

		public int CompareTo(Span60 other)
		{
			return mValue.CompareTo(other.mValue);
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals(Object obj)
		{
			return (obj is Span60) ? (this == (Span60)obj) : false;
		}

		public static bool operator ==(Span60 l, Span60 r)
		{
			return (Math.Abs(l.mValue - r.mValue) == 0);
		}

		public static bool operator !=(Span60 l, Span60 r)
		{
			return (Math.Abs(l.mValue - r.mValue) > 0);
		}

		public static bool operator <(Span60 l, Span60 r)
		{
			return (l.mValue < r.mValue);
		}

		public static bool operator <=(Span60 l, Span60 r)
		{
			return (l.mValue <= r.mValue || l == r);
		}

		public static bool operator >=(Span60 l, Span60 r)
		{
			return (l.mValue >= r.mValue || l == r);
		}

		public static bool operator >(Span60 l, Span60 r)
		{
			return (l.mValue > r.mValue);
		}

		public static Span60 operator +(Span60 l, Span60 r)
		{
			return new Span60(l.mValue + r.mValue);
		}

		public static Span60 operator -(Span60 l)
		{
			return new Span60(-l.mValue);
		}

		public static Span60 operator -(Span60 l, Span60 r)
		{
			return new Span60(l.mValue - r.mValue);
		}

		public static Span60 operator *(Span60 l, double r)
		{
			return new Span60(l.mValue * r);
		}

		public static Span60 operator *(double l, Span60 r)
		{
			return new Span60(l * r.mValue);
		}

		public static MassRate operator *(Span60 l, MassRate r)
		{
			return l.mValue * r;
		}

		public static MassRate operator *(MassRate l, Span60 r)
		{
			return l * r.mValue;
		}

		public static Span60 operator /(Span60 l, double r)
		{
			return new Span60(l.mValue / r);
		}

		public static double operator /(Span60 l, Span60 r)
		{
			return l.mValue / r.mValue;
		}

		public static Span60 operator %(Span60 l, Span60 r)
		{
			return new Span60(l.mValue % r.mValue);
		}

		public static Span60 Min(Span60 l, Span60 r)
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static Span60 Max(Span60 l, Span60 r)
		{
			return l.mValue >= r.mValue ? l : r;
		}


	}

}
