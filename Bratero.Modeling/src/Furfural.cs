using Velrirel.Numerics.SI;
using System;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Represents <see cref="Furfural"/> as a value like 1.898
    /// <para>
    ///		<see cref="Furfural"/> has various subunits such as:
    ///		<list type="bullet">
    ///			<item><b>Percent</b></item>
    ///			<item><b>Ppm</b></item>
    ///			<item><b>Ppb</b></item>
    ///			<item><b>PpmAsCaco3</b></item>
    ///			<item><b>PpbAsCaco3</b></item>
    ///			<item><b>MilligramPerLiter</b></item>
    ///			<item><b>MicrogramPerLiter</b></item>
    ///			<item><b>MilligramPerLiterAsCaCo3</b></item>
    ///			<item><b>MicrogramPerLiterAsCaCo3</b></item>
    ///			<item><b>MilliEquivalentPerLiter</b></item> 
    ///   </list>
    /// </para>
    /// <para>
    ///		For more information about <see cref="Furfural"/> please see what
    ///		<see href="https://en.wikipedia.org/wiki/Furfural">Wikipedia</see> has to say.
    /// </para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Bratero.Modeling.Species", "1.0")]
	[System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [System.Runtime.Serialization.DataContract]
    public struct Furfural
            : ISpecies
            , IFormattable
            , IComparable
            , IComparable<Furfural>
            , Velrirel.Numerics.IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "C5H4O2";
        public static readonly Velrirel.Numerics.Conversion<Subunit> Conversions;
        private static readonly MolarMass mWeight;

        [System.Runtime.Serialization.DataMember]
        internal double mValue;
		public static readonly Furfural Zero;

        internal Furfural(double value)
        {
            this.mValue = value;
        }

        /// <summary>
        /// 96.0846 kg/kmol
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(96.0846, MolarMass.Subunit.gram_per_mole); } }

        /// <summary>
        /// 96.0846 kg/kmol
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(96.0846, MolarMass.Subunit.gram_per_mole); } }

        /// <summary>
        /// 96.0846 kg/kmol
        /// </summary>
        public MolarMass Weight { get { return mWeight; } }

        /// <summary>
        /// 96.0846 kg/kmol
        /// </summary>
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        /// <summary>
        /// 0
        /// </summary>
        public int Charge { get { return 0; } }

        /// <summary>
        /// Furfural
        /// </summary>
        public string Name { get { return Species.Names.Furfural; } }

        /// <summary>
        /// C5H4O2
        /// </summary>
        public string ShortName { get { return SHORT_NAME; } }

        /// <summary>
        /// Other
        /// </summary>
        public SpeciesType Type { get { return SpeciesType.Other; } }

        /// <summary>
        /// Percent, Ppm, Ppb, PpmAsCaCO3, PpbAsCaCO3, MilligramPerLiter, MicrogramPerLiter, MilligramPerLiterAsCaCO3, MicrogramPerLiterAsCaCO3, MilliEquivalentPerLiter
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilliEquivalentPerLiter;
            }
        }

        public double InfiniteDilutionConductivityContribution { get { return 0.0; } }
        public double ConductivityContributionSlope { get { return 0.0; } }

        /// <summary>
        /// Represents <see cref="Furfural"/> as a value.
        /// </summary>
        /// <param name="value">A value like 1.898</param>
        /// <param name="subunit">
        ///		<list type="bullet">
        ///	        <item><b>Percent</b></item>
        ///	        <item><b>Ppm</b></item>
        ///	        <item><b>Ppb</b></item>
        ///	        <item><b>PpmAsCaco3</b></item>
        ///	        <item><b>PpbAsCaco3</b></item>
        ///	        <item><b>MilligramPerLiter</b></item>
        ///	        <item><b>MicrogramPerLiter</b></item>
        ///	        <item><b>MilligramPerLiterAsCaCo3</b></item>
        ///	        <item><b>MicrogramPerLiterAsCaCo3</b></item>
        ///	        <item><b>MilliEquivalentPerLiter</b></item> 
        ///       </list>
        /// </param>
        public Furfural(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        { }

        /// <summary>
        /// Provides the size of <see cref="Furfural"/> in different units
        /// </summary>
        /// <param name="subunit">
        ///		<see cref="Furfural"/> has various subunits such as:
        ///		<list type="bullet">
        ///	        <item><b>Percent</b></item>
        ///	        <item><b>Ppm</b></item>
        ///	        <item><b>Ppb</b></item>
        ///	        <item><b>PpmAsCaco3</b></item>
        ///	        <item><b>PpbAsCaco3</b></item>
        ///	        <item><b>MilligramPerLiter</b></item>
        ///	        <item><b>MicrogramPerLiter</b></item>
        ///	        <item><b>MilligramPerLiterAsCaCo3</b></item>
        ///	        <item><b>MicrogramPerLiterAsCaCo3</b></item>
        ///	        <item><b>MilliEquivalentPerLiter</b></item> 
        ///       </list>
        /// </param>
        public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }

        /// <summary>
        /// Provides the abbreviation of <see cref="Furfural"/> in different units
        /// </summary>
        /// <param name="subunit">
        ///		<see cref="Furfural"/> has various subunits such as:
        ///		<list type="bullet">
        ///	        <item><b>Percent</b></item>
        ///	        <item><b>Ppm</b></item>
        ///	        <item><b>Ppb</b></item>
        ///	        <item><b>PpmAsCaco3</b></item>
        ///	        <item><b>PpbAsCaco3</b></item>
        ///	        <item><b>MilligramPerLiter</b></item>
        ///	        <item><b>MicrogramPerLiter</b></item>
        ///	        <item><b>MilligramPerLiterAsCaCo3</b></item>
        ///	        <item><b>MicrogramPerLiterAsCaCo3</b></item>
        ///	        <item><b>MilliEquivalentPerLiter</b></item> 
        ///       </list>
        /// </param>
        public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }

        /// <summary>
        /// Scale by a specified factor.
        /// </summary>
        /// <param name="factor">The factor.</param> 
        ISpecies ISpecies.ApplyFactor(double factor) { return (ISpecies)(this * factor); }

		/// <inheritdoc/>
		public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }

        public override string ToString() { return Conversions.ToString(mValue, null, null); }
        public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

		/// <summary>
		/// Perform unit conversion from <see cref="Furfural"/> to an amount in a solvent.
		/// </summary>
		/// <param name="solvent">The solvent.</param>
		public MolarConcentration ToMolarConcentration(Density solvent) { return (mValue) * solvent / Weight; }
		/// <summary>
		/// Perform unit conversion from an amount in a solvent to <see cref="Furfural"/>.
		/// </summary>
		/// <param name="concentration">The concentration</param>
		/// <param name="solvent">The solvent.</param>
		public static Furfural FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new Furfural(concentration * mWeight / solvent); }
		/// <inheritdoc/>
		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return FromMolarConcentration(concentration, solvent); }

		/// <summary>
		/// Perform unit conversion from <see cref="Furfural"/> to a substance density, ppm conversion.
		/// </summary>
		/// <param name="substanceDensity">The density of the substance.</param>
		public Density ToDensity(Density substanceDensity) { return mValue * substanceDensity; }
		/// <summary>
		/// Perform unit conversion from a substance density, ppm conversion to <see cref="Furfural"/>.
		/// </summary>
		/// <param name="speciesDensity">The density of the species.</param>
		/// <param name="substanceDensity">The density of the substance.</param>
		public static Furfural FromDensity(Density speciesDensity, Density substanceDensity) { return new Furfural(speciesDensity / substanceDensity); }
		/// <inheritdoc/>
		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

        private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int)Enum.Parse(typeof(Subunit), subunit.ToString()); }
        public int CompareTo(object obj) { if (obj is Furfural) return mValue.CompareTo(((Furfural)obj).mValue); else throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Furfural")); }
        public int CompareTo(Furfural other) { return mValue.CompareTo(other.mValue); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals(object obj) { return obj is Furfural && this == (Furfural)obj; }
        public static bool operator ==(Furfural l, Furfural r) { return Math.Abs(l.mValue - r.mValue) == 0; }
        public static bool operator !=(Furfural l, Furfural r) { return Math.Abs(l.mValue - r.mValue) > 0; }
        public static bool operator <(Furfural l, Furfural r) { return l.mValue < r.mValue; }
        public static bool operator <=(Furfural l, Furfural r) { return l.mValue <= r.mValue || l == r; }
        public static bool operator >=(Furfural l, Furfural r) { return l.mValue >= r.mValue || l == r; }
        public static bool operator >(Furfural l, Furfural r) { return l.mValue > r.mValue; }
        public static Furfural operator +(Furfural l, Furfural r) { return new Furfural(l.mValue + r.mValue); }
        public static Furfural operator -(Furfural l) { return new Furfural(-l.mValue); }
        public static Furfural operator -(Furfural l, Furfural r) { return new Furfural(l.mValue - r.mValue); }
        public static Furfural operator *(Furfural l, double r) { return new Furfural(l.mValue * r); }
        public static Furfural operator *(double l, Furfural r) { return new Furfural(l * r.mValue); }
        public static MassRate operator *(Furfural l, MassRate r) { return l.mValue * r; }
        public static MassRate operator *(MassRate l, Furfural r) {	return l * r.mValue; }
        public static Mass operator *(Furfural l, Mass r) { return l.mValue * r; }
        public static Mass operator *(Mass l, Furfural r) {	return l * r.mValue; }
        public static Furfural operator /(Furfural l, double r) { return new Furfural(l.mValue / r); }
        public static double operator /(Furfural l, Furfural r) { return l.mValue / r.mValue; }
        public static Furfural operator %(Furfural l, Furfural r) { return new Furfural(l.mValue % r.mValue); }
        public static Furfural Min(Furfural l, Furfural r) { return l.mValue > r.mValue ? r : l; }
        public static Furfural Max(Furfural l, Furfural r) { return l.mValue >= r.mValue ? l : r; }

		/// <summary>
		/// <see cref="Furfural"/> has various subunits such as:
		/// </summary>
		public enum Subunit
        {
			/// <summary>
			/// MassFraction
			/// </summary>
			MassFraction = 0
			, /// <summary>
			/// Percent
			/// </summary>
			Percent
			, /// <summary>
			/// Ppm
			/// </summary>
			Ppm
			, /// <summary>
			/// Ppb
			/// </summary>
			Ppb
			, /// <summary>
			/// PpmAsCaco3
			/// </summary>
			PpmAsCaCO3
			, /// <summary>
			/// PpbAsCaco3
			/// </summary>
			PpbAsCaCO3
			, /// <summary>
			/// MilligramPerLiter
			/// </summary>
			MilligramPerLiter
			, /// <summary>
			/// MicrogramPerLiter
			/// </summary>
			MicrogramPerLiter
			, /// <summary>
			/// MilligramPerLiterAsCaCo3
			/// </summary>
			MilligramPerLiterAsCaCO3
			, /// <summary>
			/// MicrogramPerLiterAsCaCo3
			/// </summary>
			MicrogramPerLiterAsCaCO3
			, /// <summary>
			/// MilliEquivalentPerLiter
			/// </summary>
			MilliEquivalentPerLiter
		}
        static Furfural()
		{
            var abr = Abbreviations.ResourceManager;
            var des = Descriptions.ResourceManager;
            Conversions = new Velrirel.Numerics.ProportionalConversion<Subunit>(abr, des,
                /* MassFraction */ 1,
                /* Percent */ 1 / 100d,
                /* Ppm */ 1 / 1000000d,
                /* Ppb */ 1 / 1000000000d,
                /* PpmAsCaCO3 */ EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6,
                /* PpbAsCaCO3 */ EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9,
                /* MilligramPerLiter */ 1 / 1000000d,
                /* MicrogramPerLiter */ 1 / 1000000000d,
                /* MilligramPerLiterAsCaCO3 */ EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6,
                /* MicrogramPerLiterAsCaCO3 */ EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9,
                /* MilliEquivalentPerLiter */ EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * 1e-6
                );
            mWeight = new MolarMass(96.0846, MolarMass.Subunit.gram_per_mole);
            Zero = new Furfural(0.0);
        }
    }
}
