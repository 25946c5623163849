namespace Bratero.Modeling.Species
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.Serialization;
    using Velrirel.Numerics;
    using Velrirel.Numerics.SI;

    public partial struct Chloroform : ISpecies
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
        /// A <see cref="Chloroform"/> with a value of zero.
        /// </summary>
        public static readonly Chloroform Zero = new Chloroform(0);

        /// <summary>
        /// Stores a mass fraction as given, with no range check, so negative, NaN and infinite
        /// values are kept. The public constructor converts first: 5 ppm, and also 5 mg/L, become
        /// 5e-6.
        /// </summary>
        internal Chloroform(double value)
        {
            mValue = value;
        }

        public MolarMass Weight { get { return mWeight; } }

        /// <summary>
        /// Equal to the formula weight for this species (119.38 g/mol), so the molar conversions
        /// and MilliEquivalentPerLiter use the same weight.
        /// </summary>
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return 0; } }

        public string Name { get { return Names.Chloroform; } }

        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Volatile; } }

        /// <summary>
        /// Gets the available subunits for this dimensional type.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            // These flags list the subunits offered to callers. ToTypeSubunit, checking names
            // against the nested Subunit enum, decides what the constructor and indexer accept.
            get
            {
                return
                    SpeciesSubunit.Percent |
                    SpeciesSubunit.Ppm |
                    SpeciesSubunit.Ppb |
                    SpeciesSubunit.PpmAsCaCO3 |
                    SpeciesSubunit.PpbAsCaCO3 |
                    SpeciesSubunit.MilligramPerLiter |
                    SpeciesSubunit.MicrogramPerLiter |
                    SpeciesSubunit.MilligramPerLiterAsCaCO3 |
                    SpeciesSubunit.MicrogramPerLiterAsCaCO3 |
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
        /// Initializes a new instance of the <see cref="Chloroform"/> class.
        /// </summary>
        /// <param name="value">The value of the <see cref="Chloroform"/> object, in <paramref name="subunit"/>.</param>
        /// <param name="subunit">The subunit of the <paramref name="value"/> parameter.</param>
        /// <remarks>
        /// The <paramref name="subunit"/> must be one of the values specified by the <see cref="AvailableSubunits"/> property.
        /// </remarks>
        public Chloroform(double value, SpeciesSubunit subunit)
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
            // Reverse of the constructor's conversion. A stored 2e-6 reads as 2 for Ppm, 2000 for
            // Ppb and 0.0002 for Percent.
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
        /// 0.00838 mol/m³.
        /// </summary>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Inverse of ToMolarConcentration, using the same cached formula weight.
        /// </summary>
        public static Chloroform FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Chloroform(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies)FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Mass fraction times the bulk density gives species mass per volume. FromDensity divides
        /// it back out.
        /// </summary>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Chloroform FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Chloroform(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return (ISpecies)FromDensity(speciesDensity, substanceDensity);
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Maps by member name, not by number, so the two enums may order their members
        /// differently. The nested Subunit enum lists its members in the same order as the factors
        /// in Conversions. A name missing from Subunit makes Enum.Parse throw ArgumentException.
        /// This runs on every constructor, indexer, abbreviation and description call, and also for
        /// the debugger display.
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
            if (obj is Chloroform)
                return mValue.CompareTo(((Chloroform)obj).mValue);
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Chloroform"));
        }
        #endregion

        #region IComparable<Chloroform> Members

        /// <summary>
        /// Compares this instance to an instance of the same type.
        /// </summary>
        /// <param name="other">The instance to compare to, which may be <see cref="Chloroform.Zero"/>.</param>
        /// <returns>A value indicating the relative ordering of the instances, as specified by interface <see cref="IComparable"/>.</returns>
        public int CompareTo(Chloroform other)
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
            return obj is Chloroform && this == (Chloroform)obj;
        }

        /// <summary>
        /// Exact match with no tolerance. Because it subtracts, two equal infinities give NaN, and
        /// NaN never compares equal to anything. For those pairs != is false as well.
        /// </summary>
        public static bool operator ==(Chloroform l, Chloroform r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static bool operator !=(Chloroform l, Chloroform r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        public static bool operator <(Chloroform l, Chloroform r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// With NaN on either side the result is false.
        /// </summary>
        public static bool operator <=(Chloroform l, Chloroform r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Chloroform l, Chloroform r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Chloroform l, Chloroform r)
        {
            return l.mValue > r.mValue;
        }

        public static Chloroform operator +(Chloroform l, Chloroform r)
        {
            return new Chloroform(l.mValue + r.mValue);
        }

        public static Chloroform operator -(Chloroform l)
        {
            return new Chloroform(-l.mValue);
        }

        public static Chloroform operator -(Chloroform l, Chloroform r)
        {
            return new Chloroform(l.mValue - r.mValue);
        }

        public static Chloroform operator *(Chloroform l, double r)
        {
            return new Chloroform(l.mValue * r);
        }

        public static Chloroform operator *(double l, Chloroform r)
        {
            return new Chloroform(l * r.mValue);
        }

        /// <summary>
        /// Mass fraction times a total flow gives the species flow: 3e-6 of 2000 kg/h is 0.006
        /// kg/h.
        /// </summary>
        public static MassRate operator *(Chloroform l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Chloroform r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Same scaling for a total mass.
        /// </summary>
        public static Mass operator *(Chloroform l, Mass r)
        {
            return l.mValue * r;
        }

        public static Mass operator *(Mass l, Chloroform r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Uses double division, so dividing by zero gives an infinite or NaN fraction instead of
        /// throwing.
        /// </summary>
        public static Chloroform operator /(Chloroform l, double r)
        {
            return new Chloroform(l.mValue / r);
        }

        /// <summary>
        /// Unitless ratio of two concentrations of the same species.
        /// </summary>
        public static double operator /(Chloroform l, Chloroform r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// The remainder takes the sign of l, as with double %.
        /// </summary>
        public static Chloroform operator %(Chloroform l, Chloroform r)
        {
            return new Chloroform(l.mValue % r.mValue);
        }

        /// <summary>
        /// Returns l when the values are equal.
        /// </summary>
        public static Chloroform Min(Chloroform l, Chloroform r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Also returns l on a tie, so Min and Max of equal values give the same operand.
        /// </summary>
        public static Chloroform Max(Chloroform l, Chloroform r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion
    }
}
