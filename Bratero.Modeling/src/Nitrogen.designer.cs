#pragma warning disable 1591
namespace Bratero.Modeling.Species
{
    using System;
    using System.Linq;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    using Velrirel.Numerics;
    using Velrirel.Numerics.SI;
    using Bratero.Modeling.Species;
    using MassFraction = Velrirel.Numerics.SI.MassFraction;
    using MassRate = Velrirel.Numerics.SI.MassRate;
    using MolarMass = Velrirel.Numerics.SI.MolarMass;

    /// <summary>
    /// This file was automatically generated from the Nitrogen species template.
    /// </summary>
    [GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [DataContractAttribute()]
    [DebuggerDisplayAttribute("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct Nitrogen : ISpecies, IFormattable, IComparable, IComparable<Nitrogen>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// SHORT_NAME of this species.
        /// </summary>
        public const string SHORT_NAME = "N";

        /// <summary>
        /// Holds the concentration of this scalar. Each value is
        /// stored as a portion of N, as specified by the
        /// abac applied in Conversions.
        /// </summary>
        [DataMemberAttribute()]
        internal double mValue;

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="value">
        /// The concentration of N, measured in the the mass-based concentration-unit.
        /// </param>
        internal Nitrogen(double value)
        {
            this.mValue = value;
        }

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(14.0067, MolarMass.Subunit.gram_per_mole); } }

        /// <summary>
        /// Holds the FORMULA_WEIGHT of Nitrogen.
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(14.0067, MolarMass.Subunit.gram_per_mole); } }

        /// <summary>
        /// Gets the Weight of Nitrogen in g/mol.
        /// </summary>
        public MolarMass Weight { get { return mWeight; } }

        /// <summary>
        /// Gets the EquivalentWeight of Nitrogen, specified relative to a given Species.
        /// </summary>
        public MolarMass EquivalentWeight { get { return Nitrogen.EQUIVALENT_WEIGHT; } }

        /// <summary>
        /// Gets the charge of this Nitrogen compound.
        /// </summary>
        public int Charge { get { return 0; } }

        /// <summary>
        /// Gets the name of this species.
        /// </summary>
        public String Name { get { return Names.Nitrogen; } }

        /// <summary>
        /// Gets the short name of this species.
        /// </summary>
        public String ShortName { get { return SHORT_NAME; } }

        /// <summary>
        /// Gets the type of this species.
        /// </summary>
        public SpeciesType Type { get { return SpeciesType.Other; } }


        /// <summary>
        /// Gets one more more AvailableSubunits that can be used to represent this Scalar.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        { get 
            { return SpeciesSubunit.Percent |
                     SpeciesSubunit.Ppm |
                     SpeciesSubunit.Ppb |
                     SpeciesSubunit.MilligramPerLiter |
                     SpeciesSubunit.MicrogramPerLiter;}
        }

        /// <summary>
        /// Creates a new Nitrogen from the given subunit.
        /// </summary>
        /// <param name="value">The value of this Nitrogen given subunit subunit.</param>
        /// <param name="subunit">The given subunit.</param>
        public Nitrogen(double value, SpeciesSubunit subunit) : this(Nitrogen.Conversions.ToBase(value, Nitrogen.ToTypeSubunit(subunit))) { }

        /// <summary>
        /// Provides indexed access to the value of this scalar expressed in each allowed subunit.
        /// </summary>
        /// <param name="subunit">The subunit to get the concentration of this scalar in.</param>
        /// <returns>The scalar value converted to the specified subunit.</returns>
        public double this[SpeciesSubunit subunit]
        {
            get { return Nitrogen.Conversions.FromBase(mValue, Nitrogen.ToTypeSubunit(subunit)); }
        }

        /// <summary>
        /// Returns the abbreviation of the given subunit.
        /// </summary>
        /// <param name="subunit">The given subunit.</param>
        /// <returns>The abbreviation of the subunit.</returns>
        public String Abbreviation(SpeciesSubunit subunit)
        {
            return Nitrogen.Conversions.Abbreviation(Nitrogen.ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        /// <summary>
        /// Returns the description of the given subunit.
        /// </summary>
        /// <param name="subunit">The given subunit.</param>
        /// <returns>The description of the subunit.</returns>
        public String Description(SpeciesSubunit subunit)
        {
            return Nitrogen.Conversions.Description(Nitrogen.ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Returns the string representation of Value of this Nitrogen. To control the formatting, use Value.ToString(format).
        /// </summary>
        /// <returns>A string representation of the Value object.</returns>
        public override String ToString()
        {
            return Nitrogen.Conversions.ToString(this.mValue, null, null);
        }

        /// <summary>
        /// Returns the string representation of Value of this Species, using the format provider and format specified.
        /// </summary>
        /// <param name="format">A string with formatting instructions to apply to the mass-based concentration.</param>
        /// <param name="provider">An IFormatProvider object representing the formatting provider.</param>
        /// <returns>A string representation of the Value object.</returns>
        public String ToString(String format, IFormatProvider provider)
        {
            return Nitrogen.Conversions.ToString(this.mValue, format, provider);
        }


        /// <summary>
        /// Converts this Nitrogen to a corresponding molar concentration assuming that it is dissolved
        /// in a medium of the specified density.
        /// </summary>
        /// <param name="solvent">The solvent density</param>
        /// <returns>The corresponding molar concentration.</returns>
        /// This method assumes that the volume of the solute does not add to the volume of the solvent.
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return this.mValue * solvent / Weight;
        }

        /// <summary>
        /// Converts the given molar concentration to the corresponding Nitrogen, assuming that it
        /// is dissolved in a solution with the given density.
        /// </summary>
        /// <param name="concentration">The molar concentration.</param>
        /// <param name="solvent">The solvent density.</param>
        /// <returns>The Nitrogen.</returns>
        /// This method assumes that the volume of the solute does not add to the volume of the solvent.
        public static Nitrogen FromMolarConcentration (MolarConcentration concentration, Density solvent)
        {
            return new Nitrogen(concentration * Nitrogen.mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return Nitrogen.FromMolarConcentration(concentration, solvent); }

        /// <summary>
        /// Converts this Nitrogen to a corresponding density when it is in solution
        /// or a non-porous solid.
        /// </summary>
        /// <param name="substanceDensity">The density of this species in pure form.</param>
        /// <returns>The percent of this species in solution or non-porous solid.</returns>
        /// This method assumes that the volume of the solute does not add to the volume of the solvent.
        public Density ToDensity (Density substanceDensity)
        {
            return this.mValue * substanceDensity;
        }

        /// <summary>
        /// Converts the density of this species in solution or non-porous solid form to
        /// a Nitrogen representing the mass fraction or pressure-drop this species
        /// individually takes up in the solution or non-porous solid.
        /// </summary>
        /// <param name="speciesDensity">The Density of this species in the solution or non-porous solid.</param>
        /// <param name="substanceDensity">The density of the species in pure form.</param>
        /// <returns>The Nitrogen representing this species in the solution or non-porous solid.</returns>
        /// This method assumes that the volume of the species does not add to the volume of the solution.
        public static Nitrogen FromDensity(Density speciesDensity, Density substanceDensity)
        {
            // Avoid double rounding
            return new Nitrogen(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return Nitrogen.FromDensity(speciesDensity, substanceDensity); }

        /// <summary>
        /// Maps a general species subunit to the matching Nitrogen subunit.
        /// </summary>
        /// <param name="subunit">The general subunit.</param>
        /// <returns>The index of the matching Nitrogen subunit.</returns>
        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Nitrogen.Subunit), subunit.ToString());
        }


        /// <summary>
        ///Provides conversion to a given subunit in the Nitrogen.
        ///</summary>
        public enum Subunit :int
        {
            MassFraction, 
            Percent, 
            Ppm, 
            Ppb, 
            MilligramPerLiter, 
            MicrogramPerLiter
        }

        /// <summary>
        /// Represents a mechanism to convert between Nitrogen sub-units.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions =
            new ProportionalConversion<Subunit>(
                Abbreviations.ResourceManager,
                Descriptions.ResourceManager,
                /* Abac for conversion */
                new double[] {
                1.0,
                0.01,
                1e-06,
                1e-09,
                1e-6,
                1e-9 });

        /// <summary>
        /// Holds the molar mass of this species.
        /// </summary>
        private static readonly MolarMass mWeight = new MolarMass(14.0067, MolarMass.Subunit.gram_per_mole);
        /// <summary>
        /// Represents a zero of this kind.
        /// </summary>
        public static readonly Nitrogen Zero = new Nitrogen(0.0);

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates
        /// whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Make sure that Nitrogens are being compared.
            if (!(obj is Nitrogen)) throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Nitrogen"));

            // Let the double type perform the compare.
            return mValue.CompareTo(((Nitrogen)obj).mValue);
        }

        public int CompareTo(Nitrogen other)
        {
            return mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. GetHashCode is suitable for use 
        /// in hashing algorithms and data structures such as a hash table.
        /// </summary>
        /// <returns>A hash code for the current Object.</returns>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current Mass.
        /// </summary>
        /// <param name="obj">The object to compare with the current Mass.</param>
        /// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            return obj is Nitrogen && this == (Nitrogen)obj;
        }

        /// <summary>
        /// Determines whether one specified Nitrogen is equal to another object.
        /// </summary>
        /// <param name="l">The first object to compare.</param>
        /// <param name="r">The second object to compare.</param>
        /// <returns>true if l is equal to r; otherwise, false.</returns>
        public static bool operator ==(Nitrogen l, Nitrogen r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        /// <summary>
        /// Determines whether one specified Nitrogen is not equal to another object.
        /// </summary>
        /// <param name="l">The first object to compare.</param>
        /// <param name="r">The second object to compare.</param>
        /// <returns>true if l is equal to r; otherwise, false.</returns>
        public static bool operator !=(Nitrogen l, Nitrogen r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        /// <summary>
        /// Determines whether one scalar is strictly less than another scalar.
        /// </summary>
        /// <param name="l">The first object to compare.</param>
        /// <param name="r">The second object to compare.</param>
        /// <returns>true if l is strictly less than r; otherwise, false.</returns>
        public static bool operator <(Nitrogen l, Nitrogen r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Determines whether one scalar is less than or equal to another scalar.
        /// </summary>
        /// <param name="l">The first object to compare.</param>
        /// <param name="r">The second object to compare.</param>
        /// <returns>true if l is less than or equal to r; otherwise, false.</returns>
        public static bool operator <=(Nitrogen l, Nitrogen r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Determines whether one scalar is greater than or equal to another scalar.
        /// </summary>
        /// <param name="l">The first object to compare.</param>
        /// <param name="r">The second object to compare.</param>
        /// <returns>true if l is greater than or equal to r; otherwise, false.</returns>
        public static bool operator >=(Nitrogen l, Nitrogen r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Determines whether one scalar is strictly greater than another scalar.
        /// </summary>
        /// <param name="l">The first object to compare.</param>
        /// <param name="r">The second object to compare.</param>
        /// <returns>true if l is strictly greater than r; otherwise, false.</returns>
        public static bool operator >(Nitrogen l, Nitrogen r)
        {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Adds two scalars together and returns a Nitrogen that contains their sum.
        /// </summary>
        /// <param name="l">The first object to add.</param>
        /// <param name="r">The second object to add.</param>
        /// <returns>A Nitrogen whose concentration is the sum of l and r.</returns>
        public static Nitrogen operator +(Nitrogen l, Nitrogen r)
        {
            return new Nitrogen(l.mValue + r.mValue);
        }

        /// <summary>
        /// Negates the value of a Nitrogen.
        /// </summary>
        /// <param name="l">The object to negate.</param>
        /// <returns>A Nitrogen object whose concentration is the negative value l.</returns>
        public static Nitrogen operator -(Nitrogen l)
        {
            return new Nitrogen(-l.mValue);
        }

        /// <summary>
        /// Subtracts one scalar from another and returns a Nitrogen that contains their difference.
        /// </summary>
        /// <param name="l">The first object to subtract.</param>
        /// <param name="r">The second object to suntract.</param>
        /// <returns>A Nitrogen whose concentration is the difference of l and r.</returns>
        public static Nitrogen operator -(Nitrogen l, Nitrogen r)
        {
            return new Nitrogen(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiplies a Nitrogen times a double to produce a scaled Nitrogen.
        /// </summary>
        /// <param name="l">The object to scale.</param>
        /// <param name="r">The factor to scale l by.</param>
        /// <returns>A Nitrogen object whose concentration is the product of l and r.</returns>
        public static Nitrogen operator *(Nitrogen l, double r)
        {
            return new Nitrogen(l.mValue * r);
        }

        /// <summary>
        /// Multiplies a double times a Nitrogen to produce a scaled Nitrogen.
        /// </summary>
        /// <param name="l">The factor to scale l by.</param>
        /// <param name="r">The object to scale.</param>
        /// <returns>A Nitrogen object whose concentration is the product of l and r.</returns>
        public static Nitrogen operator *(double l, Nitrogen r)
        {
            return new Nitrogen(l * r.mValue);
        }

        /// <summary>
        /// Multiplies a mass rate by a Nitrogen representing a mass-fraction
        /// to produce a MassRate representing this Nitrogen's mass rate.
        /// </summary>
        /// <param name="l">The MassRate to scale.</param>
        /// <param name="r">The factor (mass-fraction).</param>
        /// <returns>A MassRate object whose value is the product of l and r.</returns>
        public static MassRate operator *(Nitrogen l, MassRate r)
        {
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplies a mass rate by a Nitrogen representing a mass-fraction
        /// to produce a MassRate representing this Nitrogen's mass rate.
        /// </summary>
        /// <param name="l">The MassRate to scale.</param>
        /// <param name="r">The factor (mass-fraction).</param>
        /// <returns>A MassRate object whose value is the product of l and r.</returns>
        public static MassRate operator *(MassRate l, Nitrogen r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Divides a Nitrogen by a double to produce a scaled Nitrogen.
        /// </summary>
        /// <param name="l">The object to scale.</param>
        /// <param name="r">The factor to scale l by.</param>
        /// <returns>A Nitrogen object whose concentration is the product of l and r.</returns>
        public static Nitrogen operator /(Nitrogen l, double r)
        {
            return new Nitrogen(l.mValue / r);
        }

        /// <summary>
        /// Divides one Nitrogen by another to produce a ratio.
        /// </summary>
        /// <param name="l">The object to scale.</param>
        /// <param name="r">The factor to scale l by.</param>
        /// <returns>A double value representing the ratio of l to r.</returns>
        public static double operator /(Nitrogen l, Nitrogen r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Divides on Nitrogen by another and returns the remainder as a Nitrogen.
        /// </summary>
        /// <param name="l">The object to divide.</param>
        /// <param name="r">The divisor.</param>
        /// <returns>A Nitrogen representing the remainder of dividing Concentration by RemainderConcentration.</returns>
        public static Nitrogen operator %(Nitrogen l, Nitrogen r)
        {
            return new Nitrogen(l.mValue % r.mValue);
        }
        /// <summary>
        /// Determines the minimum of two Nitrogen objects.
        /// </summary>
        /// <param name="l">The first object to compare.</param>
        /// <param name="r">The second object to compare.</param>
        /// <returns>The smaller of the two Nitrogens.</returns>
        public static Nitrogen Min(Nitrogen l, Nitrogen r)
        {
            return (l.mValue > r.mValue) ? r : l;
        }

        /// <summary>
        /// Determines the maximum of two Nitrogen objects.
        /// </summary>
        /// <param name="l">The first object to compare.</param>
        /// <param name="r">The second object to compare.</param>
        /// <returns>The greater of the two Nitrogens.</returns>
        public static Nitrogen Max(Nitrogen l, Nitrogen r)
        {
            return (l.mValue >= r.mValue) ? l : r;
        }


    }
}
#pragma warning restore 1591
