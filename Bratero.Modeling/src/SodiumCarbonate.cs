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
	public struct SodiumCarbonate : ISpecies, IFormattable, IComparable, IComparable<SodiumCarbonate>, IScalar<SpeciesSubunit>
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

		public const string SHORT_NAME = "Na2CO3";

		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[] { 1, 0.01, .000001, .000000001, .000001, .000000001 });

		private static readonly MolarMass mWeight = new MolarMass(105.9884386, MolarMass.Subunit.gram_per_mole);

		[DataMember]
		internal double mValue;

		public static readonly SodiumCarbonate Zero = new SodiumCarbonate(0);

		internal SodiumCarbonate(double value)
		{
			mValue = value;
		}

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get
			{
				return new MolarMass(52.9942193, MolarMass.Subunit.gram_per_mole);
			}
		}

		internal static MolarMass FORMULA_WEIGHT
		{
			get
			{
				return new MolarMass(105.9884386, MolarMass.Subunit.gram_per_mole);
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
				return 2;
			}
		}

		public string Name
		{
			get
			{
				return Names.SodiumCarbonate;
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


		public SodiumCarbonate(double value, SpeciesSubunit subunit)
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

		public static SodiumCarbonate FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new SodiumCarbonate(concentration * mWeight / solvent);
		}

		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return FromMolarConcentration(concentration, solvent);
		}

		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}

		public static SodiumCarbonate FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new SodiumCarbonate(speciesDensity / substanceDensity);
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
			if (obj is SodiumCarbonate)
			{
				return mValue.CompareTo(((SodiumCarbonate)obj).mValue);
			}
			else
			{
				throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "SodiumCarbonate"));
			}
		}

		public int CompareTo(SodiumCarbonate other)
		{
			return mValue.CompareTo(other.mValue);
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals(Object obj)
		{
			return (obj is SodiumCarbonate) ? (this == (SodiumCarbonate)obj) : false;
		}

		public static bool operator ==(SodiumCarbonate l, SodiumCarbonate r)
		{
			return (Math.Abs(l.mValue - r.mValue) == 0);
		}

		public static bool operator !=(SodiumCarbonate l, SodiumCarbonate r)
		{
			return (Math.Abs(l.mValue - r.mValue) > 0);
		}

		public static bool operator <(SodiumCarbonate l, SodiumCarbonate r)
		{
			return (l.mValue < r.mValue);
		}

		public static bool operator <=(SodiumCarbonate l, SodiumCarbonate r)
		{
			return (l.mValue <= r.mValue || l == r);
		}

		public static bool operator >=(SodiumCarbonate l, SodiumCarbonate r)
		{
			return (l.mValue >= r.mValue || l == r);
		}

		public static bool operator >(SodiumCarbonate l, SodiumCarbonate r)
		{
			return (l.mValue > r.mValue);
		}

		public static SodiumCarbonate operator +(SodiumCarbonate l, SodiumCarbonate r)
		{
			return new SodiumCarbonate(l.mValue + r.mValue);
		}

		public static SodiumCarbonate operator -(SodiumCarbonate l)
		{
			return new SodiumCarbonate(-l.mValue);
		}

		public static SodiumCarbonate operator -(SodiumCarbonate l, SodiumCarbonate r)
		{
			return new SodiumCarbonate(l.mValue - r.mValue);
		}

		public static SodiumCarbonate operator *(SodiumCarbonate l, double r)
		{
			return new SodiumCarbonate(l.mValue * r);
		}

		public static SodiumCarbonate operator *(double l, SodiumCarbonate r)
		{
			return new SodiumCarbonate(l * r.mValue);
		}

		public static MassRate operator *(SodiumCarbonate l, MassRate r)
		{
			return l.mValue * r;
		}

		public static MassRate operator *(MassRate l, SodiumCarbonate r)
		{
			return l * r.mValue;
		}

		public static SodiumCarbonate operator /(SodiumCarbonate l, double r)
		{
			return new SodiumCarbonate(l.mValue / r);
		}

		public static double operator /(SodiumCarbonate l, SodiumCarbonate r)
		{
			return l.mValue / r.mValue;
		}

		public static SodiumCarbonate operator %(SodiumCarbonate l, SodiumCarbonate r)
		{
			return new SodiumCarbonate(l.mValue % r.mValue);
		}

		public static SodiumCarbonate Min(SodiumCarbonate l, SodiumCarbonate r)
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static SodiumCarbonate Max(SodiumCarbonate l, SodiumCarbonate r)
		{
			return l.mValue >= r.mValue ? l : r;
		}


	}

}
