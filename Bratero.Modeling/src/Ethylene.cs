using Velrirel.Numerics.SI;
using System;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Represents <see cref="Ethylene"/> as a value like 1.898
    /// <para>
    ///		<see cref="Ethylene"/> has various subunits such as:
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
    ///		For more information about <see cref="Ethylene"/> please see what
    ///		<see href="https://en.wikipedia.org/wiki/Ethylene">Wikipedia</see> has to say.
    /// </para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Bratero.Modeling.Species", "1.0")]
	[System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [System.Runtime.Serialization.DataContract]
    public struct Ethylene
            : ISpecies
            , IFormattable
            , IComparable
            , IComparable<Ethylene>
            , Velrirel.Numerics.IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "C2H4";
        public static readonly Velrirel.Numerics.Conversion<Subunit> Conversions;
        private static readonly MolarMass mWeight;

        [System.Runtime.Serialization.DataMember]
        internal double mValue;
		public static readonly Ethylene Zero;

        internal Ethylene(double value)
        {
            this.mValue = value;
        }

        /// <summary>
        /// 28.05 kg/kmol
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(28.05, MolarMass.Subunit.gram_per_mole); } }

        /// <summary>
        /// 28.05 kg/kmol
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(28.05, MolarMass.Subunit.gram_per_mole); } }

        /// <summary>
        /// 28.05 kg/kmol
        /// </summary>
        public MolarMass Weight { get { return mWeight; } }

        /// <summary>
        /// 28.05 kg/kmol
        /// </summary>
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        /// <summary>
        /// 0
        /// </summary>
        public int Charge { get { return 0; } }

        /// <summary>
        /// Ethylene
        /// </summary>
        public string Name { get { return Species.Names.Ethylene; } }

        /// <summary>
        /// C2H4
        /// </summary>
        public string ShortName { get { return SHORT_NAME; } }

        /// <summary>
        /// Volatile
        /// </summary>
        public SpeciesType Type { get { return SpeciesType.Volatile; } }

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
        /// Represents <see cref="Ethylene"/> as a value.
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
        public Ethylene(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        { }

        /// <summary>
        /// Provides the size of <see cref="Ethylene"/> in different units
        /// </summary>
        /// <param name="subunit">
        ///		<see cref="Ethylene"/> has various subunits such as:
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
        /// Provides the abbreviation of <see cref="Ethylene"/> in different units
        /// </summary>
        /// <param name="subunit">
        ///		<see cref="Ethylene"/> has various subunits such as:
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
		/// Perform unit conversion from <see cref="Ethylene"/> to an amount in a solvent.
		/// </summary>
		/// <param name="solvent">The solvent.</param>
		public MolarConcentration ToMolarConcentration(Density solvent) { return (mValue) * solvent / Weight; }
		/// <summary>
		/// Perform unit conversion from an amount in a solvent to <see cref="Ethylene"/>.
		/// </summary>
		/// <param name="concentration">The concentration</param>
		/// <param name="solvent">The solvent.</param>
		public static Ethylene FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new Ethylene(concentration * mWeight / solvent); }
		/// <inheritdoc/>
		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return FromMolarConcentration(concentration, solvent); }

		/// <summary>
		/// Perform unit conversion from <see cref="Ethylene"/> to a substance density, ppm conversion.
		/// </summary>
		/// <param name="substanceDensity">The density of the substance.</param>
		public Density ToDensity(Density substanceDensity) { return mValue * substanceDensity; }
		/// <summary>
		/// Perform unit conversion from a substance density, ppm conversion to <see cref="Ethylene"/>.
		/// </summary>
		/// <param name="speciesDensity">The density of the species.</param>
		/// <param name="substanceDensity">The density of the substance.</param>
		public static Ethylene FromDensity(Density speciesDensity, Density substanceDensity) { return new Ethylene(speciesDensity / substanceDensity); }
		/// <inheritdoc/>
		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

        private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int)Enum.Parse(typeof(Subunit), subunit.ToString()); }
        public int CompareTo(object obj) { if (obj is Ethylene) return mValue.CompareTo(((Ethylene)obj).mValue); else throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Ethylene")); }
        public int CompareTo(Ethylene other) { return mValue.CompareTo(other.mValue); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals(object obj) { return obj is Ethylene && this == (Ethylene)obj; }
        public static bool operator ==(Ethylene l, Ethylene r) { return Math.Abs(l.mValue - r.mValue) == 0; }
        public static bool operator !=(Ethylene l, Ethylene r) { return Math.Abs(l.mValue - r.mValue) > 0; }
        public static bool operator <(Ethylene l, Ethylene r) { return l.mValue < r.mValue; }
        public static bool operator <=(Ethylene l, Ethylene r) { return l.mValue <= r.mValue || l == r; }
        public static bool operator >=(Ethylene l, Ethylene r) { return l.mValue >= r.mValue || l == r; }
        public static bool operator >(Ethylene l, Ethylene r) { return l.mValue > r.mValue; }
        public static Ethylene operator +(Ethylene l, Ethylene r) { return new Ethylene(l.mValue + r.mValue); }
        public static Ethylene operator -(Ethylene l) { return new Ethylene(-l.mValue); }
        public static Ethylene operator -(Ethylene l, Ethylene r) { return new Ethylene(l.mValue - r.mValue); }
        public static Ethylene operator *(Ethylene l, double r) { return new Ethylene(l.mValue * r); }
        public static Ethylene operator *(double l, Ethylene r) { return new Ethylene(l * r.mValue); }
        public static MassRate operator *(Ethylene l, MassRate r) { return l.mValue * r; }
        public static MassRate operator *(MassRate l, Ethylene r) {	return l * r.mValue; }
        public static Mass operator *(Ethylene l, Mass r) { return l.mValue * r; }
        public static Mass operator *(Mass l, Ethylene r) {	return l * r.mValue; }
        public static Ethylene operator /(Ethylene l, double r) { return new Ethylene(l.mValue / r); }
        public static double operator /(Ethylene l, Ethylene r) { return l.mValue / r.mValue; }
        public static Ethylene operator %(Ethylene l, Ethylene r) { return new Ethylene(l.mValue % r.mValue); }
        public static Ethylene Min(Ethylene l, Ethylene r) { return l.mValue > r.mValue ? r : l; }
        public static Ethylene Max(Ethylene l, Ethylene r) { return l.mValue >= r.mValue ? l : r; }

		/// <summary>
		/// <see cref="Ethylene"/> has various subunits such as:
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
        static Ethylene()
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
            mWeight = new MolarMass(28.05, MolarMass.Subunit.gram_per_mole);
            Zero = new Ethylene(0.0);
        }
    }
}
