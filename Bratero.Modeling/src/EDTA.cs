using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using ST = Velrirel.Numerics.SI.MassRate.Subunit;
using System.Diagnostics;

namespace Bratero.Modeling.Species
{
    [GeneratedCode("Bratero.Modeling.Species", "1.0"), DataContract, DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct EDTA : ISpecies, 
      IFormattable, IComparable, IComparable<EDTA>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// Standard short name for the species type.
        /// </summary>
        public const string SHORT_NAME = "EDTA";
        
        /// <summary>
        /// Equivalent weight of the species, in g/mol
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(292.2426/4, MolarMass.Subunit.gram_per_mole);
            }
        }

        /// <summary>
        /// Formula weight of the species, in g/mol
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(292.2426, MolarMass.Subunit.gram_per_mole);
            }
        }
        
        /// <summary>
        /// Formula weight of the species.
        /// </summary>
        public MolarMass Weight
        {
            get
            {
                return mWeight;
            }
        }
        
        /// <summary>
        /// Equivalent weight of the species.
        /// </summary>
        public MolarMass EquivalentWeight
        {
            get
            {
                return EQUIVALENT_WEIGHT;
            }
        }
        
        /// <summary>
        /// Charge on the species.
        /// </summary>
        public int Charge
        {
            get
            {
                return -4;
            }
        }
        
        /// <summary>
        /// Standard name of the type.
        /// </summary>
        public string Name
        {
            get
            {
                return Names.EDTA;
            }
        }
        
        /// <summary>
        /// Standard short name for the type.
        /// </summary>
        public string ShortName
        {
            get
            {
                return SHORT_NAME;
            }
        }

        /// <summary>
        /// Type of the species.
        /// </summary>
        public SpeciesType Type
        {
            get
            {
                return SpeciesType.Anion;
            }
        }

        /// <summary>
        /// Subunits other than base.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent |
                       SpeciesSubunit.Ppm |
                       SpeciesSubunit.Ppb |
                       SpeciesSubunit.PpmAsCaCO3 |
                       SpeciesSubunit.PpbAsCaCO3 |
                       SpeciesSubunit.MilligramPerLiter |
                       SpeciesSubunit.MicrogramPerLiter |
                       SpeciesSubunit.MilligramPerLiterAsCaCO3 |
                       SpeciesSubunit.MicrogramPerLiterAsCaCO3 |
                       SpeciesSubunit.MilligramPerLiter_SeaWater;
            }
        }
        
        #region properties
        #endregion
        #region serializable data
        /// <summary>
        /// Value of the concentration in <see cref="Conversions"/>'s base SI unit.
        /// </summary>
        [DataMember]
        internal double mValue;
        #endregion
        

        /// <summary>
        /// Constructs a concentration with a value and subunit.
        /// </summary>
        /// <param name="value">Concentration.</param>
        /// <param name="subunit">Subunit for <paramref name="value"/>.</param>
        public EDTA( double value, SpeciesSubunit subunit )
          : this( Conversions.ToBase( value, ToTypeSubunit( subunit ) ) )
        {
        }
        internal EDTA( double value )
        {
            mValue = value;
        }

        
        #region methods
        /// <summary>
        /// Returns the value in the requested subunit.
        /// </summary>
        /// <param name="subunit">Subunit.</param>
        /// <returns>Value in <paramref name="subunit"/>.</returns>
        public double this[ SpeciesSubunit subunit ]
        {
            get
            {
                return Conversions.FromBase( mValue, ToTypeSubunit( subunit ) );
            }
        }

        /// <summary>
        /// Returns the abbreviation for a subunit.
        /// </summary>
        /// <param name="subunit">Subunit.</param>
        /// <returns>Abbreviation</returns>
        public string Abbreviation( SpeciesSubunit subunit )
        {
            return Conversions.Abbreviation( ToTypeSubunit( subunit ) );
        }
        /// <summary>
        /// Multiplies by a magnitude <paramref name="factor"/>.
        /// </summary>
        /// <param name="factor">Magnitude factor.</param>
        /// <returns>Product of <paramref name="factor"/> and concentration.</returns>
        ISpecies ISpecies.ApplyFactor( double factor )
        {
            return (ISpecies)(this * factor);
        }
        /// <summary>
        /// Returns a localized description of a subunit.
        /// </summary>
        /// <param name="subunit">Subunit.</param>
        /// <returns>Description</returns>
        public string Description( SpeciesSubunit subunit )
        {
            return Conversions.Description( ToTypeSubunit( subunit ) );
        }
        /// <summary>
        /// Returns a string representation using base subunit.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString( )
        {
            return ToString( null, null );
        }
        /// <summary>
        /// Returns a string representation for this instance.
        /// </summary>
        /// <param name="format">Standard or custom format string</param>
        /// <param name="provider">Provider for string-specific formatting.</param>
        /// <returns>Value as a string.</returns>
        public string ToString( string format, IFormatProvider provider )
        {
            return Conversions.ToString( mValue, format, provider );
        }

        /// <summary>
        /// Converts concentration to molar concentration, given the density of the solvent.
        /// </summary>
        /// <param name="solvent">Density of the solvent.</param>
        /// <returns>molar concentration</returns>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Converts a molar concentration to this product concentration, given the density of the solvent.
        /// </summary>
        /// <param name="concentration">molar concentration</param>
        /// <param name="solvent">density of the solvent</param>
        /// <returns>concentration of this product</returns>
        public static EDTA FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new  EDTA(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }
        /// <summary>
        /// Converts this concentration to the density of the species, given the density of 
        /// a substance.
        /// </summary>
        /// <param name="substanceDensity">Density of the substance of which the species is in solution.</param>
        /// <returns>Density of the species.</returns>
        /// <remarks>The approximation is a direct linear relationship between species concentration and 
        /// species density.  The approximation becomes worse as speciesDensity grows relative 
        /// to substanceDensity.</remarks>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        /// <summary>
        /// Converts a density of a product to its concentration form.
        /// </summary>
        /// <param name="speciesDensity">Density</param>
        /// <param name="substanceDensity">Density of the substance.</param>
        /// <returns>Concentration of the product.</returns>
        public static EDTA FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new EDTA(speciesDensity[Density.Subunit.kilogram_per_cubic_meter] / substanceDensity[Density.Subunit.kilogram_per_cubic_meter]);
        }
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        static Int32 ToTypeSubunit( SpeciesSubunit subunit )
        {
            return (Int32)(Enum.Parse( typeof( EDTA.Subunit ), subunit.ToString() ));
        }
        #endregion
        #region conversions
        /// <summary>
        /// Conversions for concentration.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>
        (
          Abbreviations.ResourceManager, Descriptions.ResourceManager,
          1.0 //MassFraction
        , 0.01 //Percent
        , 1e-6 //Ppm
        , 1e-9 //Ppb
        , EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6 //Ppm as CaCO3
        , EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9 //Ppb as CaCO3
        , 1e-6 //Mg/l
        , 1e-9 //Ug/l
        , EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6 //Mg/l as CaCO3
        , EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9 //Ug/l as CaCO3
        , 9.765625e-7 //Mg/l SeaWater
        , EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6 * 0.9765625 //Mg/l as CaCO3 SeaWater
        );

        private static readonly MolarMass mWeight = new MolarMass(292.2426, MolarMass.Subunit.gram_per_mole);

        /// <summary>Zero concentration.</summary>
        public static readonly EDTA Zero = new EDTA(0d);

        /// <summary>Subunits.</summary>
        public enum Subunit
        {
            ///<summary>Unitless.</summary>
            MassFraction,
            ///<summary>Percent I.e. MassFraction * 1/100.</summary>
          Percent,
            ///<summary>Million parts I.e. MassFraction * 1/1e6.</summary>
          Ppm,
            ///<summary>Billion parts I.e. MassFraction * 1/1e9.</summary>
          Ppb,
            ///<summary>Million parts as CaCO3 I.e. MassFraction * 1/1e6 * KgCaCO3/KgSpecies.</summary>
          PpmAsCaCO3,
            ///<summary>Billion parts as CaCO3 I.e. MassFraction * 1/1e9 * KgCaCO3/KgSpecies.</summary>
          PpbAsCaCO3,
            ///<summary>10^-6 kg.m^-3.</summary>
          MilligramPerLiter,
            ///<summary>10^-9 kg.m^-3.</summary>
          MicrogramPerLiter,
            ///<summary>CaCO3 10^-6 kg.m^-3 I.e. MilligramPerLiter * KgCaCO3_Eq/KgSpecies_Eq</summary>
          MilligramPerLiterAsCaCO3,
            ///<summary>CaCO3 10^-9 kg.m^-3 I.e. MicrogramPerLiter * KgCaCO3_Eq/KgSpecies_Eq</summary>
          MicrogramPerLiterAsCaCO3,
            ///<summary>Sea water 10^-6 kg.m^-3.</summary>
          MilligramPerLiter_SeaWater,
            ///<summary>CaCO3 Sea water 10^-6 kg.m^-3 I.e. MilligramPerLiter * KgCaCO3_Eq/KgSpecies_Eq  / 1024 kg/m^3</summary>
          MilligramPerLiterAsCaCO3_SeaWater,
        }
        #endregion
        #region generated overrides
        #region comparison functions

        /// <summary><see cref="IComparable.CompareTo(object)" /></summary>
        public int CompareTo(object obj)
        {
            if (obj is EDTA)
                return mValue.CompareTo(((EDTA)obj).mValue);
            else
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, typeof(EDTA).Name));
        }

        /// <summary><see cref="IComparable{EDTA}.CompareTo(EDTA)" /></summary>
        public int CompareTo(EDTA other)
        {
            return mValue.CompareTo(other.mValue);
        }

        /// <summary><see cref="Object.GetHashCode" /></summary>
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary><see cref="Object.Equals(Object)" /></summary>
        public override bool Equals(object obj)
        {
            return obj is EDTA && this == (EDTA)obj;
        }

        /// <summary>Equality operator</summary>
        public static bool operator ==(EDTA l, EDTA r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0d;
        }

        /// <summary>Inequality operator</summary>
        public static bool operator !=(EDTA l, EDTA r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0d;
        }

        /// <summary>Less-than operator</summary>
        public static bool operator <(EDTA l, EDTA r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>Equal-less-than operator</summary>
        public static bool operator <=(EDTA l, EDTA r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>Equal-greater-than operator</summary>
        public static bool operator >=(EDTA l, EDTA r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>Greater-than operator</summary>
        public static bool operator >(EDTA l, EDTA r)
        {
            return l.mValue > r.mValue;
        }
        #endregion
        #region arithmetic and logical operators
        /// <summary>Addition operator</summary>
        public static EDTA operator +(EDTA l, EDTA r)
        {
            return new EDTA(l.mValue + r.mValue);
        }

        /// <summary>Unary negation operator</summary>
        public static EDTA operator -(EDTA l)
        {
            return new EDTA(-l.mValue);
        }

        /// <summary>Subtraction operator</summary>
        public static EDTA operator -(EDTA l, EDTA r)
        {
            return new EDTA(l.mValue - r.mValue);
        }

        /// <summary>Multiplication operator</summary>
        public static EDTA operator *(EDTA l, double r)
        {
            return new EDTA(l.mValue * r);
        }

        /// <summary>Multiplication operator</summary>
        public static EDTA operator *(double l, EDTA r)
        {
            return new EDTA(l * r.mValue);
        }

        /// <summary>Multiplication operator</summary>
        public static MassRate operator *(EDTA l, MassRate r)
        {
            return l.mValue * r;
        }

        /// <summary>Multiplication operator</summary>
        public static MassRate operator *(MassRate l, EDTA r)
        {
            return l * r.mValue;
        }


        /// <summary>Division operator</summary>
        public static EDTA operator /(EDTA l, double r)
        {
            return new EDTA(l.mValue / r);
        }

        /// <summary>Division operator</summary>
        public static double operator /(EDTA l, EDTA r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>Modulo operator</summary>
        public static EDTA operator %(EDTA l, EDTA r)
        {
            return new EDTA(l.mValue % r.mValue);
        }
        /// <summary>Minimum</summary>
        public static EDTA Min(EDTA l, EDTA r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>Maximum</summary>
        public static EDTA Max(EDTA l, EDTA r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion
        #endregion
    }
}
