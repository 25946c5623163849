using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;

using NnetUnits = Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// SulfurDioxide species class.
    /// </summary>
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    [DebuggerDisplay("{mValue} kg/kg")]
    public struct SulfurDioxide : ISpecies, IFormattable, IComparable, IComparable<SulfurDioxide>, Velrirel.Numerics.IScalar<SpeciesSubunit>
    {
        #region Public Methods/Properties

        #region Constructors/Destructors
        /// <summary>
        /// Prevents a default instance of the <see cref="SulfurDioxide"/> struct from being created.
        /// </summary>
        /// <param name="value">Internal value of the object.</param>
        internal SulfurDioxide(double value)
        {
            mValue = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SulfurDioxide"/> struct.
        /// </summary>
        /// <param name="value">Numeric value of the subunit.</param>
        /// <param name="subunit">Subunit of the object.</param>
        public SulfurDioxide(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }
        #endregion Constructors/Destructors

        #region Conversions
        /// <summary>
        /// Gets equivalent weight (molecular weight) in a given subunit.
        /// </summary>
        /// <value>The equivalent weight (molecular weight).</value>
        internal static NnetUnits.MolarMass EQUIVALENT_WEIGHT => new NnetUnits.MolarMass(64.066, NnetUnits.MolarMass.Subunit.gram_per_mole);

        /// <summary>
        /// Gets formula weight in a given subunit.
        /// </summary>
        /// <value>The formula weight.</value>
        internal static NnetUnits.MolarMass FORMULA_WEIGHT => new NnetUnits.MolarMass(64.066, NnetUnits.MolarMass.Subunit.gram_per_mole);

        public NnetUnits.MolarMass Weight => mWeight;

        public NnetUnits.MolarMass EquivalentWeight => EQUIVALENT_WEIGHT;

        public int Charge => 0;

        /// <summary>
        /// Gets the top level name for the chemicals name for this 
        /// instance of the class.
        /// </summary>
        /// <value>Chemical name.</value>
        public string Name => Names.SulfurDioxide;

        /// <summary>
        /// Shortened name of this species.
        /// </summary>
        public string ShortName => SHORT_NAME;

        /// <summary>
        /// Chemical type of this species.
        /// </summary>
        public SpeciesType Type => SpeciesType.Volatile;

        /// <summary>
        /// Gets indication of what subunits this compound supports.
        /// </summary>
        /// <value>The available subunits.</value>
        public SpeciesSubunit AvailableSubunits => SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;

        /// <summary>
        /// Gets the ionic mobility of the substance in water at infinite dilution.
        /// </summary>
        /// <value>
        /// The ionic mobility, in Moles / sqrt(Lit / Kg) / Meters.
        /// Growie Eq. 2.102, pp 3.123.
        /// </value>
        public double InfiniteDilutionConductivityContribution => 0;

        /// <summary>
        /// Gets the slope of the ionic mobility dependence on the concentration.
        /// </summary>
        /// <value>
        /// The the slope, in Bq, Bq^(3/2).
        /// Growie Eq. 2.102, pp 3.123.
        /// </value>
        public double ConductivityContributionSlope => 0;

        /// <summary>
        /// Gets the value of this object in the given subunit.
        /// </summary>
        /// <param name="subunit">Which subunit to target.</param>
        /// <returns>The value in the given subunit.</returns>
        public double this[SpeciesSubunit subunit] => Conversions.FromBase(mValue, ToTypeSubunit(subunit));
        #endregion Conversions

        #region Species Conversions

        /// <summary>
        /// Applys the multiplication factor and returns the same type interface.
        /// </summary>
        /// <param name="factor">The multiplication factor.</param>
        /// <returns>New compound * factor.</returns>
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        /// <summary>
        /// Factory for converting to Molar Concentration.
        /// </summary>
        /// <param name="solvent">The solvent.</param>
        /// <returns>Converted molar concentration</returns>
        public NnetUnits.MolarConcentration ToMolarConcentration(NnetUnits.Density solvent)
        {
            return (mValue * solvent) / Weight;
        }

        /// <summary>
        /// Factory for converting from Molar Concentration.
        /// </summary>
        /// <param name="concentration">The concentration.</param>
        /// <param name="solvent">The solvent.</param>
        /// <returns>this type</returns>
        public static SulfurDioxide FromMolarConcentration(NnetUnits.MolarConcentration concentration, NnetUnits.Density solvent)
        {
            return new SulfurDioxide(concentration * mWeight / solvent);
        }

        /// <summary>
        /// Factory for converting from Molar Concentration.
        /// </summary>
        /// <param name="concentration">The concentration.</param>
        /// <param name="solvent">The solvent.</param>
        /// <returns>this type</returns>
        ISpecies ISpecies.FromMolarConcentration(NnetUnits.MolarConcentration concentration, NnetUnits.Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Converts property of this object to concentration using density of this object.
        /// </summary>
        /// <param name="substanceDensity">The substance density.</param>
        /// <returns>Converted density.</returns>
        public NnetUnits.Density ToDensity(NnetUnits.Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Converts density to property of this object using density of this object.
        /// </summary>
        /// <param name="speciesDensity">Density to convert.</param>
        /// <param name="substanceDensity">The substance density.</param>
        /// <returns>Converted property.</returns>
        public static SulfurDioxide FromDensity(NnetUnits.Density speciesDensity, NnetUnits.Density substanceDensity)
        {
            return new SulfurDioxide(speciesDensity / substanceDensity);
        }

        /// <summary>
        /// Converts density to property of this object using density of this object.
        /// </summary>
        /// <param name="speciesDensity">Density to convert.</param>
        /// <param name="substanceDensity">The substance density.</param>
        /// <returns>Converted property.</returns>
        ISpecies ISpecies.FromDensity(NnetUnits.Density speciesDensity, NnetUnits.Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        /// <summary>
        /// Convert to type subunit.
        /// </summary>
        /// <param name="subunit">Subunit to convert.</param>
        /// <returns>Converted subunit.</returns>
        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
        #endregion Species Conversions

        #region Object/Value based methods
        /// <summary>
        /// Compares two objects and returns less than zero, zero, or greater than zero
        /// if less, equal, or greater.  Will through an exception if the objects are not the same type.
        /// </summary>
        /// <param name="obj">Object to compare to.</param>
        /// <returns>Less than zero if less, zero if equal, greater than zero if greater than.</returns>
        public int CompareTo(object obj)
        {
            if (obj is SulfurDioxide)
            {
                return mValue.CompareTo(((SulfurDioxide)obj).mValue);
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, nameof(SulfurDioxide)));
        }

        /// <summary>
        /// Compares two objects and returns less than zero, zero, or greater than zero
        /// if less, equal, or greater. 
        /// </summary>
        /// <param name="other">Object to compare to.</param>
        /// <returns>Less than zero if less, zero if equal, greater than zero if greater than.</returns>
        public int CompareTo(SulfurDioxide other)
        {
            return mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// Hash code generated from the object's value(s).
        /// </returns>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            return obj is SulfurDioxide && (this == (SulfurDioxide)obj);
        }
        #endregion Object/Value based methods

        #region Human Readable Methods
        /// <summary>
        /// Returns the abbreviation for the subunit on this object.
        /// </summary>
        /// <param name="subunit">Which subunit to target.</param>
        /// <returns>The abbreviation</returns>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Returns the description for the subunit on this object.
        /// </summary>
        /// <param name="subunit">Which subunit to target.</param>
        /// <returns>The description.</returns>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance using
        /// the default subunit and format.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <param name="format">Format string.</param>
        /// <param name="provider">The provider.</param>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }
        #endregion Human Readable Methods

        #region Arithmetic methods
        /// <summary>
        /// Implements the operator -.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <returns>The result of the operator.</returns>
        public static SulfurDioxide operator -(SulfurDioxide l)
        {
            return new SulfurDioxide(-l.mValue);
        }

        /// <summary>
        /// Implements the operator +.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static SulfurDioxide operator +(SulfurDioxide l, SulfurDioxide r)
        {
            return new SulfurDioxide(l.mValue + r.mValue);
        }

        /// <summary>
        /// Implements the operator -.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static SulfurDioxide operator -(SulfurDioxide l, SulfurDioxide r)
        {
            return new SulfurDioxide(l.mValue - r.mValue);
        }

        /// <summary>
        /// Implements the operator *.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static SulfurDioxide operator *(SulfurDioxide l, double r)
        {
            return new SulfurDioxide(l.mValue * r);
        }

        /// <summary>
        /// Implements the operator *.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static SulfurDioxide operator *(double l, SulfurDioxide r)
        {
            return new SulfurDioxide(l * r.mValue);
        }
        
        /// <summary>Implements the operator *.</summary>
        /// <param name="l">The left operand.</param>
        /// <param name="r">The right operand.</param>
        /// <returns>The result of the operator.</returns>
        public static NnetUnits.MassRate operator *(SulfurDioxide l, NnetUnits.MassRate r)
        {
            return l.mValue * r;
        }

        /// <summary>Implements the operator *.</summary>
        /// <param name="l">The left operand.</param>
        /// <param name="r">The right operand.</param>
        /// <returns>The result of the operator.</returns>
        public static NnetUnits.MassRate operator *(NnetUnits.MassRate l, SulfurDioxide r)
        {
            return l * r.mValue;
        }

        /// <summary>Implements the operator *.</summary>
        /// <param name="l">The left operand.</param>
        /// <param name="r">The right operand.</param>
        /// <returns>The result of the operator.</returns>
        public static NnetUnits.Mass operator *(SulfurDioxide l, NnetUnits.Mass r)
        {
            return l.mValue * r;
        }

        /// <summary>Implements the operator *.</summary>
        /// <param name="l">The left operand.</param>
        /// <param name="r">The right operand.</param>
        /// <returns>The result of the operator.</returns>
        public static NnetUnits.Mass operator *(NnetUnits.Mass l, SulfurDioxide r)
        {
            return l * r.mValue;
        }
        /// <summary>
        /// Implements the operator /.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static SulfurDioxide operator /(SulfurDioxide l, double r)
        {
            return new SulfurDioxide(l.mValue / r);
        }

        /// <summary>
        /// Implements the operator /.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static double operator /(SulfurDioxide l, SulfurDioxide r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Implements the operator %.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static SulfurDioxide operator %(SulfurDioxide l, SulfurDioxide r)
        {
            return new SulfurDioxide(l.mValue % r.mValue);
        }

        /// <summary>
        /// Returns the minimum of the two values.
        /// </summary>
        /// <param name="l">The left value.</param>
        /// <param name="r">The right value.</param>
        /// <returns>The minimum of the two values.</returns>
        public static SulfurDioxide Min(SulfurDioxide l, SulfurDioxide r)
        {
            return l > r ? r : l;
        }

        /// <summary>
        /// Returns the maximum of the two values.
        /// </summary>
        /// <param name="l">The left value.</param>
        /// <param name="r">The right value.</param>
        /// <returns>The maximum of the two values.</returns>
        public static SulfurDioxide Max(SulfurDioxide l, SulfurDioxide r)
        {
            return l >= r ? l : r;
        }
        #endregion Arithmetic methods

        #region Comparison Methods
        /// <summary>
        /// Implements the operator &lt;.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator <(SulfurDioxide l, SulfurDioxide r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Implements the operator &lt;=.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator <=(SulfurDioxide l, SulfurDioxide r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Implements the operator &gt;=.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator >=(SulfurDioxide l, SulfurDioxide r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Implements the operator &gt;.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator >(SulfurDioxide l, SulfurDioxide r)
        {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(SulfurDioxide l, SulfurDioxide r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(SulfurDioxide l, SulfurDioxide r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }
        #endregion Comparison Methods
        #endregion Public Methods/Properties

        #region Private methods
        /// <summary>
        /// Strictly for serialization.
        /// </summary>
        [DataMember] internal double mValue;
        #endregion Private methods

        /// <summary>
        /// Mass fraction subunit.
        /// </summary>
        public enum Subunit
        {

            MassFraction,
            Percent,
            Ppm,
            Ppb,
            PpmAsCaCO3,
            PpbAsCaCO3,
            MilligramPerLiter,
            MicrogramPerLiter,
            MilligramPerLiterAsCaCO3,
            MicrogramPerLiterAsCaCO3
        }

        /// <summary>
        /// Shortened name for this species.
        /// </summary>
        public const string SHORT_NAME = "SO2";

        /// <summary>
        /// Static conversion class.
        /// </summary>
        public static readonly Velrirel.Numerics.Conversion<Subunit> Conversions = new Velrirel.Numerics.ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new[] { 1.0, // MassFraction
            0.01, // Percent
            1e-6, // Ppm
            1e-9, // Ppb
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, // PpmAsCaCO3
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9, // PpbAsCaCO3
            1e-6, // MilligramPerLiter
            1e-9, // MicrogramPerLiter
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, // MilligramPerLiterAsCaCO3
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9 // MicrogramPerLiterAsCaCO3
        });

        /// <summary>Default formula weight.</summary>
        static readonly NnetUnits.MolarMass mWeight = new NnetUnits.MolarMass(64.066, NnetUnits.MolarMass.Subunit.gram_per_mole);

        /// <summary>Static zero instance.</summary>
        public static readonly SulfurDioxide Zero = new SulfurDioxide(0);
    }
}
