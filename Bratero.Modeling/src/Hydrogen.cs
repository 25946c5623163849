using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
	/// <summary>
	/// Species representing Hydrogen cation
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Bratero.Modeling.Species", "1.0")]
	[DataContract]
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	public struct Hydrogen : ISpecies, IFormattable, IComparable, IComparable<Hydrogen>, IScalar<SpeciesSubunit>
	{
		/// <summary>
		/// Shortened version of the species name
		/// </summary>
		public const string SHORT_NAME = "H";

		[DataMember]
		internal double mValue;

		internal Hydrogen(double value)
		{
			mValue = value;
		}

		/// <summary>
		/// Explicit cast operator from <see cref="TotalCarbonate"/> to <see cref="Hydrogen"/>
		/// </summary>
		/// <param name="l">Left parameter (instance of <see cref="TotalCarbonate"> </see></param>
		/// <returns>Instance of <see cref="Hydrogen"/></returns>
		public static explicit operator Hydrogen(TotalCarbonate l)
		{
			return new Hydrogen(2 * l.mValue * FORMULA_WEIGHT / TotalCarbonate.FORMULA_WEIGHT, SpeciesSubunit.MassFraction);
		}

		/// <summary>
		/// Equivalent weight of this species (used when converting counter species (like calcium))
		/// </summary>
		internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(1.00794, MolarMass.Subunit.gram_per_mole); } }

		/// <summary>
		/// Formula weight of this species
		/// </summary>
		internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(1.00794, MolarMass.Subunit.gram_per_mole); } }
		
		/// <summary>
		/// Weight of the species
		/// </summary>
		public MolarMass Weight { get { return mWeight; } }
		
		/// <summary>
		/// Equivalent weight of the species
		/// </summary>
		public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
		
		/// <summary>
		/// Charge of the species
		/// </summary>
		public int Charge { get { return 1; } }

		/// <summary>
		/// Type of the species
		/// </summary>
		public SpeciesType Type { get { return SpeciesType.Cation; } }

		/// <summary>
		/// Name of the species
		/// </summary>
		public string Name { get { return Names.Hydrogen; } }
		
		/// <summary>
		/// Shortened version of the species name
		/// </summary>
		public string ShortName { get { return SHORT_NAME; } }
		
		/// <summary>
		/// Available subunits to express the amount of this species
		/// </summary>
		public SpeciesSubunit AvailableSubunits
		{
			get
			{
				return SpeciesSubunit.Percent
					 | SpeciesSubunit.Ppm
					 | SpeciesSubunit.Ppb
					 | SpeciesSubunit.MilligramPerLiter
					 | SpeciesSubunit.MicrogramPerLiter
				;
			}
		}

		/// <summary>
		/// Initializing constructor
		/// </summary>
		/// <param name="value">Amount</param>
		/// <param name="subunit">Subunit that the value is expressed in</param>
		public Hydrogen(double value, SpeciesSubunit subunit)
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{
		}

		/// <summary>
		/// Indexer to get the value expressed in the desired subunit
		/// </summary>
		/// <param name="subunit">Desired subunit</param>
		/// <returns>Amount of the species expressed in the desired subunit</returns>
		public double this[SpeciesSubunit subunit]
		{
			get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
		}

		/// <summary>
		/// Abbreviation of the desired subunit
		/// </summary>
		/// <param name="subunit">Desired subunit</param>
		/// <returns>String representing the abbreviation of the subunit</returns>
		public string Abbreviation(SpeciesSubunit subunit)
		{
			return Conversions.Abbreviation(ToTypeSubunit(subunit));
		}
		ISpecies ISpecies.ApplyFactor(double factor) { return (ISpecies)(this * factor); }

		/// <summary>
		/// Description of the desired subunit
		/// </summary>
		/// <param name="subunit">Desired subunit</param>
		/// <returns>Description of the subunit</returns>
		public string Description(SpeciesSubunit subunit)
		{
			return Conversions.Description(ToTypeSubunit(subunit));
		}

		/// <summary>
		/// String representation of the amount (expressed in mass fraction)
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return Conversions.ToString(mValue, null, null);
		}

		/// <summary>
		/// String representation of the amount (expressed in mass fraction)
		/// </summary>
		/// <param name="format">Valid numeric format string</param>
		/// <param name="provider">Format provider</param>
		/// <returns>String representation of the species</returns>
		public string ToString(string format, IFormatProvider provider)
		{
			return Conversions.ToString(mValue, format, provider);
		}

		/// <summary>
		/// Conversion from this amount to molar concentration for the given substance (using the mass fraction of the species internally)
		/// </summary>
		/// <param name="solvent">Substance to use for conversion</param>
		/// <returns>Molar concentration of the species</returns>
		public MolarConcentration ToMolarConcentration(Density solvent)
		{
			return (mValue * solvent) / Weight;
		}

		/// <summary>
		/// Returns an instance from the given molar concentration
		/// </summary>
		/// <param name="concentration">Molar concentration to convert</param>
		/// <param name="solvent">Substance to convert with</param>
		/// <returns>The species representation of the given molar concentration</returns>
		public static Hydrogen FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new Hydrogen((concentration * mWeight) / solvent);
		}

		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return (ISpecies)FromMolarConcentration(concentration, solvent); }

		/// <summary>
		/// Conversion from this amount to density for the given substance (considering this amount to be mass fraction)
		/// </summary>
		/// <param name="substanceDensity">Substance to use for conversion</param>
		/// <returns>Density of the species</returns>
		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}

		/// <summary>
		/// Returns an instance representing the given density
		/// </summary>
		/// <param name="speciesDensity">Density of the species</param>
		/// <param name="substanceDensity">Density of the substance to use for conversion</param>
		/// <returns>The species representation of the given density</returns>
		public static Hydrogen FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Hydrogen(speciesDensity / substanceDensity);
		}

		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return (ISpecies)FromDensity(speciesDensity, substanceDensity); }
		
		private static int ToTypeSubunit(SpeciesSubunit subunit)
		{
			return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
		}

		/// <summary>
		/// Compares the current instance with another object of the same type
		/// </summary>
		/// <param name="obj">Object to compare</param>
		/// <returns>0 if alues are the same, -1 it is smaller and 1 if it is greater</returns>
		public int CompareTo(object obj)
		{
			if (obj is Hydrogen)
			{
				return mValue.CompareTo(((Hydrogen)obj).mValue);
			}
			else
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Hydrogen"));
			}
		}

		/// <summary>
		/// Compares the current instance with another object of the same type
		/// </summary>
		/// <param name="other">The object to compare</param>
		/// <returns>0 if alues are the same, -1 it is smaller and 1 if it is greater</returns>
		public int CompareTo(Hydrogen other)
		{
			return mValue.CompareTo(other.mValue);
		}
		/// <summary>
		/// Returns a hash code for the current value
		/// </summary>
		/// <returns>the hash code</returns>
		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}
		/// <summary>
		/// Determines whether the specified object is equal to the current object
		/// </summary>
		/// <param name="obj">The object to compare the current one</param>
		/// <returns><pre>true</pre> if objects are equal else <pre>false</pre></returns>
		public override bool Equals(object obj)
		{
			return obj is Hydrogen && this == (Hydrogen)obj;
		}
		/// <summary>
		/// Determines whether the two given values are equal
		/// </summary>
		/// <param name="l">The left value</param>
		/// <param name="r">The right value</param>
		/// <returns><pre>true</pre> if objects are equal else <pre>false</pre></returns>
		public static bool operator == (Hydrogen l, Hydrogen r)
		{
			return Math.Abs(l.mValue - r.mValue) == 0;
		}
		/// <summary>
		/// Determines whether the two given values are not equal
		/// </summary>
		/// <param name="l">The left value</param>
		/// <param name="r">The right value</param>
		/// <returns><pre>false</pre> if objects are equal else <pre>true</pre></returns>
		public static bool operator != (Hydrogen l, Hydrogen r)
		{
			return Math.Abs(l.mValue - r.mValue) > 0;
		}
		/// <summary>
		/// Return if the left value is smaller than the right value.
		/// </summary>
		/// <param name="l"></param>
		/// <param name="r"></param>
		/// <returns></returns>
		public static bool operator <(Hydrogen l, Hydrogen r)
		{
			return l.mValue < r.mValue;
		}
		/// <summary>
		/// Return if the left value is smaller than the right value or the elemnts are equal.
		/// </summary>
		/// <param name="l"></param>
		/// <param name="r"></param>
		/// <returns></returns>
		public static bool operator <=(Hydrogen l, Hydrogen r)
		{
			return l.mValue <= r.mValue || l == r;
		}
		/// <summary>
		/// Return if the left value is greater than the right value or the elemnts are equal.
		/// </summary>
		/// <param name="l"></param>
		/// <param name="r"></param>
		/// <returns></returns>
		public static bool operator >=(Hydrogen l, Hydrogen r)
		{
			return l.mValue >= r.mValue || l == r;
		}
		/// <summary>
		/// Return if the left value is greater than the right value.
		/// </summary>
		/// <param name="l"></param>
		/// <param name="r"></param>
		/// <returns></returns>
		public static bool operator > (Hydrogen l, Hydrogen r)
		{
			return l.mValue > r.mValue;
		}
		/// <summary>
		/// Adds two values of the same type
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The sum of the two values</returns>
		public static Hydrogen operator +(Hydrogen l, Hydrogen r)
		{
			return new Hydrogen(l.mValue + r.mValue);
		}
		/// <summary>
		/// Negates the operand
		/// </summary>
		/// <param name="l">Value</param>
		/// <returns>The negated value</returns>
		public static Hydrogen operator -(Hydrogen l)
		{
			return new Hydrogen(-l.mValue);
		}
		/// <summary>
		/// Subtracts the right operand from the left operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The difference of the two values</returns>
		public static Hydrogen operator - (Hydrogen l, Hydrogen r)
		{
			return new Hydrogen(l.mValue - r.mValue);
		}
		/// <summary>
		/// Multiplies the left operand with the right operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The product of the two values</returns>
		public static Hydrogen operator *(Hydrogen l, double r)
		{
			return new Hydrogen(l.mValue * r);
		}
		/// <summary>
		/// Multiplies the left operand with the right operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The product of the two values</returns>
		public static Hydrogen operator *(double l, Hydrogen r)
		{
			return new Hydrogen(l * r.mValue);
		}
		/// <summary>
		/// Multiplies the left operand with the right operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The product of the two values</returns>
		public static Velrirel.Numerics.SI.MassRate operator *(Hydrogen l, Velrirel.Numerics.SI.MassRate r)
		{
			return l.mValue * r;
		}
		/// <summary>
		/// Multiplies the left operand with the right operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The product of the two values</returns>
		public static Velrirel.Numerics.SI.MassRate operator *(Velrirel.Numerics.SI.MassRate l, Hydrogen r)
		{
			return l * r.mValue;
		}
		/// <summary>
		/// Divides the left operand with the right operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The quotient of the two values</returns>
		public static Hydrogen operator /(Hydrogen l, double r)
		{
			return new Hydrogen(l.mValue / r);
		}
		/// <summary>
		/// Divides the left operand with the right operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The quotient of the two values</returns>
		public static double operator /(Hydrogen l, Hydrogen r)
		{
			return l.mValue / r.mValue;
		}
		/// <summary>
		/// Returns the remainder after division (left operand with the right operand)
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The remainder after two values are divided</returns>
		public static Hydrogen operator %(Hydrogen l, Hydrogen r)
		{
			return new Hydrogen(l.mValue % r.mValue);
		}
		/// <summary>
		/// Returns the lower of the two values
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The lower of the value</returns>
		public static Hydrogen Min(Hydrogen l, Hydrogen r)
		{
			return (l.mValue > r.mValue) ? r : l;
		}
		/// <summary>
		/// Returns the higher of the two values
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The higher of the value</returns>
		public static Hydrogen Max(Hydrogen l, Hydrogen r)
		{
			return (l.mValue >= r.mValue) ? l : r;
		}

		/// <summary>
		/// Conversions between the subunits of this species
		/// </summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager,
			Descriptions.ResourceManager,
			new double[]
			{
				1,
				0.01,
				1e-6,
				1e-9,
				EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6,
				EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9,
				1e-6,
				1e-9,
				EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6,
				EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9
			});

		private static readonly MolarMass mWeight = new MolarMass(1.00794, MolarMass.Subunit.gram_per_mole);

		/// <summary>
		/// Zero amount of the species
		/// </summary>
		public static readonly Hydrogen Zero = new Hydrogen(0);

		/// <summary>
		/// Subunits supported by this species
		/// </summary>
		public enum Subunit
		{
			/// <summary>Mass fraction</summary>
			MassFraction = 0,
			/// <summary>Percent</summary>
			Percent = 1,
			/// <summary>Parts per million</summary>
			Ppm = 2,
			/// <summary>Parts per billion</summary>
			Ppb = 3,
			/// <summary>Parts per million as CaCO3</summary>
			PpmAsCaCO3 = 4,
			/// <summary>Parts per billion as CaCO3</summary>
			PpbAsCaCO3 = 5,
			/// <summary>Milligram per liter</summary>
			MilligramPerLiter = 6,
			/// <summary>Microgram per liter</summary>
			MicrogramPerLiter = 7,
			/// <summary>Milligram per liter as CaCO3</summary>
			MilligramPerLiterAsCaCO3 = 8,
			/// <summary>Microgram per liter as CaCO3</summary>
			MicrogramPerLiterAsCaCO3 = 9,
		}
	}
}
