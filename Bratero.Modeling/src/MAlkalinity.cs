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
	[DebuggerDisplay("{this[SpeciesSubunit.PpmAsCaCO3]} ppm as CaCO3")]
	[GeneratedCode("Bratero.Modeling.Species", "1.0")]
	[DataContract]
	public struct MAlkalinity :
		ISpecies,
		IFormattable,
		IComparable,
		IComparable<MAlkalinity>,
		IScalar<SpeciesSubunit>
	{
		public const string SHORT_NAME = "MAlkalinity";
		#region Conversions
		public enum Subunit
		{
			MassFraction = 0,
			PpmAsCaCO3 = 1,
			MilligramPerLiterAsCaCO3 = 2,
			PpbAsCaCO3 = 3,
			MicrogramPerLiterAsCaCO3 = 4,
			MilligramPerLiterAsCaCO3_SeaWater = 5
		}
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1.0, // MassFraction = 0,
			1.0, // PpmAsCaCO3,
			1.0, // MilligramPerLiterAsCaCO3,
			0.001, // PpbAsCaCO3,
			0.001, // MicrogramPerLiterAsCaCO3,
			1000 / 1024.0 // MilligramPerLiterAsCaCO3_SeaWater, assume 35000 Sea Water TSD
		);
		#endregion Conversions
		#region Serialization
		[DataMember]
		internal double mValue;

		private static readonly Velrirel.Numerics.SI.MolarMass mWeight = new Velrirel.Numerics.SI.MolarMass(1.0, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole);

		public static readonly MAlkalinity Zero = new MAlkalinity(0.0);

		internal MAlkalinity(double value) { mValue = value; }

		public Velrirel.Numerics.SI.MolarMass Weight { get { return mWeight; } }

		internal static Velrirel.Numerics.SI.MolarMass EQUIVALENT_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(1.0, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole); } }
		internal static Velrirel.Numerics.SI.MolarMass FORMULA_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(1.0, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole); } }

		public Velrirel.Numerics.SI.MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

		public int Charge { get { return 0; } }

		public string Name { get { return Names.MAlkalinity; } }

		public string ShortName { get { return SHORT_NAME; } }

		public SpeciesType Type { get { return SpeciesType.Anion; } }

		public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3; } }

		public MAlkalinity(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

		public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }

		public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }

		ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; }

		public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }
		public override string ToString() { return Conversions.ToString(mValue, null, null); }
		public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

		public Velrirel.Numerics.SI.MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent) {
			Mass mgpl = new Velrirel.Numerics.SI.Mass(1, Velrirel.Numerics.SI.Mass.Subunit.milligram);
			Mass kg = new Velrirel.Numerics.SI.Mass(1, Velrirel.Numerics.SI.Mass.Subunit.kilogram);
			var density = solvent * (mgpl / kg);
			return this[SpeciesSubunit.PpmAsCaCO3] * density / CalciumCarbonate.EQUIVALENT_WEIGHT;
		}

		public static MAlkalinity FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { 
			Mass mgpl = new Velrirel.Numerics.SI.Mass(1, Velrirel.Numerics.SI.Mass.Subunit.milligram);
			Mass kg = new Velrirel.Numerics.SI.Mass(1, Velrirel.Numerics.SI.Mass.Subunit.kilogram);
			var density = solvent * (mgpl / kg);
			return new MAlkalinity(concentration * CalciumCarbonate.EQUIVALENT_WEIGHT / density, SpeciesSubunit.PpmAsCaCO3); 
		}
		ISpecies ISpecies.FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { return FromMolarConcentration(concentration, solvent); }
		public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity) { return mValue * substanceDensity; }
		public static MAlkalinity FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { return new MAlkalinity(speciesDensity / substanceDensity); }
		ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

		private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int)Enum.Parse(typeof(Subunit), subunit.ToString()); }

		public int CompareTo(object obj) {
			if(obj is MAlkalinity) return mValue.CompareTo(((MAlkalinity)obj).mValue);
			else throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
		}
		public int CompareTo(MAlkalinity other) { return mValue.CompareTo(other.mValue); }

		public override int GetHashCode() { return mValue.GetHashCode(); }
		public override bool Equals(object obj) { return obj is MAlkalinity && this == (MAlkalinity)obj; }

		public static bool operator ==(MAlkalinity l, MAlkalinity r) { return Math.Abs(l.mValue - r.mValue) == 0; }
		public static bool operator !=(MAlkalinity l, MAlkalinity r) { return Math.Abs(l.mValue - r.mValue) > 0; }
		public static bool operator <(MAlkalinity l, MAlkalinity r) { return l.mValue < r.mValue; }
		public static bool operator <=(MAlkalinity l, MAlkalinity r) { return l.mValue <= r.mValue || l == r; }
		public static bool operator >=(MAlkalinity l, MAlkalinity r) { return l.mValue >= r.mValue || l == r; }
		public static bool operator >(MAlkalinity l, MAlkalinity r) { return l.mValue > r.mValue; }
		public static MAlkalinity operator +(MAlkalinity l, MAlkalinity r) { return new MAlkalinity(l.mValue + r.mValue); }
		public static MAlkalinity operator -(MAlkalinity l) { return new MAlkalinity(-l.mValue); }
		public static MAlkalinity operator -(MAlkalinity l, MAlkalinity r) { return new MAlkalinity(l.mValue - r.mValue); }
		public static MAlkalinity operator *(MAlkalinity l, double r) { return new MAlkalinity(l.mValue * r); }
		public static MAlkalinity operator *(double l, MAlkalinity r) { return new MAlkalinity(l * r.mValue); }
		public static MassRate operator *(MAlkalinity l, MassRate r) { return l.mValue * r; }
		public static MassRate operator *(MassRate l, MAlkalinity r) { return l * r.mValue; }
		public static MAlkalinity operator /(MAlkalinity l, double r) { return new MAlkalinity(l.mValue / r); }
		public static double operator /(MAlkalinity l, MAlkalinity r) { return l.mValue / r.mValue; }
		public static MAlkalinity operator %(MAlkalinity l, MAlkalinity r) { return new MAlkalinity(l.mValue % r.mValue); }

		public static MAlkalinity Min(MAlkalinity l, MAlkalinity r) { return l.mValue <= r.mValue ? l : r; }
		public static MAlkalinity Max(MAlkalinity l, MAlkalinity r) { return l.mValue >= r.mValue ? l : r; }
		#endregion Serialization
	}
}
