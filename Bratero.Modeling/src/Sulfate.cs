namespace Bratero.Modeling.Species
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Globalization;
	using System.Runtime.Serialization;
	
	using Velrirel.Numerics;
	using Velrirel.Numerics.SI;
	
	
	
	[DataContract]
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[GeneratedCode("Bratero.Modeling.Species", "1.0")]
	public struct Sulfate : ISpecies, IFormattable, IComparable, IComparable<Sulfate>, IScalar<SpeciesSubunit>
	{
		public const string SHORT_NAME = "SO4";
		
		/// <summary>
		/// The equivalent weight of sulfate (48.0313 g/mol).
		/// </summary>
		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get { return new MolarMass(48.0313, MolarMass.Subunit.gram_per_mole); }
		}
		
		/// <summary>
		/// The formula weight of sulfate (96.0626 g/mol).
		/// </summary>
		internal static MolarMass FORMULA_WEIGHT
		{
			get { return new MolarMass(96.0626, MolarMass.Subunit.gram_per_mole); }
		}
		
		[DataMember]
		internal double mValue;
		
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1.0,
			0.01,
			1.0e-6,
			1.0e-9,
			EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6,
			EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9,
			1.0e-6,
			1.0e-9,
			EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6,
			EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9,
			1.0e-6 / 1.024,
			EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6 * 0.9765625
		);
		
		private static readonly MolarMass mWeight = new MolarMass(96.0626, MolarMass.Subunit.gram_per_mole);
		
		public static readonly Sulfate Zero = new Sulfate(0.0);
		
		internal Sulfate(double value)
		{
			mValue = value;
		}
		
		public MolarMass Weight { get { return mWeight; } }
		public MolarMass EquivalentWeight
		{
			get { return EQUIVALENT_WEIGHT; }
		}
		
		public int Charge
		{
			get { return -2; }
		}
		
		public string Name
		{
			get { return Names.Sulfate; }
		}
		
		public string ShortName
		{
			get { return Sulfate.SHORT_NAME; }
		}
		
		public SpeciesType Type
		{
			get { return SpeciesType.Anion; }
		}
		
		public SpeciesSubunit AvailableSubunits
		{
			get
			{
				return (
					SpeciesSubunit.Percent |
					SpeciesSubunit.Ppm | SpeciesSubunit.Ppb |
					SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 |
					SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter |
					SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 |
					SpeciesSubunit.MilligramPerLiter_SeaWater
				);
			}
		}
		
		public Sulfate(double value, SpeciesSubunit subunit)
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{}
		
		public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }
		
		public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }
		ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; }
		
		public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }
		
		public override string ToString() { return Conversions.ToString(mValue, null, null); }
		public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }
		
		public MolarConcentration ToMolarConcentration(Density solvent) { return mValue * solvent / Weight; }
		public static Sulfate FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new Sulfate(concentration * mWeight / solvent); }
		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return FromMolarConcentration(concentration, solvent); }
		
		public Density ToDensity(Density substanceDensity) { return mValue * substanceDensity; }
		public static Sulfate FromDensity(Density speciesDensity, Density substanceDensity) { return new Sulfate(speciesDensity / substanceDensity); }
		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }
										
		private static int ToTypeSubunit(SpeciesSubunit subunit)
		{
			return (int) Enum.Parse(typeof(Subunit), subunit.ToString());
		}
		
		public int CompareTo(object obj)
		{
    		if (obj is Sulfate) return mValue.CompareTo(((Sulfate) obj).mValue);
    	
    		throw new ArgumentException(
    			string.Format(
    				CultureInfo.CurrentCulture,
    				Exceptions.MustBeOfType,
    				"Sulfate"
    			)
    		);
		}
		
		public int CompareTo(Sulfate other)
		{
    		return mValue.CompareTo(other.mValue);
		}
		
		public override int GetHashCode()
		{
    		return mValue.GetHashCode();
		}
		
		public override bool Equals(object obj)
		{
    		return
    			obj is Sulfate &&
    			this == (Sulfate) obj;
		}
		
		public static bool operator ==(Sulfate l, Sulfate r) { return Math.Abs(l.mValue - r.mValue) == 0.0; }
		public static bool operator !=(Sulfate l, Sulfate r) { return Math.Abs(l.mValue - r.mValue) > 0.0; }
		
		public static bool operator <(Sulfate l, Sulfate r) { return l.mValue < r.mValue; }
		public static bool operator <=(Sulfate l, Sulfate r) { return l.mValue <= r.mValue || l == r; }
		
		public static bool operator >=(Sulfate l, Sulfate r) { return l.mValue >= r.mValue || l == r; }
		public static bool operator >(Sulfate l, Sulfate r) { return l.mValue > r.mValue; }
		
		public static Sulfate operator +(Sulfate l, Sulfate r) { return new Sulfate(l.mValue + r.mValue); }
		public static Sulfate operator -(Sulfate l) { return new Sulfate(-l.mValue); }
		public static Sulfate operator -(Sulfate l, Sulfate r) { return new Sulfate(l.mValue - r.mValue); }
		
		public static Sulfate operator *(Sulfate l, double r) { return new Sulfate(l.mValue * r); }
		public static Sulfate operator *(double l, Sulfate r) { return new Sulfate(l * r.mValue); }
		
		public static MassRate operator *(Sulfate l, MassRate r) { return l.mValue * r; }
		public static MassRate operator *(MassRate l, Sulfate r) { return l * r.mValue; }
		
		public static Sulfate operator /(Sulfate l, double r) { return new Sulfate(l.mValue / r); }
		public static double operator /(Sulfate l, Sulfate r) { return l.mValue / r.mValue; }
		
		public static Sulfate operator %(Sulfate l, Sulfate r) { return new Sulfate(l.mValue % r.mValue); }
		
		public static Sulfate Min(Sulfate l, Sulfate r) { return l.mValue > r.mValue ? r : l; }
		public static Sulfate Max(Sulfate l, Sulfate r) { return l.mValue >= r.mValue ? l : r; }
		
		public enum Subunit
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
			MilligramPerLiter_SeaWater = 10,
			MilligramPerLiterAsCaCO3_SeaWater = 11,
		}
	}
}
