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
	[System.Diagnostics.DebuggerDisplay("{mValue} kg/kg")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
	[DataContract()]
	public partial struct DissolvedOxygen : ISpecies
	{
		public const string SHORT_NAME = "DO";

		[DataMember()]
		internal double mValue;
		internal DissolvedOxygen(double value)
		{
			this.mValue = value;
		}

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get {return new MolarMass(1, MolarMass.Subunit.gram_per_mole);}
		}

		internal static MolarMass FORMULA_WEIGHT
		{
			get {return new MolarMass(1, MolarMass.Subunit.gram_per_mole);}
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
			get {return 0;}
		}

		public string Name
		{
			get { return Names.DissolvedOxygen; }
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
			get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
		}

		public enum Subunit
		{
			MassFraction = 0,
			Percent = 1,
			Ppm = 2,
			Ppb = 3,
			MilligramPerLiter = 4,
			MicrogramPerLiter = 5,
		}

		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager, 
			Descriptions.ResourceManager, 
			1, 
			0.01, 
			0.000001/1, 
			0.000000001/1, 
			0.000001/1, 
			0.000000001/1
		);

		public DissolvedOxygen(double value, SpeciesSubunit subunit)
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

		private static readonly MolarMass mWeight = new MolarMass(1, MolarMass.Subunit.gram_per_mole);

		public MolarConcentration ToMolarConcentration(Density solvent)
		{
			return mValue * solvent / Weight;
		}

		public static DissolvedOxygen FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new DissolvedOxygen(concentration * mWeight / solvent);
		}

		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return FromMolarConcentration(concentration, solvent);
		}

		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}

		public static DissolvedOxygen FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new DissolvedOxygen(speciesDensity / substanceDensity);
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
			if(obj is DissolvedOxygen) 
				return mValue.CompareTo(((DissolvedOxygen) obj).mValue);
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "DissolvedOxygen"));
		}

		public static readonly DissolvedOxygen Zero = new DissolvedOxygen(0);

		public int CompareTo(DissolvedOxygen other)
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
			return obj is DissolvedOxygen && this == (DissolvedOxygen)obj;
		}

		public static bool operator==(DissolvedOxygen l, DissolvedOxygen r)
		{
			return Math.Abs(l.mValue - r.mValue) == 0.0;
		}

		public static bool operator!=(DissolvedOxygen l, DissolvedOxygen r)
		{
			return Math.Abs(l.mValue - r.mValue) > 0.0;
		}

		public static bool operator<(DissolvedOxygen l, DissolvedOxygen r)
		{
			return l.mValue < r.mValue;
		}

		public static bool operator<=(DissolvedOxygen l, DissolvedOxygen r)
		{
			return l.mValue <= r.mValue || l == r;
		}

		public static bool operator>=(DissolvedOxygen l, DissolvedOxygen r)
		{
			return l.mValue >= r.mValue || l == r;
		}

		public static bool operator>(DissolvedOxygen l, DissolvedOxygen r)
		{
			return l.mValue > r.mValue;
		}

		public static DissolvedOxygen operator+(DissolvedOxygen l, DissolvedOxygen r)
		{
			return new DissolvedOxygen(l.mValue + r.mValue);
		}

		public static DissolvedOxygen operator-(DissolvedOxygen l)
		{
			return new DissolvedOxygen(-l.mValue);
		}

		public static DissolvedOxygen operator-(DissolvedOxygen l, DissolvedOxygen r)
		{
			return new DissolvedOxygen(l.mValue - r.mValue);
		}

		public static DissolvedOxygen operator*(DissolvedOxygen l, double r)
		{
			return new DissolvedOxygen(l.mValue * r);
		}

		public static DissolvedOxygen operator*(double l, DissolvedOxygen r)
		{
			return new DissolvedOxygen(l * r.mValue);
		}

		public static MassRate operator*(DissolvedOxygen l, MassRate r)
		{
			return l.mValue * r;
		}

		public static MassRate operator*(MassRate l, DissolvedOxygen r)
		{
			return l * r.mValue;
		}

		public static DissolvedOxygen operator/(DissolvedOxygen l, double r)
		{
			return new DissolvedOxygen(l.mValue / r);
		}

		public static double operator/(DissolvedOxygen l, DissolvedOxygen r)
		{
			return l.mValue / r.mValue;
		}

		public static DissolvedOxygen operator%(DissolvedOxygen l, DissolvedOxygen r)
		{
			return new DissolvedOxygen(l.mValue % r.mValue);
		}

		public static DissolvedOxygen Min(DissolvedOxygen l, DissolvedOxygen r)
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static DissolvedOxygen Max(DissolvedOxygen l, DissolvedOxygen r)
		{
			return l.mValue >= r.mValue ? l : r;
		}

		#endregion

	}
}
