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
	public partial struct Benzotriazole
	      : ISpecies
	        , IFormattable
	        , IComparable
	        , IComparable<Benzotriazole>
	        , IScalar<SpeciesSubunit>
	{
		public enum Subunit
		{
			MassFraction,
			Percent,
			Ppm,
			Ppb,
			MilligramPerLiter,
			MicrogramPerLiter,
		}

		public static readonly Conversion<Subunit> Conversions =
			new ProportionalConversion<Subunit>(
			   Abbreviations.ResourceManager
			 , Descriptions.ResourceManager
			 , 1
			 , 0.01
			 , 1e-6
			 , 1e-9
			 , 1e-6
			 , 1e-9
			 );

		private static readonly MolarMass mWeight = new MolarMass(118.11786, MolarMass.Subunit.gram_per_mole);

		public static readonly Benzotriazole Zero = new Benzotriazole(0.0);

		public const string SHORT_NAME = "BZT";

		[DataMember]
		internal double mValue;

		internal Benzotriazole(double value)
		{
			mValue = value;
		}

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get { return new MolarMass(118.11786, MolarMass.Subunit.gram_per_mole); }
		}

		internal static MolarMass FORMULA_WEIGHT
		{
			get { return new MolarMass(118.11786, MolarMass.Subunit.gram_per_mole); }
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
			get { return Names.Benzotriazole; }
		}

		public string ShortName
		{
			get { return SHORT_NAME; }
		}

		public SpeciesType Type
		{
			get { return SpeciesType.Other; }
		}

		public SpeciesSubunit AvailableSubunits
		{
			get
			{
				return SpeciesSubunit.Percent
				     | SpeciesSubunit.Ppm
				     | SpeciesSubunit.Ppb
				     | SpeciesSubunit.MilligramPerLiter
				     | SpeciesSubunit.MicrogramPerLiter;
			}
		}
	}

	public partial struct Benzotriazole
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Benzotriazole" /> struct.
		/// </summary>
		/// <param name="value">The value in the specified <paramref name="subunit" />.</param>
		/// <param name="subunit">The subunit of the <paramref name="value" />.</param>
		public Benzotriazole(double value, SpeciesSubunit subunit)
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{
		}

		/// <summary>
		/// Gets the value for this instance in the specified subunit for BZT.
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
		/// Converts the specified molar concentration to a Benzotriazole.
		/// </summary>
		/// <param name="concentration">The molar concentration to convert.</param>
		/// <param name="solvent">The solvent.</param>
		/// <returns>A Benzotriazole.</returns>
		public static Benzotriazole FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new Benzotriazole(concentration * mWeight / solvent);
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
		/// Converts the specified density to a Benzotriazole.
		/// </summary>
		/// <param name="speciesDensity">The density to convert.</param>
		/// <param name="substanceDensity">The substance density.</param>
		/// <returns>A Benzotriazole.</returns>
		public static Benzotriazole FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Benzotriazole(speciesDensity / substanceDensity);
		}

		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return FromDensity(speciesDensity, substanceDensity);
		}

		private static int ToTypeSubunit(SpeciesSubunit subunit)
		{
			return (int)Enum.Parse(typeof(Benzotriazole.Subunit), subunit.ToString());
		}
	}

	#region IComparable Members
	public partial struct Benzotriazole
	{
		public int CompareTo(object obj)
		{
			if (obj is Benzotriazole)
			{
				return mValue.CompareTo(((Benzotriazole)obj).mValue);
			}

			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Benzotriazole"));
		}
	}
	#endregion

	#region IComparable<Benzotriazole> Members
	public partial struct Benzotriazole
	{
		public int CompareTo(Benzotriazole other)
		{
			return mValue.CompareTo(other.mValue);
		}
	}
	#endregion

	public partial struct Benzotriazole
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
			return obj is Benzotriazole
			    && this == (Benzotriazole)obj;
		}

		/// <summary>
		/// Determines whether the left operand is equal to the right operand.
		/// </summary>
		public static bool operator ==(Benzotriazole l, Benzotriazole r)
		{
			return Math.Abs(l.mValue - r.mValue) == 0;
		}

		/// <summary>
		/// Determines whether the left operand is not equal to the right operand.
		/// </summary>
		public static bool operator !=(Benzotriazole l, Benzotriazole r)
		{
			return Math.Abs(l.mValue - r.mValue) > 0;
		}

		/// <summary>
		/// Determines whether the left operand is less than to the right operand.
		/// </summary>
		public static bool operator <(Benzotriazole l, Benzotriazole r)
		{
			return l.mValue < r.mValue;
		}

		/// <summary>
		/// Determines whether the left operand is less than or equal to the right operand.
		/// </summary>
		public static bool operator <=(Benzotriazole l, Benzotriazole r)
		{
			return l.mValue <= r.mValue || l == r;
		}

		/// <summary>
		/// Determines whether the left operand is greater than or equal to the right operand.
		/// </summary>
		public static bool operator >=(Benzotriazole l, Benzotriazole r)
		{
			return l.mValue >= r.mValue || l == r;
		}

		/// <summary>
		/// Determines whether the left operand is greater than the right operand.
		/// </summary>
		public static bool operator >(Benzotriazole l, Benzotriazole r)
		{
			return l.mValue > r.mValue;
		}

		#region Benzotriazole from Benzotriazole
		/// <summary>
		/// Adds the specified <see cref="Benzotriazole"/> to an instance of the same type..
		/// </summary>
		public static Benzotriazole operator +(Benzotriazole l, Benzotriazole r)
		{
			return new Benzotriazole(l.mValue + r.mValue);
		}

		/// <summary>
		/// Negates the given <see cref="Benzotriazole"/> instance.
		/// </summary>
		public static Benzotriazole operator -(Benzotriazole l)
		{
			return new Benzotriazole(-l.mValue);
		}

		/// <summary>
		/// Subtract the specified <see cref="Benzotriazole"/> from an instance of the same type.
		/// </summary>
		public static Benzotriazole operator -(Benzotriazole l, Benzotriazole r)
		{
			return new Benzotriazole(l.mValue - r.mValue);
		}

		/// <summary>
		/// Multiplies the specified <see cref="Benzotriazole"/> by a scalar.
		/// </summary>
		public static Benzotriazole operator *(Benzotriazole l, double r)
		{
			return new Benzotriazole(l.mValue * r);
		}

		public static Benzotriazole operator *(double l, Benzotriazole r)
		{
			return new Benzotriazole(l * r.mValue);
		}

		public static MassRate operator *(Benzotriazole l, MassRate r)
		{
			return l.mValue * r;
		}

		public static MassRate operator *(MassRate l, Benzotriazole r)
		{
			return l * r.mValue;
		}

		/// <summary>
		/// Divides the specified <see cref="Benzotriazole"/> by a scalar.
		/// </summary>
		public static Benzotriazole operator /(Benzotriazole l, double r)
		{
			return new Benzotriazole(l.mValue / r);
		}

		public static double operator /(Benzotriazole l, Benzotriazole r)
		{
			return l.mValue / r.mValue;
		}

		public static Benzotriazole operator %(Benzotriazole l, Benzotriazole r)
		{
			return new Benzotriazole(l.mValue % r.mValue);
		}

		public static Benzotriazole Min(Benzotriazole l, Benzotriazole r)
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static Benzotriazole Max(Benzotriazole l, Benzotriazole r)
		{
			return l.mValue >= r.mValue ? l : r;
		}
		#endregion
	}
}
