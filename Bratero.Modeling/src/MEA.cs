using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using System.Threading;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
namespace Bratero.Modeling.Species
{
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[GeneratedCode("Bratero.Modeling.Species", "1.0")]
	[DataContract]
	public struct MEA :
		ISpecies,
		IFormattable,
		IComparable,
		IComparable<MEA>,
		IScalar<SpeciesSubunit>
	{
		public const string SHORT_NAME = "MEA";
		#region Conversions
		public enum Subunit
		{
			MassFraction = 0,
			Percent = 1,
			Ppm = 2,
			Ppb = 3,
			PpmAsCaCO3 = 4,
			PpbAsCaCO3 = 5,
			PpmAsN = 6,
			MilligramPerLiter = 7,
			MicrogramPerLiter = 8,
			MilligramPerLiterAsCaCO3 = 9,
			MicrogramPerLiterAsCaCO3 = 10,
			MilligramPerLiterAsN = 11
		}
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1.0, 																	// MassFraction = 0,
			0.01, 																// Percent,
			1e-6, 																// Ppm,
			1e-9, 																// Ppb,
			(EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 1e-6, 	// PpmAsCaCO3,
			(EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 1e-9, 	// PpbAsCaCO3,
			(FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT) * 1e-6, 				// PpmAsN,
			1e-6, 																// MilligramPerLiter,
			1e-9, 																// MicrogramPerLiter,
			(EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 1e-6, 	// MilligramPerLiterAsCaCO3,
			(EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 1e-9, 	// MicrogramPerLiterAsCaCO3,
			(FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT) * 1e-6 				// MilligramPerLiterAsN
		);
		#endregion Conversions
		#region Serialization
		[DataMember]
		internal double mValue;

		private static readonly Velrirel.Numerics.SI.MolarMass mWeight = new Velrirel.Numerics.SI.MolarMass(61.0834, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole);

		public static readonly MEA Zero = new MEA(0.0);

		internal MEA(double value) { mValue = value; }

		internal static Velrirel.Numerics.SI.MolarMass EQUIVALENT_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(61.0834, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole); } }
		internal static Velrirel.Numerics.SI.MolarMass FORMULA_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(61.0834, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole); } }

		public Velrirel.Numerics.SI.MolarMass Weight { get { return mWeight; } }

		public Velrirel.Numerics.SI.MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

		public int Charge { get { return 0; } }

		public string Name { get { return Names.MEA; } }

		public string ShortName { get { return SHORT_NAME; } }

		public SpeciesType Type { get { return SpeciesType.Volatile; } }

		public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpmAsN |
														SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter |
														SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilligramPerLiterAsN; } }

		public MEA(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

		public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }

		public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }

		ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; }

		public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }
		public override string ToString() { return Conversions.ToString(mValue, null, null); }
		public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

		public Velrirel.Numerics.SI.MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent) { return mValue * solvent / Weight; }
		public static MEA FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { return new MEA(concentration * mWeight / solvent); }
		ISpecies ISpecies.FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { return FromMolarConcentration(concentration, solvent); }

		public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity) { return mValue * substanceDensity; }
		public static MEA FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { return new MEA(speciesDensity / substanceDensity); }
		ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

		private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int)Enum.Parse(typeof(Subunit), subunit.ToString()); }

		public int CompareTo(object obj) {
			if(obj is MEA) return mValue.CompareTo(((MEA)obj).mValue);
			else throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
		}
		public int CompareTo(MEA other) { return mValue.CompareTo(other.mValue); }

		public override int GetHashCode() { return mValue.GetHashCode(); }
		public override bool Equals(object obj) { return obj is MEA && this == (MEA)obj; }

		public static bool operator ==(MEA l, MEA r) { return Math.Abs(l.mValue - r.mValue) == 0; }
		public static bool operator !=(MEA l, MEA r) { return Math.Abs(l.mValue - r.mValue) > 0; }
		public static bool operator <(MEA l, MEA r) { return l.mValue < r.mValue; }
		public static bool operator <=(MEA l, MEA r) { return l.mValue <= r.mValue || l == r; }
		public static bool operator >=(MEA l, MEA r) { return l.mValue >= r.mValue || l == r; }
		public static bool operator >(MEA l, MEA r) { return l.mValue > r.mValue; }
		public static MEA operator +(MEA l, MEA r) { return new MEA(l.mValue + r.mValue); }
		public static MEA operator -(MEA l) { return new MEA(-l.mValue); }
		public static MEA operator -(MEA l, MEA r) { return new MEA(l.mValue - r.mValue); }
		public static MEA operator *(MEA l, double r) { return new MEA(l.mValue * r); }
		public static MEA operator *(double l, MEA r) { return new MEA(l * r.mValue); }
		public static MassRate operator *(MEA l, MassRate r) { return l.mValue * r; }
		public static MassRate operator *(MassRate l, MEA r) { return l * r.mValue; }
		public static MEA operator /(MEA l, double r) { return new MEA(l.mValue / r); }
		public static double operator /(MEA l, MEA r) { return l.mValue / r.mValue; }
		public static MEA operator %(MEA l, MEA r) { return new MEA(l.mValue % r.mValue); }

		public static MEA Min(MEA l, MEA r) { return l.mValue <= r.mValue ? l : r; }
		public static MEA Max(MEA l, MEA r) { return l.mValue >= r.mValue ? l : r; }
		#endregion Serialization
	}
}
