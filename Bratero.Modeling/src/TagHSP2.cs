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
	/// TagHSP2.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm"), DataContract]
	public struct TagHSP2
		: ISpecies, IFormattable, IComparable, IComparable<TagHSP2>, IScalar<SpeciesSubunit>
	{
		#region Static Members

		/// <summary>
		/// Short name or abbreviation.
		/// </summary>
		public const string SHORT_NAME = "tagHSP2";

		/// <summary>
		/// Equivalent Weight.
		/// </summary>
		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get { return new MolarMass(126.1383, MolarMass.Subunit.gram_per_mole); }
		}

		/// <summary>
		/// Formula Weight.
		/// </summary>
		internal static MolarMass FORMULA_WEIGHT
		{
			get { return new MolarMass(126.1383, MolarMass.Subunit.gram_per_mole); }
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
		public string Name { get { return Names.TagHSP2; } }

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
				return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb 
					| SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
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
			/// Milligram per liter (mg/L) mass per volume
			/// </summary>
			MilligramPerLiter = 4,
			/// <summary>
			/// Micorgram per liter (μg/L) mass per volume
			/// </summary>
			MicrogramPerLiter = 5
		};

		/// <summary>
		/// Conversion object for this species.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
				Abbreviations.ResourceManager, Descriptions.ResourceManager,
				1, .01, 1e-6, 1e-9, 1e-6, 1e-9);

		/// <summary>
		/// Weight field.
		/// </summary>
		static readonly MolarMass mWeight = new MolarMass(126.1383, MolarMass.Subunit.gram_per_mole);

		/// <summary>
		/// Zero value.
		/// </summary>
		public static readonly TagHSP2 Zero = new TagHSP2(0);

		#endregion

		/// <summary>
		/// Parametrized constructor with predefined default units.
		/// </summary>
		internal TagHSP2(double value)
		{
			mValue = value;
		}

		/// <summary>
		/// Parametrized constructor with specific units.
		/// </summary>
		public TagHSP2(double value, SpeciesSubunit subunit)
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
		/// Calculates the equivalent TagHSP2 value, mass based.
		/// </summary>
		/// <param name="concentration">Molar concentration in grams per liter</param>
		/// <param name="solvent">Density default gram per cubic centimeter == kiloliter per liter</param>
		public static TagHSP2 FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new TagHSP2(concentration * mWeight / solvent);
		}

		/// <summary>
		/// Calculates the equivalent TagHSP2 value, mass based.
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
		public static TagHSP2 FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new TagHSP2(speciesDensity / substanceDensity);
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
			if (!(obj is TagHSP2))
				throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "TagHSP2" ) );
			return mValue.CompareTo(((TagHSP2)obj).mValue);
		}
		/// <summary>
		/// Helps to sort items strongly typed.
		/// </summary>
		public int CompareTo(TagHSP2 other) { return mValue.CompareTo(other.mValue); }
		/// <summary>
		/// Hashing.
		/// </summary>
		public override int GetHashCode() { return mValue.GetHashCode(); }
		/// <summary>
		/// Compares this object to another object.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is TagHSP2) && this == (TagHSP2)obj;
		}
		/// <summary>
		/// Equal.
		/// </summary>
		public static bool operator ==(TagHSP2 l, TagHSP2 r) { return Math.Abs(l.mValue - r.mValue) == 0; }
		/// <summary>
		/// Not equal.
		/// </summary>
		public static bool operator !=(TagHSP2 l, TagHSP2 r) { return Math.Abs(l.mValue - r.mValue) > 0; }
		/// <summary>
		/// Less than.
		/// </summary>
		public static bool operator <(TagHSP2 l, TagHSP2 r) { return l.mValue < r.mValue; }
		/// <summary>
		/// Less than or equal to.
		/// </summary>
		public static bool operator <=(TagHSP2 l, TagHSP2 r) { return (l.mValue <= r.mValue) || l == r; }
		/// <summary>
		/// Greater than or equal to.
		/// </summary>
		public static bool operator >=(TagHSP2 l, TagHSP2 r) { return (l.mValue >= r.mValue) || l == r; }
		/// <summary>
		/// Greater than.
		/// </summary>
		public static bool operator >(TagHSP2 l, TagHSP2 r) { return l.mValue > r.mValue; }

		/// <summary>
		/// Plus
		/// </summary>
		public static TagHSP2 operator +(TagHSP2 l, TagHSP2 r) { return new TagHSP2(l.mValue + r.mValue); }
		/// <summary>
		/// Negative value.
		/// </summary>
		public static TagHSP2 operator -(TagHSP2 l) { return new TagHSP2(-l.mValue); }
		/// <summary>
		/// Minus
		/// </summary>
		public static TagHSP2 operator -(TagHSP2 l, TagHSP2 r) { return new TagHSP2(l.mValue - r.mValue); }
		/// <summary>
		/// Multiply by scalar.
		/// </summary>
		public static TagHSP2 operator *(TagHSP2 l, double r) { return new TagHSP2(l.mValue * r); }
		/// <summary>
		/// Multiply by scalar.
		/// </summary>
		public static TagHSP2 operator *(double l, TagHSP2 r) { return new TagHSP2(l * r.mValue); }
		/// <summary>
		/// Multiply by mass rate.
		/// </summary>
		public static MassRate operator *(TagHSP2 l, MassRate r) { return l.mValue * r; }
		/// <summary>
		/// Multiply by mass rate.
		/// </summary>
		public static MassRate operator *(MassRate l, TagHSP2 r) { return l * r.mValue; }

		/// <summary>
		/// Divide by scalar.
		/// </summary>
		public static TagHSP2 operator /(TagHSP2 l, double r) { return new TagHSP2(l.mValue / r); }
		/// <summary>
		/// Returns a value or proportion
		/// </summary>
		public static double operator /(TagHSP2 l, TagHSP2 r) { return l.mValue / r.mValue; }
		/// <summary>
		/// Per modulo.
		/// </summary>
		public static TagHSP2 operator %(TagHSP2 l, TagHSP2 r) { return new TagHSP2(l.mValue % r.mValue); }

		/// <summary>
		/// Minimum
		/// </summary>
		public static TagHSP2 Min(TagHSP2 l, TagHSP2 r) { return (l.mValue > r.mValue ? r : l); }
		/// <summary>
		/// Maximum
		/// </summary>
		public static TagHSP2 Max(TagHSP2 l, TagHSP2 r) { return (l.mValue >= r.mValue ? l : r); }
	}
}
