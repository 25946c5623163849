using System;
using System.Diagnostics;
using System.Globalization;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
	[GeneratedCode("Bratero.Modeling.Species", "1.0")]
	[DataContract]
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	public partial struct Hypochlorite
	      : ISpecies
	        , IFormattable
	        , IComparable
	        , IComparable<Hypochlorite>
	        , IScalar<SpeciesSubunit>
	{
		public enum Subunit
		{
			MassFraction,
			Percent,
			Ppm,
			Ppb,
			PpmAsCaCO3,
			PpmAsCl2,
			PpbAsCaCO3,
			MilligramPerLiter,
			MicrogramPerLiter,
			MilligramPerLiterAsCaCO3,
			MicrogramPerLiterAsCaCO3,
		}

		public static readonly Conversion<Subunit> Conversions =
			new ProportionalConversion<Subunit>(
			   Abbreviations.ResourceManager
			 , Descriptions.ResourceManager
			 , 1
			 , 0.01
			 , 1e-6
			 , 1e-9
			 , EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6
			 , EQUIVALENT_WEIGHT / Chlorine.EQUIVALENT_WEIGHT * 1e-6
			 , EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9
			 , 1e-6
			 , 1e-9
			 , EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6
			 , EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9
			 );

		private static readonly MolarMass mWeight = new MolarMass(51.4521, MolarMass.Subunit.gram_per_mole);

		public static readonly Hypochlorite Zero = new Hypochlorite(0.0);

		public const string SHORT_NAME = "OCl";

		[DataMember]
		internal double mValue;

		internal Hypochlorite(double value)
		{
			mValue = value;
		}

		public static explicit operator Hypochlorite(Chlorine cl)
		{
			return new Hypochlorite(cl.mValue * EQUIVALENT_WEIGHT / Chlorine.EQUIVALENT_WEIGHT);
		}

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get { return new MolarMass(51.4521, MolarMass.Subunit.gram_per_mole); }
		}

		internal static MolarMass FORMULA_WEIGHT
		{
			get { return new MolarMass(51.4521, MolarMass.Subunit.gram_per_mole); }
		}

		public MolarMass Weight
		{
			get { return mWeight; }
		}

		public MolarMass EquivalentWeight
		{
			get { return EQUIVALENT_WEIGHT; }
		}

		public int Charge
		{
			get { return -1; }
		}

		public string Name
		{
			get { return Names.Hypochlorite; }
		}

		public string ShortName
		{
			get { return SHORT_NAME; }
		}

		public SpeciesType Type
		{
			get { return SpeciesType.Anion; }
		}

		public SpeciesSubunit AvailableSubunits
		{
			get
			{
				return SpeciesSubunit.Percent
				     | SpeciesSubunit.Ppm
				     | SpeciesSubunit.Ppb
				     | SpeciesSubunit.PpmAsCaCO3
				     | SpeciesSubunit.PpmAsCl2
				     | SpeciesSubunit.PpbAsCaCO3
				     | SpeciesSubunit.MilligramPerLiter
				     | SpeciesSubunit.MicrogramPerLiter
				     | SpeciesSubunit.MilligramPerLiterAsCaCO3
				     | SpeciesSubunit.MicrogramPerLiterAsCaCO3;
			}
		}
	}

	public partial struct Hypochlorite
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Hypochlorite" /> struct.
		/// </summary>
		/// <param name="value">The value in the specified <paramref name="subunit" />.</param>
		/// <param name="subunit">The subunit of the <paramref name="value" />.</param>
		public Hypochlorite(double value, SpeciesSubunit subunit)
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{
		}

		/// <summary>
		/// Gets the value for this instance in the specified subunit for OCl.
		/// </summary>
		/// <value>
		/// The value in the specified <see cref="SpeciesSubunit" />.
		/// </value>
		public double this[SpeciesSubunit subunit]
		{
			get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
		}

		/// <summary>
		/// Returns an abbreviation for the desired subunit (ppm, %, mmol/L...).
		/// </summary>
		public string Abbreviation(SpeciesSubunit subunit)
		{
			return Conversions.Abbreviation(ToTypeSubunit(subunit));
		}

		ISpecies ISpecies.ApplyFactor(double factor)
		{
			return this * factor;
		}

		/// <summary>
		/// Returns an description for the desired subunit (parts per million, Ratio, mmol/L...).
		/// </summary>
		public string Description(SpeciesSubunit subunit)
		{
			return Conversions.Description(ToTypeSubunit(subunit));
		}

		/// <summary>
		/// Returns the value as a string using the default format.
		/// </summary>
		public override string ToString()
		{
			return Conversions.ToString(mValue, null, null);
		}

		/// <summary>
		/// Formats the value of the current instance using the specified format.
		/// </summary>
		/// <param name="format">The format to use.</param>
		/// <param name="provider">An <see cref="IFormatProvider"/> to use for the specified <paramref name="format"/>.</param>
		/// <returns>A <see cref="System.String"/> containing the value of the current instance formatted in the specified format.</returns>
		public string ToString(string format, IFormatProvider provider)
		{
			return Conversions.ToString(mValue, format, provider);
		}

		/// <summary>
		/// Returns a molar concentration from the specified solvent.
		/// </summary>
		public MolarConcentration ToMolarConcentration(Density solvent)
		{
			return mValue * solvent / Weight;
		}

		/// <summary>
		/// Converts the specified molar concentration to a Hypochlorite.
		/// </summary>
		/// <param name="concentration">The molar concentration to convert.</param>
		/// <param name="solvent">The solvent.</param>
		/// <returns>A Hypochlorite.</returns>
		public static Hypochlorite FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new Hypochlorite(concentration * mWeight / solvent);
		}

		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return FromMolarConcentration(concentration, solvent);
		}

		/// <summary>
		/// Returns a density from the specified substance.
		/// </summary>
		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}

		/// <summary>
		/// Converts the specified density to a Hypochlorite.
		/// </summary>
		/// <param name="speciesDensity">The density to convert.</param>
		/// <param name="substanceDensity">The substance density.</param>
		/// <returns>A Hypochlorite.</returns>
		public static Hypochlorite FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Hypochlorite(speciesDensity / substanceDensity);
		}

		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return FromDensity(speciesDensity, substanceDensity);
		}

		private static int ToTypeSubunit(SpeciesSubunit subunit)
		{
			return (int)Enum.Parse(typeof(Hypochlorite.Subunit), subunit.ToString());
		}
	}

	#region IComparable Members
	public partial struct Hypochlorite
	{
		public int CompareTo(object obj)
		{
			if (obj is Hypochlorite)
			{
				return mValue.CompareTo(((Hypochlorite)obj).mValue);
			}

			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Hypochlorite"));
		}
	}
	#endregion

	#region IComparable<Hypochlorite> Members
	public partial struct Hypochlorite
	{
		public int CompareTo(Hypochlorite other)
		{
			return mValue.CompareTo(other.mValue);
		}
	}
	#endregion

	public partial struct Hypochlorite
	{
		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A <c>System.Int32</c> containing the hash code represented by this object.</returns>
		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		/// <summary>
		/// Returns a value indicating whether the specified instance is equal to the current instance.
		/// </summary>
		/// <param name="obj">The value to compare to the current instance.</param>
		/// <returns><c>true</c> if the value of the <paramref name="obj"/> parameter is the same as this instance; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj)
		{
			return obj is Hypochlorite
			    && this == (Hypochlorite)obj;
		}

		/// <summary>
		/// Determines whether the left operand is equal to the right operand.
		/// </summary>
		public static bool operator ==(Hypochlorite l, Hypochlorite r)
		{
			return Math.Abs(l.mValue - r.mValue) == 0;
		}

		/// <summary>
		/// Determines whether the left operand is not equal to the right operand.
		/// </summary>
		public static bool operator !=(Hypochlorite l, Hypochlorite r)
		{
			return Math.Abs(l.mValue - r.mValue) > 0;
		}

		/// <summary>
		/// Determines whether the left operand is less than to the right operand.
		/// </summary>
		public static bool operator <(Hypochlorite l, Hypochlorite r)
		{
			return l.mValue < r.mValue;
		}

		/// <summary>
		/// Determines whether the left operand is less than or equal to the right operand.
		/// </summary>
		public static bool operator <=(Hypochlorite l, Hypochlorite r)
		{
			return l.mValue <= r.mValue || l == r;
		}

		/// <summary>
		/// Determines whether the left operand is greater than or equal to the right operand.
		/// </summary>
		public static bool operator >=(Hypochlorite l, Hypochlorite r)
		{
			return l.mValue >= r.mValue || l == r;
		}

		/// <summary>
		/// Determines whether the left operand is greater than the right operand.
		/// </summary>
		public static bool operator >(Hypochlorite l, Hypochlorite r)
		{
			return l.mValue > r.mValue;
		}

		#region Hypochlorite from Hypochlorite
		/// <summary>
		/// Adds the specified <see cref="Hypochlorite"/> to an instance of the same type..
		/// </summary>
		public static Hypochlorite operator +(Hypochlorite l, Hypochlorite r)
		{
			return new Hypochlorite(l.mValue + r.mValue);
		}

		/// <summary>
		/// Negates the given <see cref="Hypochlorite"/> instance.
		/// </summary>
		public static Hypochlorite operator -(Hypochlorite l)
		{
			return new Hypochlorite(-l.mValue);
		}

		/// <summary>
		/// Subtract the specified <see cref="Hypochlorite"/> from an instance of the same type.
		/// </summary>
		public static Hypochlorite operator -(Hypochlorite l, Hypochlorite r)
		{
			return new Hypochlorite(l.mValue - r.mValue);
		}

		/// <summary>
		/// Multiplies the specified <see cref="Hypochlorite"/> by a scalar.
		/// </summary>
		public static Hypochlorite operator *(Hypochlorite l, double r)
		{
			return new Hypochlorite(l.mValue * r);
		}

		public static Hypochlorite operator *(double l, Hypochlorite r)
		{
			return new Hypochlorite(l * r.mValue);
		}

		public static MassRate operator *(Hypochlorite l, MassRate r)
		{
			return l.mValue * r;
		}

		public static MassRate operator *(MassRate l, Hypochlorite r)
		{
			return l * r.mValue;
		}

		/// <summary>
		/// Divides the specified <see cref="Hypochlorite"/> by a scalar.
		/// </summary>
		public static Hypochlorite operator /(Hypochlorite l, double r)
		{
			return new Hypochlorite(l.mValue / r);
		}

		public static double operator /(Hypochlorite l, Hypochlorite r)
		{
			return l.mValue / r.mValue;
		}

		public static Hypochlorite operator %(Hypochlorite l, Hypochlorite r)
		{
			return new Hypochlorite(l.mValue % r.mValue);
		}

		public static Hypochlorite Min(Hypochlorite l, Hypochlorite r)
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static Hypochlorite Max(Hypochlorite l, Hypochlorite r)
		{
			return l.mValue >= r.mValue ? l : r;
		}
		#endregion
	}
}
