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
	public struct SodiumHydroxide : ISpecies, IFormattable, IComparable, IComparable<SodiumHydroxide>, IScalar<SpeciesSubunit>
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

		public const string SHORT_NAME = "NaOH";

		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[] { 1, 0.01, .000001, .000000001, .000001, .000000001 });

		private static readonly MolarMass mWeight = new MolarMass(39.99710928, MolarMass.Subunit.gram_per_mole);

		[DataMember]
		internal double mValue;

		public static readonly SodiumHydroxide Zero = new SodiumHydroxide(0);

		internal SodiumHydroxide(double value)
		{
			mValue = value;
		}

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get
			{
				return new MolarMass(39.99710928, MolarMass.Subunit.gram_per_mole);
			}
		}

		internal static MolarMass FORMULA_WEIGHT
		{
			get
			{
				return new MolarMass(39.99710928, MolarMass.Subunit.gram_per_mole);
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
				return 1;
			}
		}

		public string Name
		{
			get
			{
				return Names.SodiumHydroxide;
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
				return SpeciesType.Solid;
			}
		}

		public SpeciesSubunit AvailableSubunits
		{
			get
			{
				return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
			}
		}


		public SodiumHydroxide(double value, SpeciesSubunit subunit)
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

		public static SodiumHydroxide FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new SodiumHydroxide(concentration * mWeight / solvent);
		}

		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return FromMolarConcentration(concentration, solvent);
		}

		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}

		public static SodiumHydroxide FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new SodiumHydroxide(speciesDensity / substanceDensity);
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
			if (obj is SodiumHydroxide)
			{
				return mValue.CompareTo(((SodiumHydroxide)obj).mValue);
			}
			else
			{
				throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "SodiumHydroxide"));
			}
		}

		public int CompareTo(SodiumHydroxide other)
		{
			return mValue.CompareTo(other.mValue);
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals(Object obj)
		{
			return (obj is SodiumHydroxide) ? (this == (SodiumHydroxide)obj) : false;
		}

		public static bool operator ==(SodiumHydroxide l, SodiumHydroxide r)
		{
			return (Math.Abs(l.mValue - r.mValue) == 0);
		}

		public static bool operator !=(SodiumHydroxide l, SodiumHydroxide r)
		{
			return (Math.Abs(l.mValue - r.mValue) > 0);
		}

		public static bool operator <(SodiumHydroxide l, SodiumHydroxide r)
		{
			return (l.mValue < r.mValue);
		}

		public static bool operator <=(SodiumHydroxide l, SodiumHydroxide r)
		{
			return (l.mValue <= r.mValue || l == r);
		}

		public static bool operator >=(SodiumHydroxide l, SodiumHydroxide r)
		{
			return (l.mValue >= r.mValue || l == r);
		}

		public static bool operator >(SodiumHydroxide l, SodiumHydroxide r)
		{
			return (l.mValue > r.mValue);
		}

		public static SodiumHydroxide operator +(SodiumHydroxide l, SodiumHydroxide r)
		{
			return new SodiumHydroxide(l.mValue + r.mValue);
		}

		public static SodiumHydroxide operator -(SodiumHydroxide l)
		{
			return new SodiumHydroxide(-l.mValue);
		}

		public static SodiumHydroxide operator -(SodiumHydroxide l, SodiumHydroxide r)
		{
			return new SodiumHydroxide(l.mValue - r.mValue);
		}

		public static SodiumHydroxide operator *(SodiumHydroxide l, double r)
		{
			return new SodiumHydroxide(l.mValue * r);
		}

		public static SodiumHydroxide operator *(double l, SodiumHydroxide r)
		{
			return new SodiumHydroxide(l * r.mValue);
		}

		public static MassRate operator *(SodiumHydroxide l, MassRate r)
		{
			return l.mValue * r;
		}

		public static MassRate operator *(MassRate l, SodiumHydroxide r)
		{
			return l * r.mValue;
		}

		public static SodiumHydroxide operator /(SodiumHydroxide l, double r)
		{
			return new SodiumHydroxide(l.mValue / r);
		}

		public static double operator /(SodiumHydroxide l, SodiumHydroxide r)
		{
			return l.mValue / r.mValue;
		}

		public static SodiumHydroxide operator %(SodiumHydroxide l, SodiumHydroxide r)
		{
			return new SodiumHydroxide(l.mValue % r.mValue);
		}

		public static SodiumHydroxide Min(SodiumHydroxide l, SodiumHydroxide r)
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static SodiumHydroxide Max(SodiumHydroxide l, SodiumHydroxide r)
		{
			return l.mValue >= r.mValue ? l : r;
		}


	}

}
