using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
namespace Bratero.Modeling.Species
{
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[GeneratedCode("Bratero.Modeling.Species", "1.0")]
	[DataContract]
	public struct Manganese :
		ISpecies,
		IFormattable,
		IComparable,
		IComparable<Manganese>,
		IScalar<SpeciesSubunit>
	{
		public const string SHORT_NAME = "Mn";
		#region Conversions
		public enum Subunit
		{
			MassFraction = 0,
			Percent = 1,
			Ppm = 2,
			Ppb = 3,
			PpmAsCaCO3 = 4,
			PpbAsCaCO3 = 5,
			MilligramPerLiter = 6,
			MicrogramPerLiter = 7,
			MilligramPerLiterAsCaCO3 = 8,
			MicrogramPerLiterAsCaCO3 = 9,
			MilligramPerLiter_SeaWater = 10,
			MilligramPerLiterAsCaCO3_SeaWater = 11
		}
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1.0, 																	// MassFraction = 0,
			0.01, 																// Percent,
			1e-6, 																// Ppm,
			1e-9, 																// Ppb,
			(EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 1e-6, 	// PpmAsCaCO3,
			(EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 1e-9, 	// PpbAsCaCO3,
			1e-6, 																// MilligramPerLiter,
			1e-9, 																// MicrogramPerLiter,
			(EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 1e-6, 	// MilligramPerLiterAsCaCO3,
			(EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 1e-9, 	// MicrogramPerLiterAsCaCO3,
			(1000 / 1024.0) * 1e-6, 												// MilligramPerLiter_SeaWater (assume 35000 Sea Water TSD)
			(EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 1e-6 * (1000 / 1024.0) // MilligramPerLiterAsCaCO3_SeaWater, assume 35000 Sea Water TSD
		);
		#endregion Conversions
		#region Serialization
		[DataMember]
		internal double mValue;

		private static readonly Velrirel.Numerics.SI.MolarMass mWeight = new Velrirel.Numerics.SI.MolarMass(54.938045, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole);

		public static readonly Manganese Zero = new Manganese(0.0);

		internal Manganese(double value) { mValue = value; }

		internal static Velrirel.Numerics.SI.MolarMass EQUIVALENT_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(27.4690225, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole); } }
		internal static Velrirel.Numerics.SI.MolarMass FORMULA_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(54.938045, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole); } }

		public Velrirel.Numerics.SI.MolarMass Weight { get { return mWeight; } }

		public Velrirel.Numerics.SI.MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

		public int Charge { get { return 2; } }

		public string Name { get { return Names.Manganese; } }

		public string ShortName { get { return SHORT_NAME; } }

		public SpeciesType Type { get { return SpeciesType.Cation; } }

		public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 |
														SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter |
														SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilligramPerLiter_SeaWater; } }

		public Manganese(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

		public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }

		public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }

		ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; }

		public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }
		public override string ToString() { return Conversions.ToString(mValue, null, null); }
		public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

		public Velrirel.Numerics.SI.MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent) { return mValue * solvent / Weight; }
		public static Manganese FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { return new Manganese(concentration * mWeight / solvent); }
		ISpecies ISpecies.FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { return FromMolarConcentration(concentration, solvent); }

		public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity) { return mValue * substanceDensity; }
		public static Manganese FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { return new Manganese(speciesDensity / substanceDensity); }
		ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

		private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int)Enum.Parse(typeof(Subunit), subunit.ToString()); }

		public int CompareTo(object obj) {
			if(obj is Manganese) return mValue.CompareTo(((Manganese)obj).mValue);
			else throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Manganese"));
		}
		public int CompareTo(Manganese other) { return mValue.CompareTo(other.mValue); }

		public override int GetHashCode() { return mValue.GetHashCode(); }
		public override bool Equals(object obj) { return obj is Manganese && this == (Manganese)obj; }

		public static bool operator ==(Manganese l, Manganese r) { return Math.Abs(l.mValue - r.mValue) == 0; }
		public static bool operator !=(Manganese l, Manganese r) { return Math.Abs(l.mValue - r.mValue) > 0; }
		public static bool operator <(Manganese l, Manganese r) { return l.mValue < r.mValue; }
		public static bool operator <=(Manganese l, Manganese r) { return l.mValue <= r.mValue || l == r; }
		public static bool operator >=(Manganese l, Manganese r) { return l.mValue >= r.mValue || l == r; }
		public static bool operator >(Manganese l, Manganese r) { return l.mValue > r.mValue; }
		public static Manganese operator +(Manganese l, Manganese r) { return new Manganese(l.mValue + r.mValue); }
		public static Manganese operator -(Manganese l) { return new Manganese(-l.mValue); }
		public static Manganese operator -(Manganese l, Manganese r) { return new Manganese(l.mValue - r.mValue); }
		public static Manganese operator *(Manganese l, double r) { return new Manganese(l.mValue * r); }
		public static Manganese operator *(double l, Manganese r) { return new Manganese(l * r.mValue); }
		public static MassRate operator *(Manganese l, MassRate r) { return l.mValue * r; }
		public static MassRate operator *(MassRate l, Manganese r) { return l * r.mValue; }
		public static Manganese operator /(Manganese l, double r) { return new Manganese(l.mValue / r); }
		public static double operator /(Manganese l, Manganese r) { return l.mValue / r.mValue; }
		public static Manganese operator %(Manganese l, Manganese r) { return new Manganese(l.mValue % r.mValue); }

		public static Manganese Min(Manganese l, Manganese r) { return l.mValue <= r.mValue ? l : r; }
		public static Manganese Max(Manganese l, Manganese r) { return l.mValue >= r.mValue ? l : r; }
		#endregion Serialization
	}
}
