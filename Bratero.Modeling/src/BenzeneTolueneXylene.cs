namespace Bratero.Modeling.Species
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Globalization;
	using System.Resources;
	using System.Runtime.Serialization;

	using Velrirel.Numerics;
	using Velrirel.Numerics.SI;

	using Velrirel.Core;

	/// <summary>
	///     Represents the combined benzene, toluene and xylene species.
	/// </summary>
	[DataContract]
	[DebuggerDisplay(@"{this[SpeciesSubunit.Ppm]} ppm")]
	[GeneratedCode("Bratero.Modeling.Species", "1.0")]
	public struct BenzeneTolueneXylene : ISpecies, IFormattable, IComparable, IComparable<BenzeneTolueneXylene>, IScalar<SpeciesSubunit>
	{
		/// <summary>
		///     The short name of the species.
		/// </summary>
		public const string SHORT_NAME = "BTX";

		/// <summary>
		///     The zero instance of the species.
		/// </summary>
		public static readonly BenzeneTolueneXylene Zero;

		/// <summary>
		///     All possible subunit conversions for species.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions;

		/// <summary>
		///     The molar weight of the species.
		/// </summary>
		private static readonly MolarMass mWeight;

		/// <summary>
		///     Indicates the subunit types for the species.
		/// </summary>
		public enum Subunit {
			MassFraction = 0,
			Percent,
			Ppm,
			Ppb,
			PpmAsCaCO3,
			PpbAsCaCO3,
			MilligramPerLiter,
			MicrogramPerLiter,
			MilligramPerLiterAsCaCO3,
			MicrogramPerLiterAsCaCO3,
			MilliEquivalentPerLiter
		}

		/// <summary>
		///     The value of the subunit indicator. This is always the SI unit (mass fraction).
		/// </summary>
		[DataMember]
		internal double mValue;

		internal BenzeneTolueneXylene(double value) {
			mValue = value;
		}

		internal static MolarMass EQUIVALENT_WEIGHT {
			get { return new MolarMass(1d, MolarMass.Subunit.dalton); }
		}

		internal static MolarMass FORMULA_WEIGHT {
			get { return new MolarMass(1d, MolarMass.Subunit.dalton); }
		}

		/// <summary>
		///     The molar weight of the species (SI unit).
		/// </summary>
		public MolarMass Weight {
			get { return mWeight; }
		}

		public MolarMass EquivalentWeight {
			get { return EQUIVALENT_WEIGHT; }
		}

		/// <summary>
		///     The charge of the species.
		/// </summary>
		public int Charge {
			get { return 0; }
		}

		/// <summary>
		///     The full name of the species.
		/// </summary>
		public string Name {
			get { return Names.BenzeneTolueneXylene; }
		}

		/// <summary>
		///     The short name of the species.
		/// </summary>
		public string ShortName {
			get { return SHORT_NAME; }
		}

		/// <summary>
		///     Indicates the type of species indicated by this class.
		/// </summary>
		public SpeciesType Type {
			get { return SpeciesType.Other; }
		}

		/// <summary>
		///     The available subunits for this species.
		/// </summary>
		public SpeciesSubunit AvailableSubunits {
			get { return SpeciesSubunit.Percent|SpeciesSubunit.Ppm|SpeciesSubunit.Ppb|SpeciesSubunit.PpmAsCaCO3|SpeciesSubunit.PpbAsCaCO3|SpeciesSubunit.MilligramPerLiter|SpeciesSubunit.MicrogramPerLiter|SpeciesSubunit.MilligramPerLiterAsCaCO3|SpeciesSubunit.MicrogramPerLiterAsCaCO3|SpeciesSubunit.MilliEquivalentPerLiter; }
		}

		/// <summary>
		///     The container which contains the actual numerical value
		///     of the physical quantity. Retrieved in a specific subunit.
		/// </summary>
		/// <param name="subunit">The subunit to apply when retrieving the value.</param>
		/// <returns>The value of the species, with the subunit applied.</returns>
		public double this[SpeciesSubunit subunit] {
			get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
		}

		/// <summary>
		///     The conductivity contribution of the species at infinite dilution.
		/// </summary>
		public double InfiniteDilutionConductivityContribution {
			get { return 0d; }
		}

		/// <summary>
		///     The slope of the conductivity contribution of the species.
		/// </summary>
		public double ConductivityContributionSlope {
			get { return 0d; }
		}

		/// <summary>
		///     Creates a new species. Explicitly specifies the value and the subunit.
		/// </summary>
		/// <param name="value">The value of the species.</param>
		/// <param name="subunit">The subunit of the species.</param>
		public BenzeneTolueneXylene(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) {}

		/// <summary>
		///     Returns the abbreviation used for displaying the quantity.
		/// </summary>
		/// <param name="subunit">The subunit to query for the abbreviation.</param>
		/// <returns>A string containing the abbreviation associated with the subunit.</returns>
		public string Abbreviation(SpeciesSubunit subunit) {
			return Conversions.Abbreviation(ToTypeSubunit(subunit));
		}

		/// <summary>
		///     Creates a new species of this species type, but which has been scaled up by the constant factor.
		/// </summary>
		/// <param name="factor">The constant factor to apply.</param>
		/// <returns>A newly created species of this species type.</returns>
		ISpecies ISpecies.ApplyFactor(double factor)
		{
			return this * factor;
		}

		/// <summary>
		///     The description displayed when hovering the mouse over the quantity text block.
		/// </summary>
		/// <param name="subunit">The subunit to query for the description.</param>
		/// <returns>A string containing the description associated with the subunit.</returns>
		public string Description(SpeciesSubunit subunit) {
			return Conversions.Description(ToTypeSubunit(subunit));
		}

		/// <summary>
		///     Retrieves a string representation.
		/// </summary>
		/// <returns>A string representation.</returns>
		public override string ToString() {
			return Conversions.ToString(mValue, null, null);
		}

		/// <summary>
		///     Retrieves a formatted string representation.
		/// </summary>
		/// <returns>A string representation.</returns>
		public string ToString(string format, IFormatProvider provider) {
			return Conversions.ToString(mValue, format, provider);
		}

		/// <summary>
		///     Converts to a molar concentration, based on the solvent used.
		/// </summary>
		/// <param name="solvent">The solvent containing this species.</param>
		/// <returns>A molar concenration of this species, dissolved in the solvent.</returns>
		public MolarConcentration ToMolarConcentration(Density solvent) {
			return mValue * solvent / Weight;
		}

		/// <summary>
		///     Converts from a species with a molar concentration, based on the solvent used.
		/// </summary>
		/// <param name="concentration">The molar concentration to convert.</param>
		/// <param name="solvent">The solvent this molar concentration is in.</param>
		/// <returns>A species, extracted from the molar concentration and solvent.</returns>
		public static BenzeneTolueneXylene FromMolarConcentration(MolarConcentration concentration, Density solvent) {
			return new BenzeneTolueneXylene(concentration * mWeight / solvent);
		}

		/// <summary>
		///     Converts from a species with a molar concentration, based on the solvent used.
		/// </summary>
		/// <param name="concentration">The molar concentration to convert.</param>
		/// <param name="solvent">The solvent this molar concentration is in.</param>
		/// <returns>A species, extracted from the molar concentration and solvent.</returns>
		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) {
			return FromMolarConcentration(concentration, solvent);
		}

		/// <summary>
		///     Converts to a density, based on the solvent used.
		/// </summary>
		/// <param name="substanceDensity">The density of the substance containing this species.</param>
		/// <returns>A density dissolved from the parent substance.</returns>
		public Density ToDensity(Density substanceDensity) {
			return mValue * substanceDensity;
		}

		/// <summary>
		///     Converts from a species with a density, based on the substance density.
		/// </summary>
		/// <param name="speciesDensity">The density of the species (concentration in the substance).</param>
		/// <param name="substanceDensity">The density of the substance containing the species.</param>
		/// <returns>A species, extracted from the species density and substance density.</returns>
		public static BenzeneTolueneXylene FromDensity(Density speciesDensity, Density substanceDensity) {
			return new BenzeneTolueneXylene(speciesDensity / substanceDensity);
		}

		/// <summary>
		///     Converts from a species with a density, based on the substance density.
		/// </summary>
		/// <param name="speciesDensity">The density of the species (concentration in the substance).</param>
		/// <param name="substanceDensity">The density of the substance containing the species.</param>
		/// <returns>A species, extracted from the species density and substance density.</returns>
		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) {
			return FromDensity(speciesDensity, substanceDensity);
		}

		/// <summary>
		///     Convert from the general species subunit to the subunit of this species.
		/// </summary>
		/// <param name="subunit">The general species subunit.</param>
		/// <returns>The index of the matching subunit of this species.</returns>
		private static int ToTypeSubunit(SpeciesSubunit subunit) {
			return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
		}

		/// <summary>
		///     Compares this instance with the specified object.
		/// </summary>
		/// <param name="obj">The value to check if it is less than, equal to, or greater than.</param>
		/// <returns>A negative number, zero or a positive number if this instance is less than, equal to or greater than the value.</returns>
		/// <exception cref="ArgumentException">Thrown when the object is not of this species type.</exception>
		public int CompareTo(object obj) {
			if (obj is BenzeneTolueneXylene) {
				return mValue.CompareTo (((BenzeneTolueneXylene)obj).mValue);
			} else {
				throw new ArgumentException (
					String.Format (
						CultureInfo.CurrentCulture,
						Exceptions.MustBeOfType,
						@"BenzeneTolueneXylene"
					)
				);
			}
		}

		/// <summary>
		///     Compares this instance with another species of the same type.
		/// </summary>
		/// <param name="other">The species to check if it is less than, equal to, or greater than.</param>
		/// <returns>A negative number, zero or a positive number if this instance is less than, equal to or greater than the other.</returns>
		public int CompareTo(BenzeneTolueneXylene other) {
			return mValue.CompareTo (other.mValue);
		}

		/// <summary>
		///     Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
		public override int GetHashCode() {
			return mValue.GetHashCode();
		}

		/// <summary>
		///     Determines whether the specified <see cref="T:System.Object" /> is equal to the current
		///     <see cref="T:System.Object" />.
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object" /> to compare with the current <see cref="T:System.Object" />.</param>
		/// <returns>
		///     true if the specified <see cref="T:System.Object" /> is equal to the current
		///     <see cref="T:System.Object" />; otherwise, false.
		/// </returns>
		public override bool Equals(object obj) {
			return obj is BenzeneTolueneXylene && this == (BenzeneTolueneXylene) obj;
		}

		/// <summary>
		///     Equality operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>True if the objects are equivalent, false if they are not.</returns>
		public static bool operator ==(BenzeneTolueneXylene l, BenzeneTolueneXylene r) {
			return Math.Abs (l.mValue - r.mValue) == 0;
		}

		/// <summary>
		///     Inequality operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>True if the objects are not equivalent, false if they are.</returns>
		public static bool operator !=(BenzeneTolueneXylene l, BenzeneTolueneXylene r) {
			return Math.Abs (l.mValue - r.mValue) > 0;
		}

		/// <summary>
		///     Less than operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>True if the left value is less than the right value, false otherwise.</returns>
		public static bool operator <(BenzeneTolueneXylene l, BenzeneTolueneXylene r) {
			return l.mValue < r.mValue;
		}

		/// <summary>
		///     Less than or equal to operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>True if the left value is less than or equal to the right value, false otherwise.</returns>
		public static bool operator <=(BenzeneTolueneXylene l, BenzeneTolueneXylene r) {
			return l.mValue <= r.mValue || l == r;
		}

		/// <summary>
		///     Greater than or equal to operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>True if the left value is greater than or equal to the right value, false otherwise.</returns>
		public static bool operator >=(BenzeneTolueneXylene l, BenzeneTolueneXylene r) {
			return l.mValue >= r.mValue || l == r;
		}

		/// <summary>
		///     Greater than operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>True if the left value is greater than the right value, false otherwise.</returns>
		public static bool operator >(BenzeneTolueneXylene l, BenzeneTolueneXylene r) {
			return l.mValue > r.mValue;
		}

		/// <summary>
		///     Addition operator.
		/// </summary>
		/// <param name="l">The left component.</param>
		/// <param name="r">The right component.</param>
		/// <returns>The addition of the left and right components.</returns>
		public static BenzeneTolueneXylene operator +(BenzeneTolueneXylene l, BenzeneTolueneXylene r) {
			return new BenzeneTolueneXylene(l.mValue + r.mValue);
		}

		/// <summary>
		///     Negation operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <returns>The negated value.</returns>
		public static BenzeneTolueneXylene operator -(BenzeneTolueneXylene l) {
			return new BenzeneTolueneXylene(-l.mValue);
		}

		/// <summary>
		///     Subtraction operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>The right component subtracted from the left component.</returns>
		public static BenzeneTolueneXylene operator -(BenzeneTolueneXylene l, BenzeneTolueneXylene r) {
			return new BenzeneTolueneXylene(l.mValue - r.mValue);
		}

		/// <summary>
		///     Multiplication operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right scalar value.</param>
		/// <returns>The left component multiplied by the right component.</returns>
		public static BenzeneTolueneXylene operator *(BenzeneTolueneXylene l, double r) {
			return new BenzeneTolueneXylene(l.mValue * r);
		}

		/// <summary>
		///     Multiplication operator.
		/// </summary>
		/// <param name="l">The left scalar value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>The left component multiplied by the right component.</returns>
		public static BenzeneTolueneXylene operator *(double l, BenzeneTolueneXylene r) {
			return new BenzeneTolueneXylene(l * r.mValue);
		}

		/// <summary>
		///     Multiplication operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>The left component multiplied by the right component.</returns>
		public static MassRate operator *(BenzeneTolueneXylene l, MassRate r) {
			return l.mValue * r;
		}

		/// <summary>
		///     Multiplication operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>The left component multiplied by the right component.</returns>
		public static MassRate operator *(MassRate l, BenzeneTolueneXylene r) {
			return l * r.mValue;
		}

		/// <summary>
		///     Multiplication operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>The left component multiplied by the right component.</returns>
		public static Mass operator *(BenzeneTolueneXylene l, Mass r) {
			return l.mValue * r;
		}

		/// <summary>
		///     Multiplication operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>The left component multiplied by the right component.</returns>
		public static Mass operator *(Mass l, BenzeneTolueneXylene r) {
			return l * r.mValue;
		}

		/// <summary>
		///     Division operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>The left component divided by the right component.</returns>
		public static BenzeneTolueneXylene operator /(BenzeneTolueneXylene l, double r) {
			return new BenzeneTolueneXylene(l.mValue / r);
		}

		/// <summary>
		///     Ratio operator.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>The left component divided by the right component.</returns>
		public static double operator /(BenzeneTolueneXylene l, BenzeneTolueneXylene r) {
			return l.mValue / r.mValue;
		}

		/// <summary>
		///     Modulo operator.
		/// </summary>
		/// <param name="l">The dividend value.</param>
		/// <param name="r">The divisor value.</param>
		/// <returns>The modulo component.</returns>
		public static BenzeneTolueneXylene operator %(BenzeneTolueneXylene l, BenzeneTolueneXylene r) {
			return new BenzeneTolueneXylene(l.mValue % r.mValue);
		}

		/// <summary>
		///     Minimum operation.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>The minimum value.</returns>
		public static BenzeneTolueneXylene Min(BenzeneTolueneXylene l, BenzeneTolueneXylene r) {
			return l.mValue > r.mValue ? r : l;
		}

		/// <summary>
		///     Maximum operation.
		/// </summary>
		/// <param name="l">The left value.</param>
		/// <param name="r">The right value.</param>
		/// <returns>The maximum value.</returns>
		public static BenzeneTolueneXylene Max(BenzeneTolueneXylene l, BenzeneTolueneXylene r) {
			return l.mValue >= r.mValue ? l : r;
		}

		/// <summary>
		///     Sets up the subunit conversions, the molar weight and the zero instance.
		/// </summary>
		static BenzeneTolueneXylene() {
			ResourceManager abbreviations = Abbreviations.ResourceManager;
			ResourceManager descriptions = Descriptions.ResourceManager;
			double[] factors = new double[] { 1d, 0.01, 1e-06, 1e-09, 0d, 0d, 1e-06, 1e-09, 0d, 0d, 0d };
			factors[(int)Subunit.PpmAsCaCO3] = EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06;
			factors[(int)Subunit.PpbAsCaCO3] = EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-09;
			factors[(int)Subunit.MilligramPerLiterAsCaCO3] = EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06;
			factors[(int)Subunit.MicrogramPerLiterAsCaCO3] = EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-09;
			factors[(int)Subunit.MilliEquivalentPerLiter] = EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * 1e-06;
			Conversions = new ProportionalConversion<Subunit>(abbreviations, descriptions, factors);
			mWeight = new MolarMass(1d, MolarMass.Subunit.dalton);
			Zero = new BenzeneTolueneXylene(0d);
		}
	}
}
