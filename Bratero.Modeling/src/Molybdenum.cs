using System;
using System.Runtime.Serialization;
using System.Globalization;
using System.Resources;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Species;

namespace Bratero.Modeling.Species
{
	[System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
	[DataContract()]
	public partial struct Molybdenum : ISpecies
	{
		public const string SHORT_NAME = "Mo";

		[DataMember()]
		internal double mValue;
		internal Molybdenum(double value)
		{
			this.mValue = value;
		}

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get {return new MolarMass(95.96 / 6, MolarMass.Subunit.gram_per_mole);}
		}

		internal static MolarMass FORMULA_WEIGHT
		{
			get {return new MolarMass(95.96, MolarMass.Subunit.gram_per_mole);}
		}

		public MolarMass Weight
		{
			get {return mWeight;}
		}

		public MolarMass EquivalentWeight
		{
			get {return EQUIVALENT_WEIGHT;}
		}

		public int Charge
		{
			get {return 6;}
		}

		public string Name
		{
			get { return Names.Molybdenum; }
		}

		public string ShortName
		{
			get { return SHORT_NAME; }
		}

		public SpeciesType Type
		{
			get { return SpeciesType.Cation; }
		}

		public SpeciesSubunit AvailableSubunits
		{
			get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.PpmAsMoO4 | SpeciesSubunit.PpbAsMoO4; }
		}

		public enum Subunit
		{
			MassFraction = 0,
			Percent = 1,
			Ppm = 2,
			Ppb = 3,
			MilligramPerLiter = 4,
			MicrogramPerLiter = 5,
			PpmAsMoO4 = 6,
			PpbAsMoO4 = 7,
		}

		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager, 
			Descriptions.ResourceManager, 
			1, 
			0.01, 
			0.000001/1, 
			0.000000001/1, 
			0.000001/1, 
			0.000000001/1, 
			FORMULA_WEIGHT/Molybdate.FORMULA_WEIGHT * 0.000001/1, 
			FORMULA_WEIGHT/Molybdate.FORMULA_WEIGHT * 0.000000001/1
		);

		public Molybdenum(double value, SpeciesSubunit subunit)
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{ }

		public double this[SpeciesSubunit subunit]
		{
			get {return Conversions.FromBase(mValue, ToTypeSubunit(subunit));}
		}

		public string Abbreviation(SpeciesSubunit subunit)
		{
			return Conversions.Abbreviation(ToTypeSubunit(subunit));
		}

		ISpecies ISpecies.ApplyFactor(double factor)
		{
			return this * factor;
		}

		public string Description(SpeciesSubunit subunit)
		{
			return Conversions.Description(ToTypeSubunit(subunit));
		}

		public override string ToString()
		{
			return Conversions.ToString(mValue, null, null);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return Conversions.ToString(mValue, format, provider);
		}

		private static readonly MolarMass mWeight = new MolarMass(95.96, MolarMass.Subunit.gram_per_mole);

		public MolarConcentration ToMolarConcentration(Density solvent)
		{
			return mValue * solvent / Weight;
		}

		public static Molybdenum FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new Molybdenum(concentration * mWeight / solvent);
		}

		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return FromMolarConcentration(concentration, solvent);
		}

		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}

		public static Molybdenum FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Molybdenum(speciesDensity / substanceDensity);
		}

		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return FromDensity(speciesDensity, substanceDensity);
		}

		private static int ToTypeSubunit(SpeciesSubunit subunit)
		{
			return System.Enum.Parse(typeof(Subunit), subunit.ToString()).GetHashCode();
		}

		#region General Methods

		public int CompareTo(object obj)
		{
			if(obj is Molybdenum) 
				return mValue.CompareTo(((Molybdenum) obj).mValue);
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Molybdenum"));
		}

		public static readonly Molybdenum Zero = new Molybdenum(0);

		public int CompareTo(Molybdenum other)
		{
			return mValue.CompareTo(other.mValue);
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		#endregion

		#region Operator Overloads
		
		public override bool Equals(object obj)
		{
			return obj is Molybdenum && this == (Molybdenum)obj;
		}

		public static bool operator==(Molybdenum l, Molybdenum r)
		{
			return Math.Abs(l.mValue - r.mValue) == 0.0;
		}

		public static bool operator!=(Molybdenum l, Molybdenum r)
		{
			return Math.Abs(l.mValue - r.mValue) > 0.0;
		}

		public static bool operator<(Molybdenum l, Molybdenum r)
		{
			return l.mValue < r.mValue;
		}

		public static bool operator<=(Molybdenum l, Molybdenum r)
		{
			return l.mValue <= r.mValue || l == r;
		}

		public static bool operator>=(Molybdenum l, Molybdenum r)
		{
			return l.mValue >= r.mValue || l == r;
		}

		public static bool operator>(Molybdenum l, Molybdenum r)
		{
			return l.mValue > r.mValue;
		}

		public static Molybdenum operator+(Molybdenum l, Molybdenum r)
		{
			return new Molybdenum(l.mValue + r.mValue);
		}

		public static Molybdenum operator-(Molybdenum l)
		{
			return new Molybdenum(-l.mValue);
		}

		public static Molybdenum operator-(Molybdenum l, Molybdenum r)
		{
			return new Molybdenum(l.mValue - r.mValue);
		}

		public static Molybdenum operator*(Molybdenum l, double r)
		{
			return new Molybdenum(l.mValue * r);
		}

		public static Molybdenum operator*(double l, Molybdenum r)
		{
			return new Molybdenum(l * r.mValue);
		}

		public static MassRate operator*(Molybdenum l, MassRate r)
		{
			return l.mValue * r;
		}

		public static MassRate operator*(MassRate l, Molybdenum r)
		{
			return l * r.mValue;
		}

		public static Molybdenum operator/(Molybdenum l, double r)
		{
			return new Molybdenum(l.mValue / r);
		}

		public static double operator/(Molybdenum l, Molybdenum r)
		{
			return l.mValue / r.mValue;
		}

		public static Molybdenum operator%(Molybdenum l, Molybdenum r)
		{
			return new Molybdenum(l.mValue % r.mValue);
		}

		public static Molybdenum Min(Molybdenum l, Molybdenum r)
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static Molybdenum Max(Molybdenum l, Molybdenum r)
		{
			return l.mValue >= r.mValue ? l : r;
		}

		#endregion

	}
}
