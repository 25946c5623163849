#pragma warning disable 1591
#pragma warning disable 1587
using System;
using System.Globalization;
using System.Resources;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// The CHA species.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [global::System.Runtime.Serialization.DataContract]
    public struct CHA : ISpecies, IFormattable, IComparable, IComparable<CHA>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// The short CHA name.
        /// </summary>
        /// <remarks>
        /// It is also used in exception handling.
        /// </remarks>
        public const string SHORT_NAME = "CHA";

        /// The Subunit static field contains the conversions between CHA
        /// subunits/units.
        /// <summary>
        /// Conversion object used by this species.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions
            = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager,
                                                  Descriptions.ResourceManager,
                                                  // This will map each corresponding subunit to the value.
                                                                          new double[]
                                                                              {
                                                                              1d // mfract = 1
,
                                                                              .01 // pct = 0.01
,
                                                                              1e-6 // ppm = 1e-6
,
                                                                              1e-9 // ppb = 1e-9
,
                                                                              EQUIVALENT_WEIGHT / /*(CaCO3)*/CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6 // ppm as CaCO3 = (Amine Equiv Wt) * 1e-6 / (CaCO3 Equiv Wt)
,
                                                                              EQUIVALENT_WEIGHT / /*(CaCO3)*/CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9 // ppb as CaCO3 = (Amine Equiv Wt) * 1e-9 / (CaCO3 Equiv Wt)
,
                                                                              FORMULA_WEIGHT / /*(N)*/Nitrogen.FORMULA_WEIGHT * 1e-6 // ppm as N = (Amine Form Wt) * 1e-6 / (N Form. Wt)
,
                                                                              1e-6  // mg/L = 1e-6
,
                                                                              1e-9 // ug/L = 1e-9
,
                                                                              EQUIVALENT_WEIGHT / /*(CaCO3)*/CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6 // mg/L as CaCO3 = (Amine Equiv Wt) * 1e-6 / (CaCO3 Equiv Wt)
,
                                                                              EQUIVALENT_WEIGHT / /*(CaCO3)*/CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9 // ug/L as CaCO3 = (Amine Equiv Wt) * 1e-9 / (CaCO3 Equiv Wt)
,
                                                                              FORMULA_WEIGHT / /*(N)*/Nitrogen.FORMULA_WEIGHT * 1e-6 // mg/L as N = (Amine Form Wt) * 1e-6 / (N Form. Wt)
                                                                              });

        /// <summary>
        /// Subunit type declaration for conversions.
        /// </summary>
        public enum Subunit
        {
            /// <summary>
            /// Mass Fraction
            /// </summary>
            MassFraction
,
            /// <summary>
            /// Percent (as CHA)
            /// </summary>
            Percent
,
            /// <summary>
            /// Parts per Million (as CHA)
            /// </summary>
            Ppm
,
            /// <summary>
            /// Parts per Billion (as CHA)
            /// </summary>
            Ppb
,
            /// <summary>
            /// Parts per Million (as CHA as)(CaCO3) Equivalency
            /// </summary>
            PpmAsCaCO3
,
            /// <summary>
            /// Parts per Billion (as CHA as)(CaCO3) Equivalency
            /// </summary>
            PpbAsCaCO3
,
            /// <summary>
            /// Parts per Million (as CHA as)(N) Equivalency
            /// </summary>
            PpmAsN
,
            /// <summary>
            /// Milligrams per liter (as CHA)
            /// </summary>
            MilligramPerLiter
,
            /// <summary>
            /// Microgram per liter (as CHA)
            /// </summary>
            MicrogramPerLiter
,
            /// <summary>
            /// Milligram per liter (as CHA as)(CaCO3) Equivalency
            /// </summary>
            MilligramPerLiterAsCaCO3
,
            /// <summary>
            /// Microgram per liter (as CHA as)(CaCO3) Equivalency
            /// </summary>
            MicrogramPerLiterAsCaCO3
,
            /// <summary>
            /// Milligram per liter (as CHA as)(N) Equivalency
            /// </summary>
            MilligramPerLiterAsN
        }

        [global::System.Runtime.Serialization.DataMember]
        internal Double mValue; // Metric form, mass fraction.

        /// <summary>
        /// Constructor for the internal CHA species: double.
        /// </summary>
        internal CHA(double value)
        {
            mValue = value;
        }

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(99.1754, MolarMass.Subunit.gram_per_mole);
            }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(99.1754, MolarMass.Subunit.gram_per_mole);
            }
        }

        /// <summary>
        /// The molar weight of the molecule in g/mol (kg/kmol).
        /// </summary>
        public MolarMass Weight
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                return mWeight;
            }
        }

        /// <summary>
        /// The molar weight of the molecule in g/mol (kg/kmol).
        /// </summary>
        public MolarMass EquivalentWeight
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                return EQUIVALENT_WEIGHT;
            }
        }

        /// <summary>
        /// The charge of the CHA.
        /// </summary>
        public Int32 Charge
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The name of the CHA.
        /// </summary>
        public String Name
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                return Bratero.Modeling.Species.Names.CHA;
            }
        }

        /// <summary>
        /// The shortname of the CHA.
        /// </summary>
        public String ShortName
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                return SHORT_NAME;
            }
        }

        /// <summary>
        /// The SpeciesType.
        /// </summary>
        public SpeciesType Type
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                return SpeciesType.Volatile;
            }
        }

        /// <summary>
        /// Enumerates available subunits for this CHA.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpmAsN | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilligramPerLiterAsN;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CHA(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        /// <summary>
        /// Indexes the CHA for the specified subunit.
        /// </summary>
        public double this[SpeciesSubunit subunit]
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
            }
        }

        /// <summary>
        /// Returns the abbreviation for the specified subunit.
        /// </summary>
        public String Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Applies a factor to the species.
        /// </summary>
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return (ISpecies)(this * factor);
        }

        /// <summary>
        /// Returns the description of the specified subunit.
        /// </summary>
        public String Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Returns a string that describes the value in mass fraction with arbitrary precision.
        /// </summary>
        public override String ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        /// <summary>
        /// Returns a string that describes the value with the specified format and culture.
        /// </summary>
        public String ToString(String format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        /// <summary>
        /// Converts this CHA to MolarConcentration.
        /// </summary>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Converts a MolarConcentration to a CHA.
        /// </summary>
        public static CHA FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new CHA(concentration * mWeight / solvent);
        }

        /// <summary>
        /// Converts a MolarConcentration to a species.
        /// </summary>
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies)FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Converts this CHA to a Density.
        /// </summary>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Converts a Density to a CHA.
        /// </summary>
        public static CHA FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new CHA(speciesDensity / substanceDensity);
        }

        /// <summary>
        /// Converts a Density to a species.
        /// </summary>
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return (ISpecies)FromDensity(speciesDensity, substanceDensity);
        }
        
        /// <summary>
        /// Converts a SpeciesSubunit to a TypeSubunit.
        /// </summary>
        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public int CompareTo(object obj)
        {
            if (obj is CHA)
            {
                return mValue.CompareTo(((CHA)obj).mValue);
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        public int CompareTo(CHA other)
        {
            return mValue.CompareTo(other.mValue);
        }


        //-----------------------------------------------------------------
        //These are all required for proper Linq ops.  
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is CHA && this == (CHA)obj;
        }

        public static bool
        operator == (CHA l, CHA r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        public static bool
        operator != (CHA l, CHA r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        public static bool
        operator < (CHA l, CHA r)
        {
            return l.mValue < r.mValue;
        }

        public static bool
        operator <= (CHA l, CHA r)
        {
            return (l.mValue <= r.mValue) || l == r;
        }

        public static bool
        operator >= (CHA l, CHA r)
        {
            return (l.mValue >= r.mValue) || l == r;
        }

        public static bool
        operator > (CHA l, CHA r)
        {
            return l.mValue > r.mValue;
        }

        public static CHA
        operator + (CHA l, CHA r)
        {
            return new CHA(l.mValue + r.mValue);
        }

        public static CHA
        operator - (CHA l)
        {
            return new CHA(-l.mValue);
        }

        public static CHA
        operator - (CHA l, CHA r)
        {
            return new CHA(l.mValue - r.mValue);
        }

        public static CHA
        operator * (CHA l, double r)
        {
            return new CHA(l.mValue * r);
        }

        public static CHA
        operator * (double l, CHA r)
        {
            return new CHA(l * r.mValue);
        }

        public static MassRate
        operator * (CHA l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate
        operator * (MassRate l, CHA r)
        {
            return l * r.mValue;
        }

        public static CHA
        operator / (CHA l, double r)
        {
            return new CHA(l.mValue / r);
        }

        public static double
        operator / (CHA l, CHA r)
        {
            return l.mValue / r.mValue;
        }

        public static CHA
        operator % (CHA l, CHA r)
        {
            return new CHA(l.mValue % r.mValue);
        }

        public static CHA
        Min(CHA l, CHA r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static CHA
        Max(CHA l, CHA r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        /// <summary>
        /// Zero CHA.
        /// </summary>
        public static readonly CHA Zero = new CHA(0);

        private static readonly MolarMass mWeight = /*(CHA.Weight)*/new MolarMass(99.1754, MolarMass.Subunit.gram_per_mole);
    }
}
