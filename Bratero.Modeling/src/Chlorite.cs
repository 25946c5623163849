namespace Bratero.Modeling.Species
{
    using Velrirel.Numerics.SI;
    using Velrirel.Numerics;
    using System;
    using System.Globalization;
    using System.Resources;
	using System.Runtime.Serialization;

    /// ---------------------------------------------------------------------------------------------------
    /// <summary>
    /// A structure used to house properties and functionality for the species.
    /// </summary>
    /// ---------------------------------------------------------------------------------------------------
    [System.Diagnostics.DebuggerDisplayAttribute("{this[SpeciesSubunit.Ppm]} ppm")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
	[System.Runtime.Serialization.DataContractAttribute()]
	public struct Chlorite : ISpecies, System.IFormattable, System.IComparable, System.IComparable<Chlorite>,
		Velrirel.Numerics.IScalar<SpeciesSubunit>
	{
        public const string SHORT_NAME = "Chlorite";

		[DataMember] internal double mValue;
        internal Chlorite(double value)
        {
			mValue = value;
        }

		internal static Velrirel.Numerics.SI.MolarMass EQUIVALENT_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(6.745150e+01, MolarMass.Subunit.gram_per_mole); } }

		internal static Velrirel.Numerics.SI.MolarMass FORMULA_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(6.745150e+01, MolarMass.Subunit.gram_per_mole); } }

		public Velrirel.Numerics.SI.MolarMass Weight
		{
            get { return mWeight; }
        }

		public Velrirel.Numerics.SI.MolarMass EquivalentWeight { get { return Chlorite.EQUIVALENT_WEIGHT; } }

		public int Charge { get { return -1; } }

		public string Name
		{
			get
			{
                return Names.Chlorite;
            }
		}

		public string ShortName
		{
			get
			{
				return SHORT_NAME;
			}
		}

		public SpeciesType Type { get { return SpeciesType.Anion; } }

        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
        }

		public static readonly Conversion<Subunit> Conversions = new Velrirel.Numerics.ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager, Descriptions.ResourceManager,
            new double[] {
				1.00000e+00, // Subunit.MassFraction,
				1.00000e-02, // Subunit.Percent,
				0.000001, // Subunit.Ppm,
				0.000000001, // Subunit.Ppb,
				0.000001, // Subunit.MilligramPerLiter,
				0.000000001, // Subunit.MicrogramPerLiter,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 0.000001, // Subunit.PpmAsCaCO3,
			});
        
		static readonly Velrirel.Numerics.SI.MolarMass mWeight = new Velrirel.Numerics.SI.MolarMass(6.745150e+01, MolarMass.Subunit.gram_per_mole);
		public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            MilligramPerLiter,
            MicrogramPerLiter,
            PpmAsCaCO3
        }

        public Chlorite(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { } 

        public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }

        public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }

        ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; }

        public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }

        public override string ToString() { return Conversions.ToString(mValue, null, null); }

        public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

        public Velrirel.Numerics.SI.MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent) { return mValue * solvent / this.Weight; }

        public static Chlorite FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { return new Chlorite(concentration * mWeight / solvent); }

        ISpecies ISpecies.FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { return FromMolarConcentration(concentration, solvent); }

        public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity) { return mValue * substanceDensity; }

        public static Chlorite FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { return new Chlorite(speciesDensity / substanceDensity); }

        ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

        static int ToTypeSubunit(SpeciesSubunit subunit) { return (int) Enum.Parse(typeof(Subunit), subunit.ToString()); }

        public int CompareTo(object obj) { if (obj is Chlorite) { return mValue.CompareTo(((Chlorite) obj).mValue); } throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME)); }

        public int CompareTo(Chlorite other) { return mValue.CompareTo(other.mValue); }

        public override int GetHashCode() { return mValue.GetHashCode(); }

		public override bool Equals(object obj) { return obj is Chlorite && this == (Chlorite) obj; }

        public static bool operator ==(Chlorite l, Chlorite r) { return Math.Abs(l.mValue - r.mValue) <= 0; }

        public static bool operator !=(Chlorite l, Chlorite r) { return Math.Abs(l.mValue - r.mValue) > 0; }

        public static bool operator <(Chlorite l, Chlorite r) { return l.mValue < r.mValue; }

        public static bool operator <=(Chlorite l, Chlorite r) { return (l.mValue <= r.mValue) || (l == r); }

        public static bool operator >=(Chlorite l, Chlorite r) { return (l.mValue >= r.mValue) || (l == r); }

        public static bool operator >(Chlorite l, Chlorite r) { return l.mValue > r.mValue; }

        public static Chlorite operator +(Chlorite l, Chlorite r) { return new Chlorite(l.mValue + r.mValue); }

		public static Chlorite operator -(Chlorite l) { return new Chlorite(-l.mValue); }

		public static Chlorite operator -(Chlorite l, Chlorite r) { return new Chlorite(l.mValue - r.mValue); }

        public static Chlorite operator *(Chlorite l, double r) { return new Chlorite(l.mValue * r); }

        public static Chlorite operator *(double l, Chlorite r) { return new Chlorite(l * r.mValue); }

		public static Velrirel.Numerics.SI.MassRate operator *(Chlorite l, Velrirel.Numerics.SI.MassRate r) { return l.mValue * r; }

		public static Velrirel.Numerics.SI.MassRate operator *(Velrirel.Numerics.SI.MassRate l, Chlorite r) { return l * r.mValue; }

        public static Chlorite operator /(Chlorite l, double r) { return new Chlorite(l.mValue / r); }

        public static double operator /(Chlorite l, Chlorite r) { return l.mValue / r.mValue; }

        public static Chlorite operator %(Chlorite l, Chlorite r) { return new Chlorite(l.mValue % r.mValue); }

        public static Chlorite Min(Chlorite l, Chlorite r) { return !(l.mValue > r.mValue) ? l : r; }

        public static Chlorite Max(Chlorite l, Chlorite r) { return l.mValue >= r.mValue ? l : r; }

		public static readonly Chlorite Zero = new Chlorite(0.0);
	}
}
