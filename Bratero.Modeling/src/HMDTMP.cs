namespace Bratero.Modeling.Species
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.Serialization;
    using Velrirel.Numerics;
    using Velrirel.Numerics.SI;

    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    [GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    public struct HMDTMP : ISpecies, IFormattable, IComparable, IComparable<HMDTMP>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// Constant representing the number of phosphorus atoms per ion.
        /// </summary>
        private const Int32 NUM_P_IONS = 4;

        /// <summary>
        /// The short name for HMDTMP.
        /// Value: "HMDTMP".
        /// </summary>
        public const string SHORT_NAME = "HMDTMP";

        /// <summary>
        /// Enumerates the subunits that this species can be expressed in.
        /// </summary>
        public enum Subunit : int
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            PpmAsPO4,
            MilligramPerLiter,
            MicrogramPerLiter
        }

        /// <summary>
        /// Stores the value of this HMDTMP, in its base units.
        /// </summary>
        [DataMember]
        internal Double mValue;

        internal HMDTMP(Double value)
        {
            this.mValue = value;
        }

        public static TotalOrganicPhosphate operator +(HMDTMP l, HEDP r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        public static TotalOrganicPhosphate operator +(HMDTMP l, PSO r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        public static TotalOrganicPhosphate operator +(HMDTMP l, PBTC r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        public static TotalOrganicPhosphate operator +(HMDTMP l, TEAP r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        public static TotalOrganicPhosphate operator +(HMDTMP l, PAPEMP r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        public static TotalOrganicPhosphate operator +(HMDTMP l, HPA r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        public static TotalOrganicPhosphate operator +(HMDTMP l, AMP r)
        {
            return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Gets the equivalent weight of HMDTMP, in ⅛ moles.
        /// Value: 60.521255 Da.
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(60.521255, MolarMass.Subunit.gram_per_mole);
            }
        }

        /// <summary>
        /// Gets the formula weight of HMDTMP, in moles.
        /// Value: 484.17004 Da.
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(484.17004, MolarMass.Subunit.gram_per_mole);
            }
        }

        public Velrirel.Numerics.SI.MolarMass Weight
        {
            get
            {
                return mWeight;
            }
        }

        public Velrirel.Numerics.SI.MolarMass EquivalentWeight
        {
            get
            {
                return EQUIVALENT_WEIGHT;
            }
        }

        public int Charge
        {
            get
            {
                return -8;
            }
        }

        public string Name
        {
            get
            {
                return Names.HMDTMP;
            }
        }

        public string ShortName
        {
            get
            {
                return SHORT_NAME;
            }
        }

        public SpeciesType Type
        {
            get
            {
                return SpeciesType.Anion;
            }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
            }
        }

        public HMDTMP(Double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, HMDTMP.ToTypeSubunit(subunit)))
        {
        }

        /// <summary>
        /// Gets the value of this HMDTMP, in the specified subunit.
        /// </summary>
        /// <param name="subunit">The subunit in which to express the value being retrieved.</param>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "The value expressed by this indexer is Scalar/Vector-typed")]
        public Double this[SpeciesSubunit subunit]
        {
            get
            {
                return Conversions.FromBase(mValue, HMDTMP.ToTypeSubunit(subunit));
            }
        }

        /// <summary>
        /// Gets the abbreviation for the units of this HMDTMP.
        /// </summary>
        /// <param name="subunit">Subunit repesenting the units being inquired about.</param>
        /// <returns>The abbrevation of the specified subunit.</returns>
        public String Abbreviation(SpeciesSubunit subunit)
        {
            return HMDTMP.Conversions.Abbreviation(HMDTMP.ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return (ISpecies)(this * factor);
        }

        /// <summary>
        /// Gets a description the units of this HMDTMP.
        /// </summary>
        /// <param name="subunit">Subunit repesenting the units being inquired about.</param>
        /// <returns>The description of the specified subunit.</returns>
        public String Description(SpeciesSubunit subunit)
        {
            return HMDTMP.Conversions.Description(HMDTMP.ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Converts the value of this HMDTMP, in its base subunit, to its equivalent string representation.
        /// </summary>
        /// <returns>String representation of value.</returns>
        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        /// <summary>
        /// Converts the value of this HMDTMP to its equivalent string representation.
        /// </summary>
        /// <param name="format">Format specification.</param>
        /// <param name="provider">Format provider.</param>
        /// <returns>String representation of value.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "This method delegates parameter validation in this way")]
        public String ToString(String format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static Bratero.Modeling.Species.HMDTMP FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new HMDTMP(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies)FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Bratero.Modeling.Species.HMDTMP FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new HMDTMP(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return (ISpecies)FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public int CompareTo(object obj)
        {
            if (obj is HMDTMP)
                return mValue.CompareTo(((HMDTMP)obj).mValue);

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        public int CompareTo(HMDTMP other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is HMDTMP && this == (HMDTMP)obj;
        }

        public static bool operator ==(HMDTMP l, HMDTMP r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0d;
        }

        public static bool operator !=(HMDTMP l, HMDTMP r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0d;
        }

        public static bool operator <(HMDTMP l, HMDTMP r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(HMDTMP l, HMDTMP r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(HMDTMP l, HMDTMP r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(HMDTMP l, HMDTMP r)
        {
            return l.mValue > r.mValue;
        }

        public static HMDTMP operator +(HMDTMP l, HMDTMP r)
        {
            return new HMDTMP(l.mValue + r.mValue);
        }

        public static HMDTMP operator -(HMDTMP l)
        {
            return new HMDTMP(-l.mValue);
        }

        public static HMDTMP operator -(HMDTMP l, HMDTMP r)
        {
            return new HMDTMP(l.mValue - r.mValue);
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static HMDTMP operator *(HMDTMP l, double r)
        {
            return new HMDTMP(l.mValue * r);
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static HMDTMP operator *(double l, HMDTMP r)
        {
            return new HMDTMP(l * r.mValue);
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static MassRate operator *(HMDTMP l, MassRate r)
        {
            return l.mValue * r;
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static MassRate operator *(MassRate l, HMDTMP r)
        {
            return l * r.mValue;
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static HMDTMP operator /(HMDTMP l, double r)
        {
            return new HMDTMP(l.mValue / r);
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static double operator /(HMDTMP l, HMDTMP r)
        {
            return l.mValue / r.mValue;
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static HMDTMP operator %(HMDTMP l, HMDTMP r)
        {
            return new HMDTMP(l.mValue % r.mValue);
        }

        public static HMDTMP Min(HMDTMP l, HMDTMP r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static HMDTMP Max(HMDTMP l, HMDTMP r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        private static readonly Double[] factors = new Double[]
        {
            1D,   // MassFraction
            0.01, // Percent
            1E-06, // Ppm
            1E-09, // Ppb
            Bratero.Modeling.Species.HMDTMP.FORMULA_WEIGHT / NUM_P_IONS / Orthophosphate.FORMULA_WEIGHT * 1E-06, // PpmAsPO4
            1E-06, // MilligramPerLiter
            1E-09, // MicrogramPerLiter
        }; // HMDTMP.factors

        /// <summary>
        /// Conversion information for HMDTMP.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, factors);

        /// <summary>
        /// The weight of 1 mole of HMDTMP.
        /// </summary>
        private static readonly MolarMass mWeight = Bratero.Modeling.Species.HMDTMP.FORMULA_WEIGHT;

        /// <summary>
        /// A HMDTMP whose value is zero.
        /// </summary>
        public static readonly HMDTMP Zero = new HMDTMP(0D);
    } // HMDTMP
} // Bratero.Modeling.Species
