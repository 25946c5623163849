using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

using Newtonsoft.Json;

using Velrirel.Numerics;
using Velrirel.Numerics.SI;


namespace Bratero.Modeling.Species
{
	/// <summary>
	/// Thiocyanate
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm"), DataContract]
	public struct Thiocyanate
		: ISpecies, IFormattable, IComparable, IComparable<Thiocyanate>, IScalar<SpeciesSubunit>
	{
		#region Static Members

		/// <summary>
		/// Short name or abbreviation.
		/// </summary>
		public const string SHORT_NAME = "SCN";

		/// <summary>
		/// Equivalent Weight.
		/// </summary>
		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get { return new MolarMass(58.0824, MolarMass.Subunit.gram_per_mole); }
		}

		/// <summary>
		/// Formula Weight.
		/// </summary>
		internal static MolarMass FORMULA_WEIGHT
		{
			get { return new MolarMass(58.0824, MolarMass.Subunit.gram_per_mole); }
		}

		/// <summary>
		/// Molecular weight.
		/// </summary>
		public MolarMass Weight { get { return mWeight; } }

		/// <summary>
		/// Equivalent Weight.
		/// </summary>
		public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

		/// <summary>
		/// Charge of fully ionized species.
		/// </summary>
		/// <remarks>
		/// This property specifies the maximum (positive) charge or minimum (negative) charge accumulated during ionization.
		/// </remarks>
		public int Charge { get { return -1; } }

		/// <summary>
		/// Name of this species.
		/// </summary>
		public string Name { get { return Names.Thiocyanate; } }

		/// <summary>
		/// Short name or abbreviation.
		/// </summary>
		public string ShortName { get { return SHORT_NAME; } }

		/// <summary>
		/// Type of species.
		/// </summary>
		public SpeciesType Type { get { return SpeciesType.Anion; } }

		/// <summary>
		/// Units of measurement available for this species.
		/// </summary>
		public SpeciesSubunit AvailableSubunits
		{
			get
			{
				return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3
					| SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter
					| SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3;
			}
		}

		public enum Subunit
		{
			/// <summary>
			/// Mass fraction dimensionless
			/// </summary>
			MassFraction = 0,
			/// <summary>
			/// Percent (%) dimensionless
			/// </summary>
			Percent = 1,
			/// <summary>
			/// Parts per million (ppm) dimensionless
			/// </summary>
			Ppm = 2,
			/// <summary>
			/// Parts per billion (ppb) dimensionless
			/// </summary>
			Ppb = 3,
			/// <summary>
			/// Parts per million as CaCO3 (ppm) dimensionless
			/// </summary>
			PpmAsCaCO3 = 4,
			/// <summary>
			/// Parts per billion as CaCO3 (ppb) dimensionless
			/// </summary>
			PpbAsCaCO3 = 5,
			/// <summary>
			/// Milligram per liter (mg/L) mass per volume
			/// </summary>
			MilligramPerLiter = 6,
			/// <summary>
			/// Micorgram per liter (μg/L) mass per volume
			/// </summary>
			MicrogramPerLiter = 7,
			/// <summary>
			/// Milligram per liter as CaCO3 (ppm) mass per volume
			/// </summary>
			MilligramPerLiterAsCaCO3 = 8,
			/// <summary>
			/// Micorgram per liter as CaCO3 (ppb) mass per volume
			/// </summary>
			MicrogramPerLiterAsCaCO3 = 9
		};

		/// <summary>
		/// Conversion object for this species.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
				Abbreviations.ResourceManager, Descriptions.ResourceManager,
				1, .01, 1e-6, 1e-9, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9, 1e-6, 1e-9, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9);

		/// <summary>
		/// Weight field.
		/// </summary>
		static readonly MolarMass mWeight = new MolarMass(58.0824, MolarMass.Subunit.gram_per_mole);

		/// <summary>
		/// Zero value.
		/// </summary>
		public static readonly Thiocyanate Zero = new Thiocyanate(0);

		#endregion

		/// <summary>
		/// Parametrized constructor with predefined default units.
		/// </summary>
		internal Thiocyanate(double value)
		{
			mValue = value;
		}

		/// <summary>
		/// Parametrized constructor with specific units.
		/// </summary>
		public Thiocyanate(double value, SpeciesSubunit subunit)
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{
		}

		[DataMember]
		internal double mValue;

		/// <summary>
		/// Value.
		/// </summary>
		public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }

		/// <summary>
		/// Units of measurement abbreviation.
		/// </summary>
		public string Abbreviation(SpeciesSubunit subunit)
		{
			return Conversions.Abbreviation(ToTypeSubunit(subunit));
		}

		/// <summary>
		/// Apply formula factor to value.
		/// </summary>
		ISpecies ISpecies.ApplyFactor(double factor)
		{
			return this * factor;
		}

		/// <summary>
		/// Units of measurement description.
		/// </summary>
		public string Description(SpeciesSubunit subunit)
		{
			return Conversions.Description(ToTypeSubunit(subunit));
		}

		/// <summary>
		/// Automatically converted string.
		/// </summary>
		public override string ToString()
		{
			return Conversions.ToString(mValue, null, null);
		}


		/// <summary>
		/// Automatically converted string.
		/// </summary>
		public string ToString(string format, IFormatProvider provider)
		{
			return Conversions.ToString(mValue, format, provider);
		}

		/// <summary>
		/// Calculates molar concentration for the provided solvent, mass based.
		/// </summary>
		/// <param name="solvent">Density default gram per cubic centimeter == kiloliter per liter</param>
		public MolarConcentration ToMolarConcentration(Density solvent)
		{
			return mValue * solvent / Weight;
		}

		/// <summary>
		/// Calculates the equivalent Thiocyanate value, mass based.
		/// </summary>
		/// <param name="concentration">Molar concentration in grams per liter</param>
		/// <param name="solvent">Density default gram per cubic centimeter == kiloliter per liter</param>
		public static Thiocyanate FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new Thiocyanate(concentration * mWeight / solvent);
		}

		/// <summary>
		/// Calculates the equivalent Thiocyanate value, mass based.
		/// </summary>
		/// <param name="concentration">Molar concentration in grams per liter</param>
		/// <param name="solvent">Density, one liter of solvent</param>
		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return FromMolarConcentration(concentration, solvent);
		}

		/// <summary>
		/// Calculates the density of this species.
		/// </summary>
		/// <param name="substanceDensity">Substance density</param>
		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}

		/// <summary>
		/// Calculates this species from the density.
		/// </summary>
		/// <param name="speciesDensity">Species density</param>
		/// <param name="substanceDensity">Substance density</param>
		public static Thiocyanate FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Thiocyanate(speciesDensity / substanceDensity);
		}

		/// <summary>
		/// Calculates this species from the density.
		/// </summary>
		/// <param name="speciesDensity">Species density</param>
		/// <param name="substanceDensity">Substance density</param>
		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return FromDensity(speciesDensity, substanceDensity);
		}

		static int ToTypeSubunit(SpeciesSubunit subunit) { return (int)Enum.Parse(typeof(Subunit), subunit.ToString()); }
		
		/// <summary>
		/// Helps to sort items by implementing IComparable.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (!(obj is Thiocyanate))
				throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Thiocyanate" ) );
			return mValue.CompareTo(((Thiocyanate)obj).mValue);
		}
		/// <summary>
		/// Helps to sort items strongly typed.
		/// </summary>
		public int CompareTo(Thiocyanate other) { return mValue.CompareTo(other.mValue); }
		/// <summary>
		/// Hashing.
		/// </summary>
		public override int GetHashCode() { return mValue.GetHashCode(); }
		/// <summary>
		/// Compares this object to another object.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is Thiocyanate) && this == (Thiocyanate)obj;
		}
		/// <summary>
		/// Equal.
		/// </summary>
		public static bool operator ==(Thiocyanate l, Thiocyanate r) { return Math.Abs(l.mValue - r.mValue) == 0; }
		/// <summary>
		/// Not equal.
		/// </summary>
		public static bool operator !=(Thiocyanate l, Thiocyanate r) { return Math.Abs(l.mValue - r.mValue) > 0; }
		/// <summary>
		/// Less than.
		/// </summary>
		public static bool operator <(Thiocyanate l, Thiocyanate r) { return l.mValue < r.mValue; }
		/// <summary>
		/// Less than or equal to.
		/// </summary>
		public static bool operator <=(Thiocyanate l, Thiocyanate r) { return (l.mValue <= r.mValue) || l == r; }
		/// <summary>
		/// Greater than or equal to.
		/// </summary>
		public static bool operator >=(Thiocyanate l, Thiocyanate r) { return (l.mValue >= r.mValue) || l == r; }
		/// <summary>
		/// Greater than.
		/// </summary>
		public static bool operator >(Thiocyanate l, Thiocyanate r) { return l.mValue > r.mValue; }

		/// <summary>
		/// Plus
		/// </summary>
		public static Thiocyanate operator +(Thiocyanate l, Thiocyanate r) { return new Thiocyanate(l.mValue + r.mValue); }
		/// <summary>
		/// Negative value.
		/// </summary>
		public static Thiocyanate operator -(Thiocyanate l) { return new Thiocyanate(-l.mValue); }
		/// <summary>
		/// Minus
		/// </summary>
		public static Thiocyanate operator -(Thiocyanate l, Thiocyanate r) { return new Thiocyanate(l.mValue - r.mValue); }
		/// <summary>
		/// Multiply by scalar.
		/// </summary>
		public static Thiocyanate operator *(Thiocyanate l, double r) { return new Thiocyanate(l.mValue * r); }
		/// <summary>
		/// Multiply by scalar.
		/// </summary>
		public static Thiocyanate operator *(double l, Thiocyanate r) { return new Thiocyanate(l * r.mValue); }
		/// <summary>
		/// Multiply by mass rate.
		/// </summary>
		public static MassRate operator *(Thiocyanate l, MassRate r) { return l.mValue * r; }
		/// <summary>
		/// Multiply by mass rate.
		/// </summary>
		public static MassRate operator *(MassRate l, Thiocyanate r) { return l * r.mValue; }

		/// <summary>
		/// Divide by scalar.
		/// </summary>
		public static Thiocyanate operator /(Thiocyanate l, double r) { return new Thiocyanate(l.mValue / r); }
		/// <summary>
		/// Returns a value or proportion
		/// </summary>
		public static double operator /(Thiocyanate l, Thiocyanate r) { return l.mValue / r.mValue; }
		/// <summary>
		/// Per modulo.
		/// </summary>
		public static Thiocyanate operator %(Thiocyanate l, Thiocyanate r) { return new Thiocyanate(l.mValue % r.mValue); }

		/// <summary>
		/// Minimum
		/// </summary>
		public static Thiocyanate Min(Thiocyanate l, Thiocyanate r) { return (l.mValue > r.mValue ? r : l); }
		/// <summary>
		/// Maximum
		/// </summary>
		public static Thiocyanate Max(Thiocyanate l, Thiocyanate r) { return (l.mValue >= r.mValue ? l : r); }
	}
}
