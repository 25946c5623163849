using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;

namespace Bratero.Modeling.Species
{
	/// <summary>
	///   Represents cobaltous cobalt as a species.
	/// </summary>
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[GeneratedCode("Bratero.Modeling.Species", "1.0")]
	[DataContract]
	public struct CobaltousCobalt : ISpecies, IFormattable, IComparable, IComparable<CobaltousCobalt>, IScalar<SpeciesSubunit>
	{
		public const string SHORT_NAME = "Co";

		[DataMember]
		internal double mValue;

		internal static MolarMass EQUIVALENT_WEIGHT => new MolarMass(29.46659750, MolarMass.Subunit.gram_per_mole); internal static MolarMass FORMULA_WEIGHT => new MolarMass(58.93319500, MolarMass.Subunit.gram_per_mole);

		internal CobaltousCobalt(double value) { mValue = value; }
        
		/// <summary>
		///   Gets the molar mass of cobaltous cobalt.
		/// </summary>
		public MolarMass Weight => mWeight;

		/// <summary>
		///   Gets the equivalent weight of cobaltous cobalt.
		/// </summary>
		public MolarMass EquivalentWeight => EQUIVALENT_WEIGHT;

		/// <summary>
		///   Gets the oxidation state of cobaltous cobalt.
		/// </summary>
		public int Charge => 2;

		/// <summary>
		///   Gets the name of cobaltous cobalt.
		/// </summary>
		public string Name => Names.CobaltousCobalt;

		/// <summary>
		///   Gets the short name of cobaltous cobalt.
		/// </summary>
		public string ShortName => SHORT_NAME;

		/// <summary>
		///   Gets the species type of cobaltous cobalt.
		/// </summary>
		public SpeciesType Type => SpeciesType.Cation;

		/// <summary>
		///   Gets the subunit types available for cobaltous cobalt.
		/// </summary>
		public SpeciesSubunit AvailableSubunits => SpeciesSubunit.Percent |
				SpeciesSubunit.Ppm | SpeciesSubunit.Ppb |
				SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 |
				SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter |
				SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3;

		/// <summary>
		///   Constructor.
		/// </summary>
		public CobaltousCobalt(double value, SpeciesSubunit subunit)
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{ }

		public double this[SpeciesSubunit subunit] => Conversions.FromBase(mValue, ToTypeSubunit(subunit));
		public string Abbreviation(SpeciesSubunit subunit) => Conversions.Abbreviation(ToTypeSubunit(subunit));
		ISpecies ISpecies.ApplyFactor(double factor) => this * factor;

		/// <summary>
		///   Gets the description of cobaltous cobalt for the subunit.
		/// </summary>
		/// <returns>The description is suitable for showing in user interfaces.</returns>
		public string Description(SpeciesSubunit subunit) => Conversions.Description(ToTypeSubunit(subunit));

		/// <summary>
		///   Converts the value of the current cobaltous cobalt object to its equivalent string representation.
		/// </summary>
		public override string ToString() => Conversions.ToString(mValue, null, null);

		/// <summary>
		///   Converts the value of the current cobaltous cobalt object to its equivalent string representation.
		/// </summary>
		public string ToString(string format, IFormatProvider provider) => Conversions.ToString(mValue, format, provider);
        
		/// <summary>
		///   Translates the mass fraction of the cobaltous cobalt species to molar concentration.
		/// </summary>
		/// <param name="solvent">Density of the solvent the concentration is expressed in.</param>
		/// <returns>The molar concentration of the cobaltous cobalt species.</returns>
		public MolarConcentration ToMolarConcentration(Density solvent) { return mValue * solvent / Weight; }

		/// <summary>
		///   Creates an cobaltous cobalt species with the specified molar concentration within a solvent with the specified density.
		/// </summary>
		/// <param name="concentration">Molar concentration of the species.</param>
		/// <param name="solvent">Density of the solvent.</param>
		public static CobaltousCobalt FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new CobaltousCobalt(concentration * mWeight / solvent); }
		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return FromMolarConcentration(concentration, solvent); }

		/// <summary>
		///   Translates the mass fraction of the cobaltous cobalt species to its partial density.
		/// </summary>
		/// <param name="substanceDensity">Density of the aqueous solution.</param>
		/// <returns>The partial density of the cobaltous cobalt species.</returns>
		public Density ToDensity(Density substanceDensity) { return mValue * substanceDensity; }

		/// <summary>
		///   Creates a cobaltous cobalt species with the specified partial density within an aqueous solution with the specified density.
		/// </summary>
		/// <param name="speciesDensity">Partial density of the species.</param>
		/// <param name="substanceDensity">Density of the aqueous solution.</param>
		public static CobaltousCobalt FromDensity(Density speciesDensity, Density substanceDensity) { return new CobaltousCobalt(speciesDensity / substanceDensity); }
		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

		private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int)Enum.Parse(typeof(CobaltousCobalt.Subunit), subunit.ToString()); }

		// interfaces

		public int CompareTo(object obj) { if (obj is CobaltousCobalt) return mValue.CompareTo(((CobaltousCobalt)obj).mValue); throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "CobaltousCobalt")); }
		public int CompareTo(CobaltousCobalt other) { return mValue.CompareTo(other.mValue); }

		public override int GetHashCode() { return mValue.GetHashCode(); }
		public override bool Equals(object obj) { return obj is CobaltousCobalt && this == (CobaltousCobalt)obj; }

		// operations

		public static bool operator ==(CobaltousCobalt l, CobaltousCobalt r)
		{ return Math.Abs(l.mValue - r.mValue) == 0d; }
		public static bool operator !=(CobaltousCobalt l, CobaltousCobalt r)
		{ return Math.Abs(l.mValue - r.mValue) > 0d; }
		public static bool operator <(CobaltousCobalt l, CobaltousCobalt r)
		{ return l.mValue < r.mValue; }
		public static bool operator <=(CobaltousCobalt l, CobaltousCobalt r)
		{ return l.mValue <= r.mValue || l == r; }
		public static bool operator >=(CobaltousCobalt l, CobaltousCobalt r)
		{ return l.mValue >= r.mValue || l == r; }
		public static bool operator >(CobaltousCobalt l, CobaltousCobalt r)
		{ return l.mValue > r.mValue; }
		public static CobaltousCobalt operator +(CobaltousCobalt l, CobaltousCobalt r)
		{ return new CobaltousCobalt(l.mValue + r.mValue); }
		public static CobaltousCobalt operator -(CobaltousCobalt l)
		{ return new CobaltousCobalt(- l.mValue); }
		public static CobaltousCobalt operator -(CobaltousCobalt l, CobaltousCobalt r)
		{ return new CobaltousCobalt(l.mValue - r.mValue); }

		/// <summary>
		///   Scales the species.
		/// </summary>
		public static CobaltousCobalt operator *(CobaltousCobalt l, double r)
		{ return new CobaltousCobalt(l.mValue * r); }
		public static CobaltousCobalt operator *(double l, CobaltousCobalt r)
		{ return new CobaltousCobalt(l * r.mValue); }
		public static MassRate operator *(CobaltousCobalt l, MassRate r)
		{ return l.mValue * r; }
		public static MassRate operator *(MassRate l, CobaltousCobalt r)
		{ return l * r.mValue; }
		/// <summary>
		///   Scales the species.
		/// </summary>
		public static CobaltousCobalt operator /(CobaltousCobalt l, double r)
		{ return new CobaltousCobalt(l.mValue / r); }
		public static double operator /(CobaltousCobalt l, CobaltousCobalt r)
		{ return l.mValue / r.mValue; }
		public static CobaltousCobalt operator %(CobaltousCobalt l, CobaltousCobalt r)
		{ return new CobaltousCobalt(l.mValue % r.mValue); }

		/// <summary>
		///   Gets the lower value of the two species values.
		/// </summary>
		public static CobaltousCobalt Min(CobaltousCobalt l, CobaltousCobalt r)
		{ return l.mValue > r.mValue ? r : l; }
		/// <summary>
		///   Gets the higher value of the two species values.
		/// </summary>
		public static CobaltousCobalt Max(CobaltousCobalt l, CobaltousCobalt r)
		{ return l.mValue >= r.mValue ? l : r; }

		// predefined species

		/// <summary>
		///   Describes the conversion information between difference sub units of the species.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 1, 0.01, 1e-6, 1e-9, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9, 1e-6, 1e-9, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9);
		/// <summary>
		///   Represents molar mass of the species.
		/// </summary>
		private static readonly MolarMass mWeight = new MolarMass(58.93319500, MolarMass.Subunit.gram_per_mole);
		/// <summary>
		///   Represents zero concentration of the species.
		/// </summary>
		public static readonly CobaltousCobalt Zero = new CobaltousCobalt(0d);

		/// <summary>
		///   Sub units of the species.
		/// </summary>
		public enum Subunit : int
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
		}
	}
}
