namespace Bratero.Modeling.Species
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.Serialization;
    using Velrirel.Numerics;
    using Velrirel.Numerics.SI;

    /// <content>
    /// Define PAlkalinity.
    /// </content>
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.PpmAsCaCO3]} ppm as CaCO3")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1620:ElementDocumentationMustMeetDocumentationRequirements", Justification = "Reviewed. Suppression is OK here.")]
    public struct PAlkalinity : ISpecies, IFormattable, IComparable, IComparable<PAlkalinity>, IScalar<SpeciesSubunit>
    {
        #region constants
        /// <summary>
        /// Short name for species.
        /// </summary>
        public const string SHORT_NAME = "PAlkalinity";
        #endregion

        #region fields
        [DataMember]
        internal double mValue;
        #endregion

        #region construction
        internal PAlkalinity(double value)
        {
            mValue = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PAlkalinity" /> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="subunit">The subunit of the value.</param>
        public PAlkalinity(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }
        #endregion

        #region properties
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(1d, MolarMass.Subunit.gram_per_mole); }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(1d, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// Gets the formula weight.
        /// </summary>
        public MolarMass Weight
        {
            get { return mWeight; }
        }

        /// <summary>
        /// Gets the equivalent weight.
        /// </summary>
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        /// <summary>
        /// Gets the charge.
        /// </summary>
        public int Charge
        {
            get { return 0; }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name
        {
            get { return Names.PAlkalinity; }
        }

        /// <summary>
        /// Gets the short name.
        /// </summary>
        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        /// <summary>
        /// Gets the species type.
        /// </summary>
        public SpeciesType Type
        {
            get { return SpeciesType.Anion; }
        }

        /// <summary>
        /// Gets the available subunits.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.MilligramPerLiterAsCaCO3; }
        }

        /// <summary>
        /// Gets the value in the given subunit.
        /// </summary>
        /// <param name="subunit">The subunit.</param>
        /// <returns>The value.</returns>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }
        #endregion

        #region methods
        /// <summary>
        /// Gets the abbreviation of a subunit.
        /// </summary>
        /// <param name="subunit">The subunit.</param>
        /// <returns>The abbreviation.</returns>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        /// <summary>
        /// Gets the description of a subunit.
        /// </summary>
        /// <param name="subunit">The subunit.</param>
        /// <returns>The description.</returns>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Returns the value as string.
        /// </summary>
        /// <returns>The value as string.</returns>
        public override string ToString()
        {
            return ToString(null, null);
        }

        /// <summary>
        /// Returns the value as string.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="provider">The format provider.</param>
        /// <returns>The value as string.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        /// <summary>
        /// Converts to a molar concentration.
        /// </summary>
        /// <param name="solvent">The solvent density.</param>
        /// <returns>The molar concentration.</returns>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            Mass milligram = new Mass(1d, Mass.Subunit.milligram);
            Mass kilogram = new Mass(1d, Mass.Subunit.kilogram);
            Density density = solvent * (milligram / kilogram);
            return this[SpeciesSubunit.PpmAsCaCO3] * density / CalciumCarbonate.EQUIVALENT_WEIGHT;
        }

        /// <summary>
        /// Creates a <see cref="PAlkalinity" /> from a molar concentration.
        /// </summary>
        /// <param name="concentration">The molar concentration.</param>
        /// <param name="solvent">The solvent density.</param>
        /// <returns>The <see cref="PAlkalinity" />.</returns>
        public static PAlkalinity FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            Mass milligram = new Mass(1d, Mass.Subunit.milligram);
            Mass kilogram = new Mass(1d, Mass.Subunit.kilogram);
            Density density = solvent * (milligram / kilogram);
            return new PAlkalinity(concentration * CalciumCarbonate.EQUIVALENT_WEIGHT / density, SpeciesSubunit.PpmAsCaCO3);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Converts to a density.
        /// </summary>
        /// <param name="substanceDensity">The substance density.</param>
        /// <returns>The species density.</returns>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Creates a <see cref="PAlkalinity" /> from a density.
        /// </summary>
        /// <param name="speciesDensity">The species density.</param>
        /// <param name="substanceDensity">The substance density.</param>
        /// <returns>The <see cref="PAlkalinity" />.</returns>
        public static PAlkalinity FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new PAlkalinity(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        /// <summary>
        /// Compares to another object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The comparison result.</returns>
        public int CompareTo(object obj)
        {
            if (obj is PAlkalinity)
            {
                return mValue.CompareTo(((PAlkalinity)obj).mValue);
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        /// <summary>
        /// Compares to another <see cref="PAlkalinity" />.
        /// </summary>
        /// <param name="other">The other value.</param>
        /// <returns>The comparison result.</returns>
        public int CompareTo(PAlkalinity other)
        {
            return mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Checks for equality.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>True if equal.</returns>
        public override bool Equals(object obj)
        {
            return obj is PAlkalinity && this == (PAlkalinity)obj;
        }
        #endregion

        #region operator overloading
        public static bool operator ==(PAlkalinity l, PAlkalinity r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0d;
        }

        public static bool operator !=(PAlkalinity l, PAlkalinity r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0d;
        }

        public static bool operator <(PAlkalinity l, PAlkalinity r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(PAlkalinity l, PAlkalinity r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(PAlkalinity l, PAlkalinity r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(PAlkalinity l, PAlkalinity r)
        {
            return l.mValue > r.mValue;
        }

        public static PAlkalinity operator +(PAlkalinity l, PAlkalinity r)
        {
            return new PAlkalinity(l.mValue + r.mValue);
        }

        public static PAlkalinity operator -(PAlkalinity l)
        {
            return new PAlkalinity(-l.mValue);
        }

        public static PAlkalinity operator -(PAlkalinity l, PAlkalinity r)
        {
            return new PAlkalinity(l.mValue - r.mValue);
        }

        public static PAlkalinity operator *(PAlkalinity l, double r)
        {
            return new PAlkalinity(l.mValue * r);
        }

        public static PAlkalinity operator *(double l, PAlkalinity r)
        {
            return new PAlkalinity(l * r.mValue);
        }

        public static MassRate operator *(PAlkalinity l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, PAlkalinity r)
        {
            return l * r.mValue;
        }

        public static PAlkalinity operator /(PAlkalinity l, double r)
        {
            return new PAlkalinity(l.mValue / r);
        }

        public static double operator /(PAlkalinity l, PAlkalinity r)
        {
            return l.mValue / r.mValue;
        }

        public static PAlkalinity operator %(PAlkalinity l, PAlkalinity r)
        {
            return new PAlkalinity(l.mValue % r.mValue);
        }

        /// <summary>
        /// Returns the smaller value.
        /// </summary>
        /// <param name="l">The left value.</param>
        /// <param name="r">The right value.</param>
        /// <returns>The smaller value.</returns>
        public static PAlkalinity Min(PAlkalinity l, PAlkalinity r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Returns the larger value.
        /// </summary>
        /// <param name="l">The left value.</param>
        /// <param name="r">The right value.</param>
        /// <returns>The larger value.</returns>
        public static PAlkalinity Max(PAlkalinity l, PAlkalinity r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion

        #region static fields
        /// <summary>
        /// The subunit conversions.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            new double[] { 1d, 1d, 1d });

        private static readonly MolarMass mWeight = new MolarMass(1d, MolarMass.Subunit.gram_per_mole);

        /// <summary>
        /// The zero value.
        /// </summary>
        public static readonly PAlkalinity Zero = new PAlkalinity(0d);
        #endregion

        /// <summary>
        /// The subunits of the species.
        /// </summary>
        public enum Subunit
        {
            MassFraction = 0,
            PpmAsCaCO3 = 1,
            MilligramPerLiterAsCaCO3 = 2,
        }
    }

    /// <content>
    /// Define Pyrophosphate.
    /// </content>
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.PpmAsPO4]} ppm as PO4")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1620:ElementDocumentationMustMeetDocumentationRequirements", Justification = "Reviewed. Suppression is OK here.")]
    public struct Pyrophosphate : ISpecies, IFormattable, IComparable, IComparable<Pyrophosphate>, IScalar<SpeciesSubunit>
    {
        #region constants
        internal const int NUM_P_IONS = 2;

        /// <summary>
        /// Short name for species.
        /// </summary>
        public const string SHORT_NAME = "P2O7";
        #endregion

        #region fields
        [DataMember]
        internal double mValue;
        #endregion

        #region construction
        internal Pyrophosphate(double value)
        {
            mValue = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Pyrophosphate" /> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="subunit">The subunit of the value.</param>
        public Pyrophosphate(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }
        #endregion

        #region operator overloading addition
        /// <summary>
        /// Adds the left (<see cref="Pyrophosphate" />) by the right <see cref="Orthophosphate" />.
        /// </summary>
        /// <param name="l">The left <see cref="Pyrophosphate" />.</param>
        /// <param name="r">The right <see cref="Orthophosphate" />.</param>
        /// <returns>
        /// <see cref="TotalInorganicPhosphate" /> concentration (expressed as PO4).
        /// </returns>
        public static TotalInorganicPhosphate operator +(Pyrophosphate l, Orthophosphate r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.Ppm], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Adds the left (<see cref="Pyrophosphate" />) by the right <see cref="Polyphosphate" />.
        /// </summary>
        /// <param name="l">The left <see cref="Pyrophosphate" />.</param>
        /// <param name="r">The right <see cref="Polyphosphate" />.</param>
        /// <returns>
        /// <see cref="TotalInorganicPhosphate" /> concentration (expressed as PO4).
        /// </returns>
        public static TotalInorganicPhosphate operator +(Pyrophosphate l, Polyphosphate r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Adds the left (<see cref="Pyrophosphate" />) by the right <see cref="MetaPO4" />.
        /// </summary>
        /// <param name="l">The left <see cref="Pyrophosphate" />.</param>
        /// <param name="r">The right <see cref="MetaPO4" />.</param>
        /// <returns>
        /// <see cref="TotalInorganicPhosphate" /> concentration (expressed as PO4).
        /// </returns>
        public static TotalInorganicPhosphate operator +(Pyrophosphate l, MetaPO4 r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Adds the left (<see cref="Pyrophosphate" />) by the right <see cref="HexametaPO4" />.
        /// </summary>
        /// <param name="l">The left <see cref="Pyrophosphate" />.</param>
        /// <param name="r">The right <see cref="HexametaPO4" />.</param>
        /// <returns>
        /// <see cref="TotalInorganicPhosphate" /> concentration (expressed as PO4).
        /// </returns>
        public static TotalInorganicPhosphate operator +(Pyrophosphate l, HexametaPO4 r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }
        #endregion

        #region properties
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(43.48583, MolarMass.Subunit.gram_per_mole); }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(173.94332, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// Gets the formula weight.
        /// </summary>
        public MolarMass Weight
        {
            get { return mWeight; }
        }

        /// <summary>
        /// Gets the equivalent weight.
        /// </summary>
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        /// <summary>
        /// Gets the charge.
        /// </summary>
        public int Charge
        {
            get { return -4; }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name
        {
            get { return Names.Pyrophosphate; }
        }

        /// <summary>
        /// Gets the short name.
        /// </summary>
        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        /// <summary>
        /// Gets the species type.
        /// </summary>
        public SpeciesType Type
        {
            get { return SpeciesType.Anion; }
        }

        /// <summary>
        /// Gets the available subunits.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Ppm | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpmAsP | SpeciesSubunit.PpmAsPO4 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MilligramPerLiterAsP | SpeciesSubunit.MilligramPerLiterAsPO4 | SpeciesSubunit.MilligramPerLiter_SeaWater;
            }
        }

        /// <summary>
        /// Gets the value in the given subunit.
        /// </summary>
        /// <param name="subunit">The subunit.</param>
        /// <returns>The value.</returns>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }
        #endregion

        #region methods
        /// <summary>
        /// Gets the abbreviation of a subunit.
        /// </summary>
        /// <param name="subunit">The subunit.</param>
        /// <returns>The abbreviation.</returns>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        /// <summary>
        /// Gets the description of a subunit.
        /// </summary>
        /// <param name="subunit">The subunit.</param>
        /// <returns>The description.</returns>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Returns the value as string.
        /// </summary>
        /// <returns>The value as string.</returns>
        public override string ToString()
        {
            return ToString(null, null);
        }

        /// <summary>
        /// Returns the value as string.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="provider">The format provider.</param>
        /// <returns>The value as string.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        /// <summary>
        /// Converts to a molar concentration.
        /// </summary>
        /// <param name="solvent">The solvent density.</param>
        /// <returns>The molar concentration.</returns>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Creates a <see cref="Pyrophosphate" /> from a molar concentration.
        /// </summary>
        /// <param name="concentration">The molar concentration.</param>
        /// <param name="solvent">The solvent density.</param>
        /// <returns>The <see cref="Pyrophosphate" />.</returns>
        public static Pyrophosphate FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Pyrophosphate(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Converts to a density.
        /// </summary>
        /// <param name="substanceDensity">The substance density.</param>
        /// <returns>The species density.</returns>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Creates a <see cref="Pyrophosphate" /> from a density.
        /// </summary>
        /// <param name="speciesDensity">The species density.</param>
        /// <param name="substanceDensity">The substance density.</param>
        /// <returns>The <see cref="Pyrophosphate" />.</returns>
        public static Pyrophosphate FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Pyrophosphate(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        /// <summary>
        /// Compares to another object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The comparison result.</returns>
        public int CompareTo(object obj)
        {
            if (obj is Pyrophosphate)
            {
                return mValue.CompareTo(((Pyrophosphate)obj).mValue);
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Pyrophosphate"));
        }

        /// <summary>
        /// Compares to another <see cref="Pyrophosphate" />.
        /// </summary>
        /// <param name="other">The other value.</param>
        /// <returns>The comparison result.</returns>
        public int CompareTo(Pyrophosphate other)
        {
            return mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Checks for equality.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>True if equal.</returns>
        public override bool Equals(object obj)
        {
            return obj is Pyrophosphate && this == (Pyrophosphate)obj;
        }
        #endregion

        #region operator overloading
        public static bool operator ==(Pyrophosphate l, Pyrophosphate r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0d;
        }

        public static bool operator !=(Pyrophosphate l, Pyrophosphate r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0d;
        }

        public static bool operator <(Pyrophosphate l, Pyrophosphate r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Pyrophosphate l, Pyrophosphate r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Pyrophosphate l, Pyrophosphate r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Pyrophosphate l, Pyrophosphate r)
        {
            return l.mValue > r.mValue;
        }

        public static Pyrophosphate operator +(Pyrophosphate l, Pyrophosphate r)
        {
            return new Pyrophosphate(l.mValue + r.mValue);
        }

        public static Pyrophosphate operator -(Pyrophosphate l)
        {
            return new Pyrophosphate(-l.mValue);
        }

        public static Pyrophosphate operator -(Pyrophosphate l, Pyrophosphate r)
        {
            return new Pyrophosphate(l.mValue - r.mValue);
        }

        public static Pyrophosphate operator *(Pyrophosphate l, double r)
        {
            return new Pyrophosphate(l.mValue * r);
        }

        public static Pyrophosphate operator *(double l, Pyrophosphate r)
        {
            return new Pyrophosphate(l * r.mValue);
        }

        public static MassRate operator *(Pyrophosphate l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Pyrophosphate r)
        {
            return l * r.mValue;
        }

        public static Pyrophosphate operator /(Pyrophosphate l, double r)
        {
            return new Pyrophosphate(l.mValue / r);
        }

        public static double operator /(Pyrophosphate l, Pyrophosphate r)
        {
            return l.mValue / r.mValue;
        }

        public static Pyrophosphate operator %(Pyrophosphate l, Pyrophosphate r)
        {
            return new Pyrophosphate(l.mValue % r.mValue);
        }

        /// <summary>
        /// Returns the smaller value.
        /// </summary>
        /// <param name="l">The left value.</param>
        /// <param name="r">The right value.</param>
        /// <returns>The smaller value.</returns>
        public static Pyrophosphate Min(Pyrophosphate l, Pyrophosphate r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Returns the larger value.
        /// </summary>
        /// <param name="l">The left value.</param>
        /// <param name="r">The right value.</param>
        /// <returns>The larger value.</returns>
        public static Pyrophosphate Max(Pyrophosphate l, Pyrophosphate r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion

        #region static fields
        /// <summary>
        /// The subunit conversions.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            new double[]
            {
                1d,
                0.01,
                1e-06,
                FORMULA_WEIGHT / 2d / Phosphorus.FORMULA_WEIGHT * 1e-06,
                FORMULA_WEIGHT / 2d / Orthophosphate.FORMULA_WEIGHT * 1e-06,
                1e-06,
                FORMULA_WEIGHT / 2d / Phosphorus.FORMULA_WEIGHT * 1e-06,
                FORMULA_WEIGHT / 2d / Orthophosphate.FORMULA_WEIGHT * 1e-06,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06,
                9.765625e-07,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06
            });

        private static readonly MolarMass mWeight = new MolarMass(173.94332, MolarMass.Subunit.gram_per_mole);

        /// <summary>
        /// The zero value.
        /// </summary>
        public static readonly Pyrophosphate Zero = new Pyrophosphate(0d);
        #endregion

        /// <summary>
        /// The subunits of the species.
        /// </summary>
        public enum Subunit
        {
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            PpmAsP = 3,
            PpmAsPO4 = 4,
            MilligramPerLiter = 5,
            MilligramPerLiterAsP = 6,
            MilligramPerLiterAsPO4 = 7,
            PpmAsCaCO3 = 8,
            MilligramPerLiter_SeaWater = 9,
            MilligramPerLiterAsCaCO3 = 10,
        }
    }

    /// <content>
    /// Define Polyphosphate.
    /// </content>
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.PpmAsPO4]} ppm as PO4")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1620:ElementDocumentationMustMeetDocumentationRequirements", Justification = "Reviewed. Suppression is OK here.")]
    public struct Polyphosphate : ISpecies, IFormattable, IComparable, IComparable<Polyphosphate>, IScalar<SpeciesSubunit>
    {
        #region constants
        internal const int NUM_P_IONS = 3;
        
        /// <summary>
        /// Short name for species.
        /// </summary>
        public const string SHORT_NAME = "P3O10";
        #endregion

        #region fields
        [DataMember]
        internal double mValue;
        #endregion

        #region construction
        internal Polyphosphate(double value)
        {
            mValue = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Polyphosphate" /> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="subunit">The subunit of the value.</param>
        public Polyphosphate(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }
        #endregion

        #region operator overloading addition
        /// <summary>
        /// Adds the left (<see cref="Polyphosphate" />) by the right <see cref="Orthophosphate" />.
        /// </summary>
        /// <param name="l">The left <see cref="Polyphosphate" />.</param>
        /// <param name="r">The right <see cref="Orthophosphate" />.</param>
        /// <returns>
        /// <see cref="TotalInorganicPhosphate" /> concentration (expressed as PO4).
        /// </returns>
        public static TotalInorganicPhosphate operator +(Polyphosphate l, Orthophosphate r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.Ppm], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Adds the left (<see cref="Polyphosphate" />) by the right <see cref="Pyrophosphate" />.
        /// </summary>
        /// <param name="l">The left <see cref="Polyphosphate" />.</param>
        /// <param name="r">The right <see cref="Pyrophosphate" />.</param>
        /// <returns>
        /// <see cref="TotalInorganicPhosphate" /> concentration (expressed as PO4).
        /// </returns>
        public static TotalInorganicPhosphate operator +(Polyphosphate l, Pyrophosphate r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Adds the left (<see cref="Polyphosphate" />) by the right <see cref="MetaPO4" />.
        /// </summary>
        /// <param name="l">The left <see cref="Polyphosphate" />.</param>
        /// <param name="r">The right <see cref="MetaPO4" />.</param>
        /// <returns>
        /// <see cref="TotalInorganicPhosphate" /> concentration (expressed as PO4).
        /// </returns>
        public static TotalInorganicPhosphate operator +(Polyphosphate l, MetaPO4 r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Adds the left (<see cref="Polyphosphate" />) by the right <see cref="HexametaPO4" />.
        /// </summary>
        /// <param name="l">The left <see cref="Polyphosphate" />.</param>
        /// <param name="r">The right <see cref="HexametaPO4" />.</param>
        /// <returns>
        /// <see cref="TotalInorganicPhosphate" /> concentration (expressed as PO4).
        /// </returns>
        public static TotalInorganicPhosphate operator +(Polyphosphate l, HexametaPO4 r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }
        #endregion

        #region properties
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(50.583056, MolarMass.Subunit.gram_per_mole); }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(252.91528, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// Gets the formula weight.
        /// </summary>
        public MolarMass Weight
        {
            get { return mWeight; }
        }

        /// <summary>
        /// Gets the equivalent weight.
        /// </summary>
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        /// <summary>
        /// Gets the charge.
        /// </summary>
        public int Charge
        {
            get { return -5; }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name
        {
            get { return Names.Polyphosphate; }
        }

        /// <summary>
        /// Gets the short name.
        /// </summary>
        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        /// <summary>
        /// Gets the species type.
        /// </summary>
        public SpeciesType Type
        {
            get { return SpeciesType.Anion; }
        }

        /// <summary>
        /// Gets the available subunits.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Ppm | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpmAsP | SpeciesSubunit.PpmAsPO4 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MilligramPerLiterAsP | SpeciesSubunit.MilligramPerLiterAsPO4 | SpeciesSubunit.MilligramPerLiter_SeaWater;
            }
        }

        /// <summary>
        /// Gets the value in the given subunit.
        /// </summary>
        /// <param name="subunit">The subunit.</param>
        /// <returns>The value.</returns>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }
        #endregion

        #region methods
        /// <summary>
        /// Gets the abbreviation of a subunit.
        /// </summary>
        /// <param name="subunit">The subunit.</param>
        /// <returns>The abbreviation.</returns>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        /// <summary>
        /// Gets the description of a subunit.
        /// </summary>
        /// <param name="subunit">The subunit.</param>
        /// <returns>The description.</returns>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Returns the value as string.
        /// </summary>
        /// <returns>The value as string.</returns>
        public override string ToString()
        {
            return ToString(null, null);
        }

        /// <summary>
        /// Returns the value as string.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="provider">The format provider.</param>
        /// <returns>The value as string.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        /// <summary>
        /// Converts to a molar concentration.
        /// </summary>
        /// <param name="solvent">The solvent density.</param>
        /// <returns>The molar concentration.</returns>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Creates a <see cref="Polyphosphate" /> from a molar concentration.
        /// </summary>
        /// <param name="concentration">The molar concentration.</param>
        /// <param name="solvent">The solvent density.</param>
        /// <returns>The <see cref="Polyphosphate" />.</returns>
        public static Polyphosphate FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Polyphosphate(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Converts to a density.
        /// </summary>
        /// <param name="substanceDensity">The substance density.</param>
        /// <returns>The species density.</returns>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Creates a <see cref="Polyphosphate" /> from a density.
        /// </summary>
        /// <param name="speciesDensity">The species density.</param>
        /// <param name="substanceDensity">The substance density.</param>
        /// <returns>The <see cref="Polyphosphate" />.</returns>
        public static Polyphosphate FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Polyphosphate(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        /// <summary>
        /// Compares to another object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The comparison result.</returns>
        public int CompareTo(object obj)
        {
            if (obj is Polyphosphate)
            {
                return mValue.CompareTo(((Polyphosphate)obj).mValue);
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Polyphosphate"));
        }

        /// <summary>
        /// Compares to another <see cref="Polyphosphate" />.
        /// </summary>
        /// <param name="other">The other value.</param>
        /// <returns>The comparison result.</returns>
        public int CompareTo(Polyphosphate other)
        {
            return mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Checks for equality.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>True if equal.</returns>
        public override bool Equals(object obj)
        {
            return obj is Polyphosphate && this == (Polyphosphate)obj;
        }
        #endregion

        #region operator overloading
        public static bool operator ==(Polyphosphate l, Polyphosphate r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0d;
        }

        public static bool operator !=(Polyphosphate l, Polyphosphate r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0d;
        }

        public static bool operator <(Polyphosphate l, Polyphosphate r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Polyphosphate l, Polyphosphate r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Polyphosphate l, Polyphosphate r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Polyphosphate l, Polyphosphate r)
        {
            return l.mValue > r.mValue;
        }

        public static Polyphosphate operator +(Polyphosphate l, Polyphosphate r)
        {
            return new Polyphosphate(l.mValue + r.mValue);
        }

        public static Polyphosphate operator -(Polyphosphate l)
        {
            return new Polyphosphate(-l.mValue);
        }

        public static Polyphosphate operator -(Polyphosphate l, Polyphosphate r)
        {
            return new Polyphosphate(l.mValue - r.mValue);
        }

        public static Polyphosphate operator *(Polyphosphate l, double r)
        {
            return new Polyphosphate(l.mValue * r);
        }

        public static Polyphosphate operator *(double l, Polyphosphate r)
        {
            return new Polyphosphate(l * r.mValue);
        }

        public static MassRate operator *(Polyphosphate l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Polyphosphate r)
        {
            return l * r.mValue;
        }

        public static Polyphosphate operator /(Polyphosphate l, double r)
        {
            return new Polyphosphate(l.mValue / r);
        }

        public static double operator /(Polyphosphate l, Polyphosphate r)
        {
            return l.mValue / r.mValue;
        }

        public static Polyphosphate operator %(Polyphosphate l, Polyphosphate r)
        {
            return new Polyphosphate(l.mValue % r.mValue);
        }

        /// <summary>
        /// Returns the smaller value.
        /// </summary>
        /// <param name="l">The left value.</param>
        /// <param name="r">The right value.</param>
        /// <returns>The smaller value.</returns>
        public static Polyphosphate Min(Polyphosphate l, Polyphosphate r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Returns the larger value.
        /// </summary>
        /// <param name="l">The left value.</param>
        /// <param name="r">The right value.</param>
        /// <returns>The larger value.</returns>
        public static Polyphosphate Max(Polyphosphate l, Polyphosphate r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion

        #region static fields
        /// <summary>
        /// The subunit conversions.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            new double[]
            {
                1d,
                0.01,
                1e-06,
                FORMULA_WEIGHT / 3d / Phosphorus.FORMULA_WEIGHT * 1e-06,
                FORMULA_WEIGHT / 3d / Orthophosphate.FORMULA_WEIGHT * 1e-06,
                1e-06,
                FORMULA_WEIGHT / 3d / Phosphorus.FORMULA_WEIGHT * 1e-06,
                FORMULA_WEIGHT / 3d / Orthophosphate.FORMULA_WEIGHT * 1e-06,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06,
                9.765625e-07,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06 * 0.9765625,
                FORMULA_WEIGHT / 3d / Orthophosphate.FORMULA_WEIGHT * 1e-06 * 0.9765625,
                FORMULA_WEIGHT / 3d / Phosphorus.FORMULA_WEIGHT * 1e-06 * 0.9765625,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06
            });

        private static readonly MolarMass mWeight = new MolarMass(252.91528, MolarMass.Subunit.gram_per_mole);

        /// <summary>
        /// The zero value.
        /// </summary>
        public static readonly Polyphosphate Zero = new Polyphosphate(0d);
        #endregion

        /// <summary>
        /// The subunits of the species.
        /// </summary>
        public enum Subunit
        {
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            PpmAsP = 3,
            PpmAsPO4 = 4,
            MilligramPerLiter = 5,
            MilligramPerLiterAsP = 6,
            MilligramPerLiterAsPO4 = 7,
            PpmAsCaCO3 = 8,
            MilligramPerLiter_SeaWater = 9,
            MilligramPerLiterAsCaCO3_SeaWater = 10,
            MilligramPerLiterAsPO4_SeaWater = 11,
            MilligramPerLiterAsP_SeaWater = 12,
            MilligramPerLiterAsCaCO3 = 13,
        }
    }
}
