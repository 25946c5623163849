using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Bratero.Modeling.Species
{
    /// <summary>A <see cref="SpeciesType.Anion">anion</see> species, <b>B<sub>4</sub> O<sub>5</sub> (OH)<sub>4</sub><sup>2-</sup></b>.</summary>
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    public struct Borate : ISpecies, IFormattable, IComparable, IComparable<Borate>, IScalar<SpeciesSubunit>
    {
        /// <summary>The short name for this species.</summary>
        public const string SHORT_NAME = "BOH4";

        /// <summary>The internal value of the species.</summary>
        [DataMember]
        internal double mValue;

        internal Borate(double value)
        {
            mValue = value;
        }

        /// <summary>The equivalent weight of this species.</summary>
        internal static MolarMass EQUIVALENT_WEIGHT { 
        	get {
        		return new MolarMass ( 78.84036, MolarMass.Subunit.gram_per_mole);
        	}
        }

        /// <summary>The formula weight of this species.</summary>
        internal static MolarMass FORMULA_WEIGHT { 
        	get {
        		return new MolarMass ( 78.84036, MolarMass.Subunit.gram_per_mole);
        	}
        }

        /// <summary>The formula weight of this species.</summary>
        public MolarMass Weight { get { return mWeight; } }

        /// <summary>The equivalent weight of this species.</summary>
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        /// <summary>The charge of this species.</summary>
        public int Charge { get { return -1; } }

        /// <summary>The full name of this species.</summary>
        public string Name { get { return Names.Borate; } }

        /// <summary>The short name of this species.</summary>
        public string ShortName { get { return SHORT_NAME; } }

        /// <summary>The type of this species.</summary>
        public SpeciesType Type { get { return SpeciesType.Anion; } }

        /// <summary>The subunit of this species that can be used to initialize it.</summary>
        public SpeciesSubunit AvailableSubunits 
        { 
            get 
            { 
                return SpeciesSubunit.Percent 

                    | SpeciesSubunit.Ppm 
                    | SpeciesSubunit.Ppb 

                    | SpeciesSubunit.PpmAsCaCO3 
                    | SpeciesSubunit.PpbAsCaCO3 

                    | SpeciesSubunit.MilligramPerLiter
                    | SpeciesSubunit.MicrogramPerLiter

                    | SpeciesSubunit.MilligramPerLiterAsCaCO3
                    | SpeciesSubunit.MicrogramPerLiterAsCaCO3


                    ; 
            } 
        }

        /// <summary>The conversion rules to all available units for <see cref="Borate"/>.</summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
                                                                                        Abbreviations.ResourceManager, 
                                                                                        Descriptions.ResourceManager,
                                                                                        new double[] { 1.0, 0.01, 1e-06, 1e-09, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-09, 
                                                                                               1e-06, 1e-09, 
                                                                                               EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-09});

        /// <summary>The formula weight of this species.</summary>
        private static readonly MolarMass mWeight = new MolarMass(78.84036, MolarMass.Subunit.gram_per_mole);

        /// <summary>
        ///     Creates a new species from a value in given subunit.
        /// </summary>
        public Borate(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        /// <summary>
        ///     Returns the value of this species in given subunit.
        /// </summary>
        public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }

        /// <summary>
        ///     Returns the abbreviation of the given subunit.
        /// </summary>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        /// <summary>
        ///     Returns a species with factor applied.
        ///     Can be used when species comes from an unknown type: `ISpecies`.
        /// </summary>
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return (ISpecies)(this * factor);
        }

        /// <summary>
        ///     Returns the description of the subunit.
        /// </summary>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        /// <summary>
        ///     Returns the a string including the value and abbreviation of the default subunits (%).
        /// </summary>
        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        /// <summary>
        ///     Returns the a string including the value and abbreviation of the default subunits (%).
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        /// <summary>
        ///     Returns the molar concentration.
        /// </summary>
        /// <param name="solvent">Solvent in which the molar concentration is defined.</param>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        ///     Creates a new instance from a molar concentration.
        /// </summary>
        /// <param name="concentration">The concentration.</param>
        /// <param name="solvent">The solvent by which the concentration was defined.</param>
        public static Borate FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Borate(concentration * mWeight / solvent);
        }

        /// <summary>
        ///     Returns a species without units from a molar concentration.
        ///     Can be used when species comes from an unknown type: `ISpecies`.
        /// </summary>
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies)FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        ///     Returns the density of the species in solution, defined as value-dependend mass-relative density.
        /// </summary>
        /// <param name="substanceDensity">Density of the corresponding substance in the same unit as the species.</param>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        ///     Returns a species from density and substance density.
        ///     The density should be in the same unit as the resulting species.
        /// </summary>
        /// <param name="speciesDensity">The species density.</param>
        /// <param name="substanceDensity">The density of the substance where the species will be present.</param>
        public static Borate FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Borate(speciesDensity / substanceDensity);
        }

        /// <summary>
        ///     Returns a species without units from a density, defined as value-dependend mass-relative density.
        /// </summary>
        /// <param name="substanceDensity">Density of the corresponding substance in the same unit as the species.</param>
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return (ISpecies)FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Borate.Subunit), subunit.ToString());
        }

        /// <summary>
        ///     Compares this instance with the specified object and indicates whether this instance precedes, follows, or appears in the same position in the sort order as the specified value.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is Borate) return this.mValue.CompareTo(((Borate)obj).mValue);
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Borate"));
        }

        /// <summary>
        ///     Compares this instance with the specified object and indicates whether this instance precedes, follows, or appears in the same position in the sort order as the specified value.
        /// </summary>
        public int CompareTo(Borate other)
        {
            return this.mValue.CompareTo(other.mValue);
        }

        /// <summary>
        ///     Returns an integer that can be used to distinguish between different species.
        /// </summary>
        /// <returns>Returns an internal value.</returns>
        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        /// <summary>
        ///     Returns True if obj is the same as this.
        /// </summary>
        /// <param name="obj">The object to compare to.</param>
        public override bool Equals(object obj)
        {
            return obj is Borate && this == (Borate)obj;
        }

        /// <summary>
        ///     Compares two Borate instances.
        /// </summary>
        public static bool operator ==(Borate l, Borate r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        /// <summary>
        ///     Compares two Borate instances.
        /// </summary>
        public static bool operator !=(Borate l, Borate r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        /// <summary>
        ///     Compares two Borate instances.
        /// </summary>
        public static bool operator <(Borate l, Borate r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        ///     Compares two Borate instances.
        /// </summary>
        public static bool operator <=(Borate l, Borate r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        ///     Compares two Borate instances.
        /// </summary>
        public static bool operator >=(Borate l, Borate r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        ///     Compares two Borate instances.
        /// </summary>
        public static bool operator >(Borate l, Borate r)
        {
            return l.mValue > r.mValue;
        }

        /// <summary>
        ///     Adds to Borate species.
        /// </summary>
        public static Borate operator +(Borate l, Borate r)
        {
            return new Borate(l.mValue + r.mValue);
        }

        /// <summary>
        ///     Negates the value of this instance.
        /// </summary>
        public static Borate operator -(Borate l)
        {
            return new Borate(-l.mValue);
        }

        /// <summary>
        ///     Substracts two Borate species.
        /// </summary>
        public static Borate operator -(Borate l, Borate r)
        {
            return new Borate(l.mValue - r.mValue);
        }

        /// <summary>
        ///     Multiplies a Borate species with a scalar.
        /// </summary>
        public static Borate operator *(Borate l, double r)
        {
            return new Borate(l.mValue * r);
        }

        /// <summary>
        ///     Multiplies a scalar with a Borate species.
        /// </summary>
        public static Borate operator *(double l, Borate r)
        {
            return new Borate(l * r.mValue);
        }

        /// <summary>
        ///     Multiplies a Borate species with a mass rate (to compute species flowrate).
        /// </summary>
        public static MassRate operator *(Borate l, MassRate r)
        {
            return l.mValue * r;
        }

        /// <summary>
        ///     Multiplies a Borate species with a mass rate (to compute species flowrate).
        /// </summary>
        public static MassRate operator *(MassRate l, Borate r)
        {
            return l * r.mValue;
        }

        /// <summary>
        ///     Divides a Borate instance by a scalar.
        /// </summary>
        public static Borate operator /(Borate l, double r)
        {
            return new Borate(l.mValue / r);
        }

        /// <summary>
        ///     Divides two Borate instances.
        /// </summary>
        public static double operator /(Borate l, Borate r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        ///     Modules two Borate instances.
        /// </summary>
        public static Borate operator %(Borate l, Borate r)
        {
            return new Borate(l.mValue % r.mValue);
        }

        /// <summary>
        ///     Minimum of two instances of Borate.
        /// </summary>
        public static Borate Min(Borate l, Borate r)
        {
            return l.mValue <= r.mValue ? l : r;
        }

        /// <summary>
        ///     Maximum of two instances of Borate.
        /// </summary>
        public static Borate Max(Borate l, Borate r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        /// <summary>
        ///     A Borate instance with value zero.
        /// </summary>
        public static readonly Borate Zero = new Borate(0.0);

        /// <summary>The subunits in which a <see cref="Borate"/> value can be expressed.</summary>
        public enum Subunit : int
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
