namespace Bratero.Modeling.Species
{
	/// AUTO GENERATED CLASS FILE - DO NOT MODIFY 


	/// GluconicAcid
	[System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[System.CodeDom.Compiler.GeneratedCode("Bratero.Modeling.Species", "1.0")]
	[System.Runtime.Serialization.DataContract]
	public struct GluconicAcid:ISpecies, System.IFormattable, System.IComparable, System.IComparable<GluconicAcid>, Velrirel.Numerics.IScalar<SpeciesSubunit>
	{
	
		#region Constants
	
		public const string SHORT_NAME="GluconicAcid";
	
		#endregion
	
	
		#region Constructors
	
	
		internal GluconicAcid(double value) { mValue = value; }
	
	
		public GluconicAcid(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) {}
	
	
		#endregion
	
	
		#region Conversion
	
	
		public static readonly Velrirel.Numerics.Conversion<Subunit> Conversions = new Velrirel.Numerics.ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1d, // MassFraction
			0.01d, // Percent
			0.000001d, // Ppm
			0.000000001d, // Ppb
			0.000001d, // MilligramPerLiter
			0.000000001d); // MicrogramPerLiter
	
	
		[System.Runtime.Serialization.DataMember]
		internal double mValue;
	
	
		#endregion
	
	
		#region Scalar
	
	
		public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }
	
	
		/// Returns the units abbreviation for a specific unit of the scalar.
		public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }
	
	
		#endregion
	
	
		#region ISpecies
	
		private static readonly Velrirel.Numerics.SI.MolarMass mWeight = Species.GluconicAcid.FORMULA_WEIGHT;
	
		/// Gets the weight of a molecule or formula.
		public Velrirel.Numerics.SI.MolarMass Weight { get { return mWeight; } }
	
		internal static Velrirel.Numerics.SI.MolarMass EQUIVALENT_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(196.156600000000, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole); } }
	
		internal static Velrirel.Numerics.SI.MolarMass FORMULA_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(196.156600000000, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole); } }
	
		/// Gets the equivalent weight of a molecule or formula.
		public Velrirel.Numerics.SI.MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
	
		/// Gets the charge of an ion.
		public int Charge { get { return 0; } }
	
		/// Gets the name of the species.
		public string Name { get { return Names.GluconicAcid; } }
	
		/// Gets the short name of the species.
		public string ShortName { get { return SHORT_NAME; } }
	
		/// Gets the type of the species.
		public SpeciesType Type { get { return SpeciesType.Other; } }
	
		/// Gets the subunits available for the species.
		public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; } }
	
	
		/// Returns the description of the subunit.
		public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }
	
	
		ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; }
	
	
		#endregion
	
	
		#region Formating
	
	
		/// Returns a text representation of the value, in the default subunit.
		public override string ToString() { return Conversions.ToString(mValue, null, null); }
	
	
		/// Returns a text representation of the value, in the default subunit.
		public string ToString(string format, System.IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }
	
	
		#endregion
	
	
		#region Concentration
	
	
		/// Computes the molar concentration based on species weight and solvent weight.
		public Velrirel.Numerics.SI.MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent) { return (mValue * solvent) / Weight; }
	
	
		/// Converts molar concentration to value.
		public static GluconicAcid FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) {  
			return new GluconicAcid(concentration * mWeight / solvent); }
	
	
		ISpecies ISpecies.FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { return FromMolarConcentration(concentration, solvent); }
	
	
		#endregion
	
		#region Density
	
		/// Computes density based on species fraction in substance.
		public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity) { return mValue * substanceDensity; }
	
	
		/// Converts density to value.
		public static GluconicAcid FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { return new GluconicAcid(speciesDensity / substanceDensity); }
	
	
		ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }
	
	
		#endregion
	
	
		#region Equality operators
	
		/// Returns whether two species have the same content.
		public override bool Equals(object obj) { return obj is GluconicAcid && this == (GluconicAcid)obj; }
	
	
		/// Returns a hash code for the species.
		public override int GetHashCode() { return mValue.GetHashCode(); }
	
	
		/// Returns whether two species are equal.
		public static bool operator ==(GluconicAcid l, GluconicAcid r) { return System.Math.Abs(l.mValue - r.mValue) == 0; }
	
	
		/// Returns whether two species are different.
		public static bool operator !=(GluconicAcid l, GluconicAcid r) { return System.Math.Abs(l.mValue - r.mValue) > 0; }
	
	
		#endregion
	
	
		#region Comparison operators
	
	
		private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int) System.Enum.Parse(typeof(Subunit), subunit.ToString()); }
	
	
		/// Compares the value of this species with another object.
		public int CompareTo(object obj) {  
			if (obj is GluconicAcid) return mValue.CompareTo(((GluconicAcid)obj).mValue);
			throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME)); }
	
	
		/// Compares the value of this species with another species.
		public int CompareTo(GluconicAcid other) { return mValue.CompareTo(other.mValue); }
	
	
		/// Returns whether the left species has a smaller value than the right species.
		public static bool operator <(GluconicAcid l, GluconicAcid r) { return l.mValue < r.mValue; }
	
	
		/// Returns whether the left species has a smaller or equal value to the right species.
		public static bool operator <=(GluconicAcid l, GluconicAcid r) { return l.mValue <= r.mValue || l == r; }
	
	
		/// Returns whether the left species has a bigger or equal species to the right species.
		public static bool operator >=(GluconicAcid l, GluconicAcid r) { return l.mValue >= r.mValue || l == r; }
	
	
		/// Returns whether the left species has a bigger value than the right species.
		public static bool operator >(GluconicAcid l, GluconicAcid r) { return l.mValue > r.mValue; }
	
	
		/// Returns the species that has a smaller value.
		public static GluconicAcid Min(GluconicAcid l, GluconicAcid r) {  
			if (!(l.mValue > r.mValue)) return l;
			return r; }
	
	
		/// Returns the species that has a bigger value.
		public static GluconicAcid Max(GluconicAcid l, GluconicAcid r) {  
			if (l.mValue >= r.mValue) return l;
			return r; }
	
	
		#endregion
	
	
		#region Math operators
	
	
		/// Returns the sum of two species.
		public static GluconicAcid operator +(GluconicAcid l, GluconicAcid r) { return new GluconicAcid(l.mValue + r.mValue); }
	
	
		/// Returns the negative of a species.
		public static GluconicAcid operator -(GluconicAcid l) { return new GluconicAcid(-l.mValue); }
	
	
		/// Returns the result of subtracting a species from a second one.
		public static GluconicAcid operator -(GluconicAcid l, GluconicAcid r) { return new GluconicAcid(l.mValue - r.mValue); }
	
	
		/// Returns the result of multiplying a species by a dimensionless factor.
		public static GluconicAcid operator *(GluconicAcid l, double r) { return new GluconicAcid(l.mValue * r); }
	
	
		/// Returns the result of multiplying a species by a dimensionless factor.
		public static GluconicAcid operator *(double l, GluconicAcid r) { return new GluconicAcid(l * r.mValue); }
	
	
		/// Returns the result of multiplying a species by a mass rate.
		public static Velrirel.Numerics.SI.MassRate operator *(GluconicAcid l, Velrirel.Numerics.SI.MassRate r) { return l.mValue * r; }
	
	
		/// Returns the result of multiplying a species by a mass rate.
		public static Velrirel.Numerics.SI.MassRate operator *(Velrirel.Numerics.SI.MassRate l, GluconicAcid r) { return l * r.mValue; }
	
	
		/// Returns the result of dividing a species by a dimensionless factor.
		public static GluconicAcid operator /(GluconicAcid l, double r) { return new GluconicAcid(l.mValue / r); }
	
	
		/// Returns the dimensionless ratio of two species.
		public static double operator /(GluconicAcid l, GluconicAcid r) { return l.mValue / r.mValue; }
	
	
		/// Returns the modulus of two species.
		public static GluconicAcid operator %(GluconicAcid l, GluconicAcid r) { return new GluconicAcid(l.mValue % r.mValue); }
	
	
		#endregion
	
	
		/// A static instance of a GluconicAcid representing zero.
		public static readonly GluconicAcid Zero = new GluconicAcid(0d);
	
	
		#region Type subunits

		public enum Subunit
		{ // Conversion order is very important for each type.
			/// Fraction (g/g).
			MassFraction,
			/// Percentage (%).
			Percent,
			/// Parts per million (ppm).
			Ppm,
			/// Parts per billion (ppb).
			Ppb,
			/// Milligrams per liter (mg/L).
			MilligramPerLiter,
			/// Micrograms per liter (ug/L).
			MicrogramPerLiter,
		}
	
	
		#endregion
	}
}
