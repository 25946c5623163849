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
	public struct Sulfide : ISpecies, IFormattable, IComparable, IComparable<Sulfide>, IScalar<SpeciesSubunit>
	{
		public const string SHORT_NAME = "S";
		
		/// <summary>
		/// The equivalent weight of sulfide (16.0325 g/mol).
		/// </summary>
		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get { return new MolarMass(16.0325, MolarMass.Subunit.gram_per_mole); }
		}
		
		/// <summary>
		/// The formula weight of sulfide (32.0650 g/mol).
		/// </summary>
		internal static MolarMass FORMULA_WEIGHT
		{
			get { return new MolarMass(32.0650, MolarMass.Subunit.gram_per_mole); }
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
			EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9
		);
		
		private static readonly MolarMass mWeight = new MolarMass(32.0650, MolarMass.Subunit.gram_per_mole);
		
		public static readonly Sulfide Zero = new Sulfide(0.0);
		
		internal Sulfide(double value)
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
			get { return Names.Sulfide; }
		}
		
		public string ShortName
		{
			get { return Sulfide.SHORT_NAME; }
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
					SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3
				);
			}
		}
		
		public Sulfide(double value, SpeciesSubunit subunit)
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{}
		
		public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }
		
		public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }
		ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; }
		
		public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }
		
		public override string ToString() { return Conversions.ToString(mValue, null, null); }
		public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }
		
		public MolarConcentration ToMolarConcentration(Density solvent) { return mValue * solvent / Weight; }
		public static Sulfide FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new Sulfide(concentration * mWeight / solvent); }
		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return FromMolarConcentration(concentration, solvent); }
		
		public Density ToDensity(Density substanceDensity) { return mValue * substanceDensity; }
		public static Sulfide FromDensity(Density speciesDensity, Density substanceDensity) { return new Sulfide(speciesDensity / substanceDensity); }
		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }
										
		private static int ToTypeSubunit(SpeciesSubunit subunit)
		{
			return (int) Enum.Parse(typeof(Subunit), subunit.ToString());
		}
		
		public int CompareTo(object obj)
		{
    		if (obj is Sulfide) return mValue.CompareTo(((Sulfide) obj).mValue);
    	
    		throw new ArgumentException(
    			string.Format(
    				CultureInfo.CurrentCulture,
    				Exceptions.MustBeOfType,
    				"Sulfide"
    			)
    		);
		}
		
		public int CompareTo(Sulfide other)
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
    			obj is Sulfide &&
    			this == (Sulfide) obj;
		}
		
		public static bool operator ==(Sulfide l, Sulfide r) { return Math.Abs(l.mValue - r.mValue) == 0.0; }
		public static bool operator !=(Sulfide l, Sulfide r) { return Math.Abs(l.mValue - r.mValue) > 0.0; }
		
		public static bool operator <(Sulfide l, Sulfide r) { return l.mValue < r.mValue; }
		public static bool operator <=(Sulfide l, Sulfide r) { return l.mValue <= r.mValue || l == r; }
		
		public static bool operator >=(Sulfide l, Sulfide r) { return l.mValue >= r.mValue || l == r; }
		public static bool operator >(Sulfide l, Sulfide r) { return l.mValue > r.mValue; }
		
		public static Sulfide operator +(Sulfide l, Sulfide r) { return new Sulfide(l.mValue + r.mValue); }
		public static Sulfide operator -(Sulfide l) { return new Sulfide(-l.mValue); }
		public static Sulfide operator -(Sulfide l, Sulfide r) { return new Sulfide(l.mValue - r.mValue); }
		
		public static Sulfide operator *(Sulfide l, double r) { return new Sulfide(l.mValue * r); }
		public static Sulfide operator *(double l, Sulfide r) { return new Sulfide(l * r.mValue); }
		
		public static MassRate operator *(Sulfide l, MassRate r) { return l.mValue * r; }
		public static MassRate operator *(MassRate l, Sulfide r) { return l * r.mValue; }
		
		public static Sulfide operator /(Sulfide l, double r) { return new Sulfide(l.mValue / r); }
		public static double operator /(Sulfide l, Sulfide r) { return l.mValue / r.mValue; }
		
		public static Sulfide operator %(Sulfide l, Sulfide r) { return new Sulfide(l.mValue % r.mValue); }
		
		public static Sulfide Min(Sulfide l, Sulfide r) { return l.mValue > r.mValue ? r : l; }
		public static Sulfide Max(Sulfide l, Sulfide r) { return l.mValue >= r.mValue ? l : r; }
		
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
		}
	}
}
