namespace Bratero.Modeling.Species
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.Serialization;
    using Velrirel.Numerics;
    using Velrirel.Numerics.SI;

    public partial struct Ammonium : ISpecies
    {
        /// <summary>
        /// Cached once from FORMULA_WEIGHT, whose getter builds a new value on every read.
        /// Conversions reads the properties rather than this field, so it does not depend on the
        /// order of static initialisers across the partial files.
        /// </summary>
        static readonly MolarMass mWeight = FORMULA_WEIGHT;

        /// <summary>
        /// The value of this instance, as a mass fraction.
        /// </summary>
        [DataMember]
        internal double mValue;

        /// <summary>
        /// An <see cref="Ammonium"/> with a value of zero.
        /// </summary>
        public static readonly Ammonium Zero = new Ammonium(0);

        /// <summary>
        /// Stores a mass fraction as given, with no range check. The public constructor converts
        /// first: 1.024 mg/L in sea water becomes 1e-6, because that factor is 1e-6 divided by
        /// 1.024.
        /// </summary>
        internal Ammonium(double value)
        {
            mValue = value;
        }

        public MolarMass Weight { get { return mWeight; } }

        /// <summary>
        /// Equal to the formula weight for this species (18.039 g/mol), so the molar conversions
        /// and MilliEquivalentPerLiter use the same weight.
        /// </summary>
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return 1; } }

        public string Name { get { return Names.Ammonium; } }

        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Cation; } }

        /// <summary>
        /// Gets the available subunits for this dimensional type.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                // These flags list the subunits offered to callers. ToTypeSubunit, checking names
                // against the nested Subunit enum, decides what the constructor and indexer
                // accept.
                return
                    SpeciesSubunit.Percent |
                    SpeciesSubunit.Ppm |
                    SpeciesSubunit.Ppb |
                    SpeciesSubunit.PpmAsCaCO3 |
                    SpeciesSubunit.PpmAsN |
                    SpeciesSubunit.PpbAsCaCO3 |
                    SpeciesSubunit.MilligramPerLiter |
                    SpeciesSubunit.MicrogramPerLiter |
                    SpeciesSubunit.MilligramPerLiterAsCaCO3 |
                    SpeciesSubunit.MicrogramPerLiterAsCaCO3 |
                    SpeciesSubunit.MilligramPerLiterAsN |
                    SpeciesSubunit.MilligramPerLiter_SeaWater |
                    SpeciesSubunit.MilliEquivalentPerLiter;
            }
        }

        public double InfiniteDilutionConductivityContribution
        {
            get { return 0; }
        }

        public double ConductivityContributionSlope
        {
            get { return 0; }
        }

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Ammonium"/> class.
        /// </summary>
        /// <param name="value">The value of the <see cref="Ammonium"/> object, in <paramref name="subunit"/>.</param>
        /// <param name="subunit">The subunit of the <paramref name="value"/> parameter.</param>
        /// <remarks>
        /// The <paramref name="subunit"/> must be one of the values specified by the <see cref="AvailableSubunits"/> property.
        /// </remarks>
        public Ammonium(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }
        #endregion

        #region Indexer
        /// <summary>
        /// Gets the value of this instance as the specified <paramref name="subunit"/>.
        /// </summary>
        /// <param name="subunit">The subunit of the returned value.</param>
        /// <returns>The value of the current instance, in the specified <paramref name="subunit"/>.</returns>
        /// <remarks>
        /// The <paramref name="subunit"/> must be one of the values specified by the <see cref="AvailableSubunits"/> property.
        /// </remarks>
        public double this[SpeciesSubunit subunit]
        {
            // Reverse of the constructor's conversion. A stored 1e-6 reads as 1 for Ppm and
            // MilligramPerLiter, and 1.024 for MilligramPerLiter_SeaWater. The AsN subunits read
            // lower than Ppm by the ratio of the nitrogen weight to 18.039.
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }
        #endregion

        #region String Methods
        /// <summary>
        /// Gets a representation of the specified <paramref name="subunit"/> that is suitable for presentation in text.
        /// </summary>
        /// <param name="subunit">The subunit to query.</param>
        /// <returns>The textual representation of the specified <paramref name="subunit"/>.</returns>
        /// <remarks>
        /// The <paramref name="subunit"/> must be one of the values specified by the <see cref="AvailableSubunits"/> property.
        /// </remarks>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Scales the stored mass fraction, and the result is boxed to ISpecies.
        /// </summary>
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return (ISpecies)(this * factor);
        }

        /// <summary>
        /// Gets a textual description of the specified <paramref name="subunit"/>.
        /// </summary>
        /// <param name="subunit">The subunit to query.</param>
        /// <returns>A textual description of the specified <paramref name="subunit"/>.</returns>
        /// <remarks>
        /// The <paramref name="subunit"/> must be one of the values specified by the <see cref="AvailableSubunits"/> property.
        /// </remarks>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Converts the value of this object to its equivalent string representation using default formatting.
        /// </summary>
        /// <returns>The string representation of the current value.</returns>
        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        /// <summary>
        /// Converts the value of this object to its equivalent string representation using the specified format and culture-specific format information.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information about this instance.</param>
        /// <returns>
        /// The string representation of the current value as specified by value and <paramref name="provider"/>.
        /// </returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }
        #endregion

        #region Other Conversions
        /// <summary>
        /// Mass fraction times solvent density gives species mass per volume, and dividing by the
        /// formula weight gives moles per volume. For example, 1e-6 in 1000 kg/m³ is 1 g/m³, about
        /// 0.0554 mol/m³.
        /// </summary>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Inverse of ToMolarConcentration, using the same cached formula weight.
        /// </summary>
        public static Ammonium FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Ammonium(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies)FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Ammonium FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Ammonium(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return (ISpecies)FromDensity(speciesDensity, substanceDensity);
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Maps by member name, not by number. The nested Subunit enum lists its sixteen members in
        /// the same order as the factors in Conversions. A name missing from it makes Enum.Parse
        /// throw ArgumentException. This runs on every constructor, indexer, abbreviation and
        /// description call, and also for the debugger display.
        /// </summary>
        static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
        #endregion

        #region IComparable Members

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance precedes obj in the sort order. Zero This instance occurs in the same position in the sort order as obj. Greater than zero This instance follows obj in the sort order.
        /// </returns>
        /// <exception cref="T:System.ArgumentException">
        /// 	<paramref name="obj"/> is not the same type as this instance.
        /// </exception>
        public int CompareTo(object obj)
        {
            // Null, and any other species even with the same value, throw rather than sort.
            if (obj is Ammonium)
                return mValue.CompareTo(((Ammonium)obj).mValue);
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Ammonium"));
        }
        #endregion

        #region IComparable<Ammonium> Members

        /// <summary>
        /// Compares this instance to an instance of the same type.
        /// </summary>
        /// <param name="other">The instance to compare to, which may be <see cref="Ammonium.Zero"/>.</param>
        /// <returns>A value indicating the relative ordering of the instances, as specified by interface <see cref="IComparable"/>.</returns>
        public int CompareTo(Ammonium other)
        {
            // Uses double.CompareTo, which treats NaN as equal to NaN and below every number,
            // unlike operator ==.
            return mValue.CompareTo(other.mValue);
        }
        #endregion

        #region Equality and Operators
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Follows operator ==, including its NaN and infinity cases, not CompareTo.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Ammonium && this == (Ammonium)obj;
        }

        /// <summary>
        /// Exact match with no tolerance. Because it subtracts, two equal infinities give NaN, and
        /// NaN never compares equal to anything. For those pairs != is false as well.
        /// </summary>
        public static bool operator ==(Ammonium l, Ammonium r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static bool operator !=(Ammonium l, Ammonium r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        public static bool operator <(Ammonium l, Ammonium r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// With NaN on either side the result is false.
        /// </summary>
        public static bool operator <=(Ammonium l, Ammonium r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Ammonium l, Ammonium r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Ammonium l, Ammonium r)
        {
            return l.mValue > r.mValue;
        }

        public static Ammonium operator +(Ammonium l, Ammonium r)
        {
            return new Ammonium(l.mValue + r.mValue);
        }

        public static Ammonium operator -(Ammonium l)
        {
            return new Ammonium(-l.mValue);
        }

        public static Ammonium operator -(Ammonium l, Ammonium r)
        {
            return new Ammonium(l.mValue - r.mValue);
        }

        public static Ammonium operator *(Ammonium l, double r)
        {
            return new Ammonium(l.mValue * r);
        }

        public static Ammonium operator *(double l, Ammonium r)
        {
            return new Ammonium(l * r.mValue);
        }

        /// <summary>
        /// Mass fraction times a total flow gives the species flow: 5e-6 of 400 kg/h is 0.002 kg/h.
        /// </summary>
        public static MassRate operator *(Ammonium l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Ammonium r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Same scaling for a total mass.
        /// </summary>
        public static Mass operator *(Ammonium l, Mass r)
        {
            return l.mValue * r;
        }

        public static Mass operator *(Mass l, Ammonium r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Uses double division, so dividing by zero gives an infinite or NaN fraction instead of
        /// throwing.
        /// </summary>
        public static Ammonium operator /(Ammonium l, double r)
        {
            return new Ammonium(l.mValue / r);
        }

        /// <summary>
        /// Unitless ratio of two concentrations of the same species.
        /// </summary>
        public static double operator /(Ammonium l, Ammonium r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// The remainder takes the sign of l, as with double %.
        /// </summary>
        public static Ammonium operator %(Ammonium l, Ammonium r)
        {
            return new Ammonium(l.mValue % r.mValue);
        }

        /// <summary>
        /// Returns l when the values are equal.
        /// </summary>
        public static Ammonium Min(Ammonium l, Ammonium r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Also returns l on a tie, so Min and Max of equal values give the same operand.
        /// </summary>
        public static Ammonium Max(Ammonium l, Ammonium r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion
    }
}
