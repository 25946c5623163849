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
	public partial struct Biodispersant
	      : ISpecies
	        , IFormattable
	        , IComparable
	        , IComparable<Biodispersant>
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

		private static readonly MolarMass mWeight = new MolarMass(1.0, MolarMass.Subunit.gram_per_mole);

		public static readonly Biodispersant Zero = new Biodispersant(0.0);

		public const string SHORT_NAME = "Biodispersant";

		[DataMember]
		internal double mValue;

		internal Biodispersant(double value)
		{
			mValue = value;
		}

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get { return new MolarMass(1.0, MolarMass.Subunit.gram_per_mole); }
		}

		internal static MolarMass FORMULA_WEIGHT
		{
			get { return new MolarMass(1.0, MolarMass.Subunit.gram_per_mole); }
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
			get { return 0; }
		}

		public string Name
		{
			get { return Names.Biodispersant; }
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

	public partial struct Biodispersant
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Biodispersant" /> struct.
		/// </summary>
		/// <param name="value">The value in the specified <paramref name="subunit" />.</param>
		/// <param name="subunit">The subunit of the <paramref name="value" />.</param>
		public Biodispersant(double value, SpeciesSubunit subunit)
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{
		}

		/// <summary>
		/// Gets the value for this instance in the specified subunit for Biodispersant.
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
		/// Converts the specified molar concentration to a Biodispersant.
		/// </summary>
		/// <param name="concentration">The molar concentration to convert.</param>
		/// <param name="solvent">The solvent.</param>
		/// <returns>A Biodispersant.</returns>
		public static Biodispersant FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new Biodispersant(concentration * mWeight / solvent);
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
		/// Converts the specified density to a Biodispersant.
		/// </summary>
		/// <param name="speciesDensity">The density to convert.</param>
		/// <param name="substanceDensity">The substance density.</param>
		/// <returns>A Biodispersant.</returns>
		public static Biodispersant FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Biodispersant(speciesDensity / substanceDensity);
		}

		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return FromDensity(speciesDensity, substanceDensity);
		}

		private static int ToTypeSubunit(SpeciesSubunit subunit)
		{
			return (int)Enum.Parse(typeof(Biodispersant.Subunit), subunit.ToString());
		}
	}

	#region IComparable Members
	public partial struct Biodispersant
	{
		public int CompareTo(object obj)
		{
			if (obj is Biodispersant)
			{
				return mValue.CompareTo(((Biodispersant)obj).mValue);
			}

			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
		}
	}
	#endregion

	#region IComparable<Biodispersant> Members
	public partial struct Biodispersant
	{
		public int CompareTo(Biodispersant other)
		{
			return mValue.CompareTo(other.mValue);
		}
	}
	#endregion

	public partial struct Biodispersant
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
			return obj is Biodispersant
			    && this == (Biodispersant)obj;
		}

		/// <summary>
		/// Determines whether the left operand is equal to the right operand.
		/// </summary>
		public static bool operator ==(Biodispersant l, Biodispersant r)
		{
			return Math.Abs(l.mValue - r.mValue) == 0;
		}

		/// <summary>
		/// Determines whether the left operand is not equal to the right operand.
		/// </summary>
		public static bool operator !=(Biodispersant l, Biodispersant r)
		{
			return Math.Abs(l.mValue - r.mValue) > 0;
		}

		/// <summary>
		/// Determines whether the left operand is less than to the right operand.
		/// </summary>
		public static bool operator <(Biodispersant l, Biodispersant r)
		{
			return l.mValue < r.mValue;
		}

		/// <summary>
		/// Determines whether the left operand is less than or equal to the right operand.
		/// </summary>
		public static bool operator <=(Biodispersant l, Biodispersant r)
		{
			return l.mValue <= r.mValue || l == r;
		}

		/// <summary>
		/// Determines whether the left operand is greater than or equal to the right operand.
		/// </summary>
		public static bool operator >=(Biodispersant l, Biodispersant r)
		{
			return l.mValue >= r.mValue || l == r;
		}

		/// <summary>
		/// Determines whether the left operand is greater than the right operand.
		/// </summary>
		public static bool operator >(Biodispersant l, Biodispersant r)
		{
			return l.mValue > r.mValue;
		}

		#region Biodispersant from Biodispersant
		/// <summary>
		/// Adds the specified <see cref="Biodispersant"/> to an instance of the same type..
		/// </summary>
		public static Biodispersant operator +(Biodispersant l, Biodispersant r)
		{
			return new Biodispersant(l.mValue + r.mValue);
		}

		/// <summary>
		/// Negates the given <see cref="Biodispersant"/> instance.
		/// </summary>
		public static Biodispersant operator -(Biodispersant l)
		{
			return new Biodispersant(-l.mValue);
		}

		/// <summary>
		/// Subtract the specified <see cref="Biodispersant"/> from an instance of the same type.
		/// </summary>
		public static Biodispersant operator -(Biodispersant l, Biodispersant r)
		{
			return new Biodispersant(l.mValue - r.mValue);
		}

		/// <summary>
		/// Multiplies the specified <see cref="Biodispersant"/> by a scalar.
		/// </summary>
		public static Biodispersant operator *(Biodispersant l, double r)
		{
			return new Biodispersant(l.mValue * r);
		}

		public static Biodispersant operator *(double l, Biodispersant r)
		{
			return new Biodispersant(l * r.mValue);
		}

		public static MassRate operator *(Biodispersant l, MassRate r)
		{
			return l.mValue * r;
		}

		public static MassRate operator *(MassRate l, Biodispersant r)
		{
			return l * r.mValue;
		}

		/// <summary>
		/// Divides the specified <see cref="Biodispersant"/> by a scalar.
		/// </summary>
		public static Biodispersant operator /(Biodispersant l, double r)
		{
			return new Biodispersant(l.mValue / r);
		}

		public static double operator /(Biodispersant l, Biodispersant r)
		{
			return l.mValue / r.mValue;
		}

		public static Biodispersant operator %(Biodispersant l, Biodispersant r)
		{
			return new Biodispersant(l.mValue % r.mValue);
		}

		public static Biodispersant Min(Biodispersant l, Biodispersant r)
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static Biodispersant Max(Biodispersant l, Biodispersant r)
		{
			return l.mValue >= r.mValue ? l : r;
		}
		#endregion
	}
}
