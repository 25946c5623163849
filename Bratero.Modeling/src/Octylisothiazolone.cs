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
	public struct Octylisothiazolone : ISpecies, System.IFormattable, System.IComparable, System.IComparable<Octylisothiazolone>,
		Velrirel.Numerics.IScalar<SpeciesSubunit>
	{
        public const string SHORT_NAME = "Octylisothiazolone";

		[DataMember] internal double mValue;
        internal Octylisothiazolone(double value)
        {
			mValue = value;
        }

		internal static Velrirel.Numerics.SI.MolarMass EQUIVALENT_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(2.13343960e+02, MolarMass.Subunit.gram_per_mole); } }

		internal static Velrirel.Numerics.SI.MolarMass FORMULA_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(2.13343960e+02, MolarMass.Subunit.gram_per_mole); } }

		public Velrirel.Numerics.SI.MolarMass Weight
		{
            get { return mWeight; }
        }

		public Velrirel.Numerics.SI.MolarMass EquivalentWeight { get { return Octylisothiazolone.EQUIVALENT_WEIGHT; } }

		public int Charge { get { return 0; } }

		public string Name
		{
			get
			{
                return Names.Octylisothiazolone;
            }
		}

		public string ShortName
		{
			get
			{
				return SHORT_NAME;
			}
		}

		public SpeciesType Type { get { return SpeciesType.Other; } }

        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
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
			});
        
		static readonly Velrirel.Numerics.SI.MolarMass mWeight = new Velrirel.Numerics.SI.MolarMass(2.13343960e+02, MolarMass.Subunit.gram_per_mole);
		public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            MilligramPerLiter,
            MicrogramPerLiter
        }

        public Octylisothiazolone(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { } 

        public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }

        public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }

        ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; }

        public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }

        public override string ToString() { return Conversions.ToString(mValue, null, null); }

        public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

        public Velrirel.Numerics.SI.MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent) { return mValue * solvent / this.Weight; }

        public static Octylisothiazolone FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { return new Octylisothiazolone(concentration * mWeight / solvent); }

        ISpecies ISpecies.FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { return FromMolarConcentration(concentration, solvent); }

        public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity) { return mValue * substanceDensity; }

        public static Octylisothiazolone FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { return new Octylisothiazolone(speciesDensity / substanceDensity); }

        ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

        static int ToTypeSubunit(SpeciesSubunit subunit) { return (int) Enum.Parse(typeof(Subunit), subunit.ToString()); }

        public int CompareTo(object obj) { if (obj is Octylisothiazolone) { return mValue.CompareTo(((Octylisothiazolone) obj).mValue); } throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME)); }

        public int CompareTo(Octylisothiazolone other) { return mValue.CompareTo(other.mValue); }

        public override int GetHashCode() { return mValue.GetHashCode(); }

		public override bool Equals(object obj) { return obj is Octylisothiazolone && this == (Octylisothiazolone) obj; }

        public static bool operator ==(Octylisothiazolone l, Octylisothiazolone r) { return Math.Abs(l.mValue - r.mValue) <= 0; }

        public static bool operator !=(Octylisothiazolone l, Octylisothiazolone r) { return Math.Abs(l.mValue - r.mValue) > 0; }

        public static bool operator <(Octylisothiazolone l, Octylisothiazolone r) { return l.mValue < r.mValue; }

        public static bool operator <=(Octylisothiazolone l, Octylisothiazolone r) { return (l.mValue <= r.mValue) || (l == r); }

        public static bool operator >=(Octylisothiazolone l, Octylisothiazolone r) { return (l.mValue >= r.mValue) || (l == r); }

        public static bool operator >(Octylisothiazolone l, Octylisothiazolone r) { return l.mValue > r.mValue; }

        public static Octylisothiazolone operator +(Octylisothiazolone l, Octylisothiazolone r) { return new Octylisothiazolone(l.mValue + r.mValue); }

		public static Octylisothiazolone operator -(Octylisothiazolone l) { return new Octylisothiazolone(-l.mValue); }

		public static Octylisothiazolone operator -(Octylisothiazolone l, Octylisothiazolone r) { return new Octylisothiazolone(l.mValue - r.mValue); }

        public static Octylisothiazolone operator *(Octylisothiazolone l, double r) { return new Octylisothiazolone(l.mValue * r); }

        public static Octylisothiazolone operator *(double l, Octylisothiazolone r) { return new Octylisothiazolone(l * r.mValue); }

		public static Velrirel.Numerics.SI.MassRate operator *(Octylisothiazolone l, Velrirel.Numerics.SI.MassRate r) { return l.mValue * r; }

		public static Velrirel.Numerics.SI.MassRate operator *(Velrirel.Numerics.SI.MassRate l, Octylisothiazolone r) { return l * r.mValue; }

        public static Octylisothiazolone operator /(Octylisothiazolone l, double r) { return new Octylisothiazolone(l.mValue / r); }

        public static double operator /(Octylisothiazolone l, Octylisothiazolone r) { return l.mValue / r.mValue; }

        public static Octylisothiazolone operator %(Octylisothiazolone l, Octylisothiazolone r) { return new Octylisothiazolone(l.mValue % r.mValue); }

        public static Octylisothiazolone Min(Octylisothiazolone l, Octylisothiazolone r) { return !(l.mValue > r.mValue) ? l : r; }

        public static Octylisothiazolone Max(Octylisothiazolone l, Octylisothiazolone r) { return l.mValue >= r.mValue ? l : r; }

		public static readonly Octylisothiazolone Zero = new Octylisothiazolone(0.0);
	}
}
