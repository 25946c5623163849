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
	///   Represents cyanide as a species.
	/// </summary>
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[GeneratedCode("Bratero.Modeling.Species", "1.0")]
	[DataContract]
	public struct Cyanide : ISpecies, IFormattable, IComparable, IComparable<Cyanide>, IScalar<SpeciesSubunit>
	{
		public const string SHORT_NAME = "CN";

		[DataMember]
		internal double mValue;

		internal static MolarMass EQUIVALENT_WEIGHT => new MolarMass(26.01770000, MolarMass.Subunit.gram_per_mole); internal static MolarMass FORMULA_WEIGHT => new MolarMass(26.01770000, MolarMass.Subunit.gram_per_mole);

		internal Cyanide(double value) { mValue = value; }
        
		/// <summary>
		///   Gets the molar mass of cyanide.
		/// </summary>
		public MolarMass Weight => mWeight;

		/// <summary>
		///   Gets the equivalent weight of cyanide.
		/// </summary>
		public MolarMass EquivalentWeight => EQUIVALENT_WEIGHT;

		/// <summary>
		///   Gets the oxidation state of cyanide.
		/// </summary>
		public int Charge => -1;

		/// <summary>
		///   Gets the name of cyanide.
		/// </summary>
		public string Name => Names.Cyanide;

		/// <summary>
		///   Gets the short name of cyanide.
		/// </summary>
		public string ShortName => SHORT_NAME;

		/// <summary>
		///   Gets the species type of cyanide.
		/// </summary>
		public SpeciesType Type => SpeciesType.Anion;

		/// <summary>
		///   Gets the subunit types available for cyanide.
		/// </summary>
		public SpeciesSubunit AvailableSubunits => SpeciesSubunit.Percent |
				SpeciesSubunit.Ppm | SpeciesSubunit.Ppb |
				SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 |
				SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter |
				SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3;

		/// <summary>
		///   Constructor.
		/// </summary>
		public Cyanide(double value, SpeciesSubunit subunit)
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{ }

		public double this[SpeciesSubunit subunit] => Conversions.FromBase(mValue, ToTypeSubunit(subunit));
		public string Abbreviation(SpeciesSubunit subunit) => Conversions.Abbreviation(ToTypeSubunit(subunit));
		ISpecies ISpecies.ApplyFactor(double factor) => this * factor;

		/// <summary>
		///   Gets the description of cyanide for the subunit.
		/// </summary>
		/// <returns>The description is suitable for showing in user interfaces.</returns>
		public string Description(SpeciesSubunit subunit) => Conversions.Description(ToTypeSubunit(subunit));

		/// <summary>
		///   Converts the value of the current cyanide object to its equivalent string representation.
		/// </summary>
		public override string ToString() => Conversions.ToString(mValue, null, null);

		/// <summary>
		///   Converts the value of the current cyanide object to its equivalent string representation.
		/// </summary>
		public string ToString(string format, IFormatProvider provider) => Conversions.ToString(mValue, format, provider);
        
		/// <summary>
		///   Translates the mass fraction of the cyanide species to molar concentration.
		/// </summary>
		/// <param name="solvent">Density of the solvent the concentration is expressed in.</param>
		/// <returns>The molar concentration of the cyanide species.</returns>
		public MolarConcentration ToMolarConcentration(Density solvent) { return mValue * solvent / Weight; }

		/// <summary>
		///   Creates an cyanide species with the specified molar concentration within a solvent with the specified density.
		/// </summary>
		/// <param name="concentration">Molar concentration of the species.</param>
		/// <param name="solvent">Density of the solvent.</param>
		public static Cyanide FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new Cyanide(concentration * mWeight / solvent); }
		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return FromMolarConcentration(concentration, solvent); }

		/// <summary>
		///   Translates the mass fraction of the cyanide species to its partial density.
		/// </summary>
		/// <param name="substanceDensity">Density of the aqueous solution.</param>
		/// <returns>The partial density of the cyanide species.</returns>
		public Density ToDensity(Density substanceDensity) { return mValue * substanceDensity; }

		/// <summary>
		///   Creates a cyanide species with the specified partial density within an aqueous solution with the specified density.
		/// </summary>
		/// <param name="speciesDensity">Partial density of the species.</param>
		/// <param name="substanceDensity">Density of the aqueous solution.</param>
		public static Cyanide FromDensity(Density speciesDensity, Density substanceDensity) { return new Cyanide(speciesDensity / substanceDensity); }
		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

		private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int)Enum.Parse(typeof(Cyanide.Subunit), subunit.ToString()); }

		// interfaces

		public int CompareTo(object obj) { if (obj is Cyanide) return mValue.CompareTo(((Cyanide)obj).mValue); throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Cyanide")); }
		public int CompareTo(Cyanide other) { return mValue.CompareTo(other.mValue); }

		public override int GetHashCode() { return mValue.GetHashCode(); }
		public override bool Equals(object obj) { return obj is Cyanide && this == (Cyanide)obj; }

		// operations

		public static bool operator ==(Cyanide l, Cyanide r)
		{ return Math.Abs(l.mValue - r.mValue) == 0d; }
		public static bool operator !=(Cyanide l, Cyanide r)
		{ return Math.Abs(l.mValue - r.mValue) > 0d; }
		public static bool operator <(Cyanide l, Cyanide r)
		{ return l.mValue < r.mValue; }
		public static bool operator <=(Cyanide l, Cyanide r)
		{ return l.mValue <= r.mValue || l == r; }
		public static bool operator >=(Cyanide l, Cyanide r)
		{ return l.mValue >= r.mValue || l == r; }
		public static bool operator >(Cyanide l, Cyanide r)
		{ return l.mValue > r.mValue; }
		public static Cyanide operator +(Cyanide l, Cyanide r)
		{ return new Cyanide(l.mValue + r.mValue); }
		public static Cyanide operator -(Cyanide l)
		{ return new Cyanide(- l.mValue); }
		public static Cyanide operator -(Cyanide l, Cyanide r)
		{ return new Cyanide(l.mValue - r.mValue); }

		/// <summary>
		///   Scales the species.
		/// </summary>
		public static Cyanide operator *(Cyanide l, double r)
		{ return new Cyanide(l.mValue * r); }
		public static Cyanide operator *(double l, Cyanide r)
		{ return new Cyanide(l * r.mValue); }
		public static MassRate operator *(Cyanide l, MassRate r)
		{ return l.mValue * r; }
		public static MassRate operator *(MassRate l, Cyanide r)
		{ return l * r.mValue; }
		/// <summary>
		///   Scales the species.
		/// </summary>
		public static Cyanide operator /(Cyanide l, double r)
		{ return new Cyanide(l.mValue / r); }
		public static double operator /(Cyanide l, Cyanide r)
		{ return l.mValue / r.mValue; }
		public static Cyanide operator %(Cyanide l, Cyanide r)
		{ return new Cyanide(l.mValue % r.mValue); }

		/// <summary>
		///   Gets the lower value of the two species values.
		/// </summary>
		public static Cyanide Min(Cyanide l, Cyanide r)
		{ return l.mValue > r.mValue ? r : l; }
		/// <summary>
		///   Gets the higher value of the two species values.
		/// </summary>
		public static Cyanide Max(Cyanide l, Cyanide r)
		{ return l.mValue >= r.mValue ? l : r; }

		// predefined species

		/// <summary>
		///   Describes the conversion information between difference sub units of the species.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 1, 0.01, 1e-6, 1e-9, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9, 1e-6, 1e-9, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9);
		/// <summary>
		///   Represents molar mass of the species.
		/// </summary>
		private static readonly MolarMass mWeight = new MolarMass(26.01770000, MolarMass.Subunit.gram_per_mole);
		/// <summary>
		///   Represents zero concentration of the species.
		/// </summary>
		public static readonly Cyanide Zero = new Cyanide(0d);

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
