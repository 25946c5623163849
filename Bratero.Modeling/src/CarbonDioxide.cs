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
    /// The CarbonDioxide species.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [global::System.Runtime.Serialization.DataContract]
    public struct CarbonDioxide : ISpecies, IFormattable, IComparable, IComparable<CarbonDioxide>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// The short CarbonDioxide name.
        /// </summary>
        public const string SHORT_NAME = "CO2";

        /// The Subunit static field contains the conversions between CarbonDioxide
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
                                                                              1e-6  // mg/L = 1e-6
,
                                                                              1e-9 // ug/L = 1e-9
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
            /// Percent (as CarbonDioxide)
            /// </summary>
            Percent
,
            /// <summary>
            /// Parts per Million (as CarbonDioxide)
            /// </summary>
            Ppm
,
            /// <summary>
            /// Parts per Billion (as CarbonDioxide)
            /// </summary>
            Ppb
,
            /// <summary>
            /// Milligrams per liter (as CarbonDioxide)
            /// </summary>
            MilligramPerLiter
,
            /// <summary>
            /// Microgram per liter (as CarbonDioxide)
            /// </summary>
            MicrogramPerLiter
        }

        [global::System.Runtime.Serialization.DataMember]
        internal Double mValue; // Metric form, mass fraction.

        /// <summary>
        /// Constructor for the internal CarbonDioxide species: double.
        /// </summary>
        internal CarbonDioxide(double value)
        {
            mValue = value;
        }

        /// This method converts TotalCarbonate to CarbonDioxide. One mole of TotalCarbonate
        /// gives 1 mole of CarbonDioxide
        public static explicit operator CarbonDioxide(TotalCarbonate l)
        {
            return new CarbonDioxide(l.mValue * /*(CarbonDioxide)*/FORMULA_WEIGHT / /*(TotalCarbonate)*/TotalCarbonate.FORMULA_WEIGHT, SpeciesSubunit.MassFraction);
        }

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(44.0095, MolarMass.Subunit.gram_per_mole);
            }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(44.0095, MolarMass.Subunit.gram_per_mole);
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
        /// The charge of the CarbonDioxide.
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
        /// The name of the CarbonDioxide.
        /// </summary>
        public String Name
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                return Bratero.Modeling.Species.Names.CarbonDioxide;
            }
        }

        /// <summary>
        /// The shortname of the CarbonDioxide.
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
        /// Enumerates available subunits for this CarbonDioxide.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CarbonDioxide(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        /// <summary>
        /// Indexes the CarbonDioxide for the specified subunit.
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
        /// Converts this CarbonDioxide to MolarConcentration.
        /// </summary>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Converts a MolarConcentration to a CarbonDioxide.
        /// </summary>
        public static CarbonDioxide FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new CarbonDioxide(concentration * mWeight / solvent);
        }

        /// <summary>
        /// Converts a MolarConcentration to a species.
        /// </summary>
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies)FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Converts this CarbonDioxide to a Density.
        /// </summary>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Converts a Density to a CarbonDioxide.
        /// </summary>
        public static CarbonDioxide FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new CarbonDioxide(speciesDensity / substanceDensity);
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
            if (obj is CarbonDioxide)
            {
                return mValue.CompareTo(((CarbonDioxide)obj).mValue);
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "CarbonDioxide"));
        }

        public int CompareTo(CarbonDioxide other)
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
            return obj is CarbonDioxide && this == (CarbonDioxide)obj;
        }

        public static bool
        operator == (CarbonDioxide l, CarbonDioxide r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        public static bool
        operator != (CarbonDioxide l, CarbonDioxide r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        public static bool
        operator < (CarbonDioxide l, CarbonDioxide r)
        {
            return l.mValue < r.mValue;
        }

        public static bool
        operator <= (CarbonDioxide l, CarbonDioxide r)
        {
            return (l.mValue <= r.mValue) || l == r;
        }

        public static bool
        operator >= (CarbonDioxide l, CarbonDioxide r)
        {
            return (l.mValue >= r.mValue) || l == r;
        }

        public static bool
        operator > (CarbonDioxide l, CarbonDioxide r)
        {
            return l.mValue > r.mValue;
        }

        public static CarbonDioxide
        operator + (CarbonDioxide l, CarbonDioxide r)
        {
            return new CarbonDioxide(l.mValue + r.mValue);
        }

        public static CarbonDioxide
        operator - (CarbonDioxide l)
        {
            return new CarbonDioxide(-l.mValue);
        }

        public static CarbonDioxide
        operator - (CarbonDioxide l, CarbonDioxide r)
        {
            return new CarbonDioxide(l.mValue - r.mValue);
        }

        public static CarbonDioxide
        operator * (CarbonDioxide l, double r)
        {
            return new CarbonDioxide(l.mValue * r);
        }

        public static CarbonDioxide
        operator * (double l, CarbonDioxide r)
        {
            return new CarbonDioxide(l * r.mValue);
        }

        public static MassRate
        operator * (CarbonDioxide l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate
        operator * (MassRate l, CarbonDioxide r)
        {
            return l * r.mValue;
        }

        public static CarbonDioxide
        operator / (CarbonDioxide l, double r)
        {
            return new CarbonDioxide(l.mValue / r);
        }

        public static double
        operator / (CarbonDioxide l, CarbonDioxide r)
        {
            return l.mValue / r.mValue;
        }

        public static CarbonDioxide
        operator % (CarbonDioxide l, CarbonDioxide r)
        {
            return new CarbonDioxide(l.mValue % r.mValue);
        }

        public static CarbonDioxide
        Min(CarbonDioxide l, CarbonDioxide r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static CarbonDioxide
        Max(CarbonDioxide l, CarbonDioxide r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        /// <summary>
        /// Zero CarbonDioxide.
        /// </summary>
        public static readonly CarbonDioxide Zero = new CarbonDioxide(0);

        private static readonly MolarMass mWeight = /*(CarbonDioxide.Weight)*/new MolarMass(44.0095, MolarMass.Subunit.gram_per_mole);
    }
}
