using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;

using Velrirel.Numerics;
using SI = Velrirel.Numerics.SI;
using MW = Velrirel.Numerics.SI.MolarMass;


namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Represents an amount of HydroxyTMPO.
    /// </summary>
    [GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct HydroxyTMPO : ISpecies, IFormattable, IComparable, IComparable<HydroxyTMPO>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// Static HydroxyTMPO converter.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            1.0,       // native       
            0.01,      // percent        
            1.0e-6,    // ppm          
            1.0e-9,    // ppb         
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6,   // ppmAsCaCO3        
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9,   // ppbAsCaCO3        
            1.0e-6,    // mg/L         
            1.0e-9,    // ug/L          
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6,   // mg/L as CaCO3        
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9,   // ug/L as CaCO3        
            EQUIVALENT_WEIGHT[MW.Subunit.gram_per_mole] * 1.0e-6       // meq/L
            );

        private static readonly SI.MolarMass mWeight = new SI.MolarMass(172.25, MW.Subunit.gram_per_mole);

        /// <summary>
        /// The amount, as a multiple of the base unit (MassFraction).
        /// </summary>
        [DataMember]
        internal double mValue;

        /// <summary>
        /// A zero amount.
        /// </summary>
        public static readonly HydroxyTMPO Zero = new HydroxyTMPO(0.0);

        /// <summary>
        /// Species abbreviation.
        /// </summary>
        public const string SHORT_NAME = "HTMPO";

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the HydroxyTMPO structure using the value.
        /// </summary>
        /// <param name="value">The amount, as a multiple of the base unit (MassFraction).</param>
        internal HydroxyTMPO(double value)
        {
            mValue = value;
        }

        /// <summary>
        /// Initializes a new instance of the HydroxyTMPO structure using the value in the specified subunit.
        /// </summary>
        /// <param name="value">The amount, as a multiple of the specified subunit.</param>
        /// <param name="subunit">The unit subdivision.</param>
        public HydroxyTMPO(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        #endregion

        #region Static property getters

        /// <summary>
        /// Returns HydroxyTMPO equivalent weight.
        /// </summary>
        internal static SI.MolarMass EQUIVALENT_WEIGHT
        {
            get { return new SI.MolarMass(172.25, MW.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// HydroxyTMPO formula weight.
        /// </summary>
        internal static SI.MolarMass FORMULA_WEIGHT
        {
            get { return new SI.MolarMass(172.25, MW.Subunit.gram_per_mole); }
        }
        #endregion

        #region IScalar<Subunit>

        /// <summary>
        /// Gets the amount in the specified subunit.
        /// </summary>
        /// <param name="subunit">The unit subdivision.</param>
        /// <returns>The amount in the specified subunit.</returns>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }

        /// <summary>
        /// Gets the display format of the specified subunit.
        /// </summary>
        /// <param name="subunit">The unit subdivision.</param>
        /// <returns>The abbreviation of the specified subunit.</returns>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Gets the description of the specified subunit.
        /// </summary>
        /// <param name="subunit">The unit subdivision.</param>
        /// <returns>The description of the specified subunit.</returns>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Returns the amount formatted with the default format.
        /// </summary>
        /// <returns>The formatted amount.</returns>
        public override string ToString()
        {
            return ToString(null, null);
        }

        /// <summary>
        /// Returns the amount formatted with the specified format and provider.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="provider">The format provider.</param>
        /// <returns>The formatted amount.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        #endregion

        #region ISpecies

        /// <summary>
        /// Applies factor to this instance and returns ISpecies instance.
        /// </summary>
        /// <param name="factor">The factor to apply.</param>
        /// <returns>The factored result.</returns>
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        /// <see cref="ISpecies"/>    
        public SI.MolarMass Weight { get { return mWeight; } }

        /// <see cref="ISpecies"/>    
        public SI.MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        /// <see cref="ISpecies"/>    
        public int Charge { get { return 0; } }

        /// <see cref="ISpecies"/>    
        public string Name { get { return Names.HydroxyTMPO; } }

        /// <see cref="ISpecies"/>    
        public string ShortName { get { return SHORT_NAME; } }

        /// <see cref="ISpecies"/>    
        public SpeciesType Type { get { return SpeciesType.Other; } }

        /// <see cref="ISpecies"/>  
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent | 
                       SpeciesSubunit.Ppm | 
                       SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | 
                       SpeciesSubunit.PpbAsCaCO3 | 
                       SpeciesSubunit.MilligramPerLiter | 
                       SpeciesSubunit.MicrogramPerLiter | 
                       SpeciesSubunit.MilligramPerLiterAsCaCO3 | 
                       SpeciesSubunit.MicrogramPerLiterAsCaCO3 | 
                       SpeciesSubunit.MilliEquivalentPerLiter;
            }
        }
        public double InfiniteDilutionConductivityContribution { get { return 0; } }
        public double ConductivityContributionSlope { get { return 0; } }

        /// <see cref="ISpecies"/>
        public SI.MolarConcentration ToMolarConcentration(SI.Density solvent)
        {
            return (mValue * solvent / Weight);
        }

        /// <summary>
        /// Returns an amount converted from a mol/L, given as an IScalar.
        /// </summary>
        /// <param name="concentration"> The concentration in mols/L, given as IScalar.</param>
        /// <param name="solvent"></param>
        /// <returns>
        /// The amount computed from the concentration.
        /// </returns>
        public static HydroxyTMPO FromMolarConcentration(SI.MolarConcentration concentration, SI.Density solvent)
        {
            return new HydroxyTMPO((concentration * mWeight / solvent));
        }

        /// <see cref="ISpecies"/>    
        ISpecies ISpecies.FromMolarConcentration(SI.MolarConcentration concentration, SI.Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <see cref="ISpecies"/>
        public SI.Density ToDensity(SI.Density substanceDensity)
        {
            return (mValue * substanceDensity);
        }

        /// <summary>
        /// Returns a speciece quantity converted from a density, given as a SI.Density
        /// </summary>
        /// <remarks>
        /// This method assumes that the specifed density comes from this species. The value will be considered
        /// invalid if it exceeds the maximum possible volumetric concentration of this species. It will still
        /// be computed, but IsValid will return false.
        /// </remarks>
        /// <param name="speciesDensity"> The density in kg/L, given as a SI.Density.</param>
        /// <param name="substanceDensity"></param>
        /// <returns>
        /// The specie quantity computed from the density.
        /// </returns>
        public static HydroxyTMPO FromDensity(SI.Density speciesDensity, SI.Density substanceDensity)
        {
            HydroxyTMPO result = new HydroxyTMPO(speciesDensity / substanceDensity);
            return result;
        }

        /// <see cref="ISpecies"/>    
        ISpecies ISpecies.FromDensity(SI.Density speciesDensity, SI.Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        #endregion    

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)(Subunit)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        /// <summary>
        /// Compares this instance to a specified object and returns an integer
        /// that indicates whether the value of this instance is less than,
        /// equal to, or greater than the value of the specified object.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>
        /// A signed integer that indicates the relative values of this instance and obj, as shown in the following table.
        /// Less than zero   This instance is less than obj.
        /// Zero             This instance is equal to obj.
        /// Greater than zero This instance is greater than obj.
        /// </returns>
        /// <exception cref="System.ArgumentException">When the type of obj is not HydroxyTMPO.</exception>
        public int CompareTo(object obj)
        {
            if (obj is HydroxyTMPO)
            {
                return mValue.CompareTo(((HydroxyTMPO)obj).mValue);
            }
            else
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "HydroxyTMPO"));
            }
        }

        /// <summary>
        /// Compares this instance to a specified instance and returns an integer
        /// that indicates whether the value of this instance is less than,
        /// equal to, or greater than the value of the specified instance.
        /// </summary>
        /// <param name="other">The instance to compare.</param>
        /// <returns>
        /// A signed integer that indicates the relative values of this instance and other, as shown in the following table.
        /// Less than zero   This instance is less than other.
        /// Zero             This instance is equal to other.
        /// Greater than zero This instance is greater than other.
        /// </returns>
        public int CompareTo(HydroxyTMPO other)
        {
            return mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Returns the hash code for the instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Determines whether two specifed instances are equal.
        /// </summary>
        /// <param name="obj">The HydroxyTMPO to compare to the current HydroxyTMPO.</param>
        /// <returns>true if both references are present and are equal; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            return (obj is HydroxyTMPO && this == ((HydroxyTMPO)obj));
        }

        /// <summary>
        /// Determines whether two specified instances are equal.
        /// </summary>
        /// <param name="l">The left hand side HydroxyTMPO.</param>
        /// <param name="r">The right hand side HydroxyTMPO.</param>
        /// <returns>true if l and r represent the same value; otherwise, false.</returns>
        /// <remarks>The equivalence operator requires exact comparison, so small rounding errors in similar
        /// computations may cause this method to return false.</remarks>
        public static bool operator ==(HydroxyTMPO l, HydroxyTMPO r)
        {
            return (Math.Abs(l.mValue - r.mValue) <= 0);
        }

        /// <summary>
        /// Determines whether two specified instances are not equal.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>true if l and r do not represent the same value; otherwise, false.</returns>
        public static bool operator !=(HydroxyTMPO l, HydroxyTMPO r)
        {
            return (Math.Abs(l.mValue - r.mValue) > 0);
        }


        /// <summary>
        /// Determines whether the left instance is less than the right instance.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>true if l is less than r; otherwise, false.</returns>
        public static bool operator <(HydroxyTMPO l, HydroxyTMPO r)
        {
            return (l.mValue < r.mValue);
        }

        /// <summary>
        /// Determines whether the left instance is less than or equal to the right instance.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>true if l is less than or equal to r; otherwise, false.</returns>
        public static bool operator <=(HydroxyTMPO l, HydroxyTMPO r)
        {
            return (l.mValue <= r.mValue) || (l == r);
        }

        /// <summary>
        /// Determines whether the left instance is greater than or equal to the right instance.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>true if l is greater than or equal to r; otherwise, false.</returns>
        public static bool operator >=(HydroxyTMPO l, HydroxyTMPO r)
        {
            return (l.mValue >= r.mValue) || (l == r);
        }

        /// <summary>
        /// Determines whether the left instance is greater than the right instance.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>true if l is greater than r; otherwise, false.</returns>
        public static bool operator >(HydroxyTMPO l, HydroxyTMPO r)
        {
            return (l.mValue > r.mValue);
        }

        /// <summary>
        /// Returns the sum of two amounts.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>The sum of l and r.</returns>
        public static HydroxyTMPO operator +(HydroxyTMPO l, HydroxyTMPO r)
        {
            return new HydroxyTMPO(l.mValue + r.mValue);
        }

        /// <summary>
        /// Returns the negation of an amount.
        /// </summary>
        /// <param name="l">The HydroxyTMPO.</param>
        /// <returns>-l.</returns>
        public static HydroxyTMPO operator -(HydroxyTMPO l)
        {
            return new HydroxyTMPO(-l.mValue);
        }

        /// <summary>
        /// Returns the difference of two amounts.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>The difference of l and r.</returns>
        public static HydroxyTMPO operator -(HydroxyTMPO l, HydroxyTMPO r)
        {
            return new HydroxyTMPO(l.mValue - r.mValue);
        }

        /// <summary>
        /// Returns the scaled value of this instance.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>The scaled value of this instance.</returns>
        public static HydroxyTMPO operator *(HydroxyTMPO l, double r)
        {
            return new HydroxyTMPO(l.mValue * r);
        }

        /// <summary>
        /// Returns the scaled value of this instance.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>The scaled value of this instance.</returns>
        public static HydroxyTMPO operator *(double l, HydroxyTMPO r)
        {
            return new HydroxyTMPO(l * r.mValue);
        }

        public static SI.MassRate operator *(HydroxyTMPO l, SI.MassRate r)
        {
            return l.mValue * r;
        } // operator *()

        public static SI.MassRate operator *(SI.MassRate l, HydroxyTMPO r)
        {
            return l * r.mValue;
        } // operator *()

        public static SI.Mass operator *(HydroxyTMPO l, SI.Mass r)
        {
            return l.mValue * r;
        } // operator *()

        public static SI.Mass operator *(SI.Mass l, HydroxyTMPO r)
        {
            return l * r.mValue;
        } // operator *()

        /// <summary>
        /// Returns the scaled value of this instance.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>The scaled value of this instance.</returns>
        public static HydroxyTMPO operator /(HydroxyTMPO l, double r)
        {
            return new HydroxyTMPO(l.mValue / r);
        }

        /// <summary>
        /// Returns the ratio.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>The ratio of l to r.</returns>
        public static double operator /(HydroxyTMPO l, HydroxyTMPO r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Returns the modulus amount given a divisor.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>The amount remaining after division.</returns>
        public static HydroxyTMPO operator %(HydroxyTMPO l, HydroxyTMPO r)
        {
            return new HydroxyTMPO(l.mValue % r.mValue);
        }

        /// <summary>
        /// Returns the minimum of two amounts.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>The lesser of l and r.</returns>
        public static HydroxyTMPO Min(HydroxyTMPO l, HydroxyTMPO r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Returns the maximum of two amounts.
        /// </summary>
        /// <param name="l">The left hand side value.</param>
        /// <param name="r">The right hand side value.</param>
        /// <returns>The greater of l and r.</returns>
        public static HydroxyTMPO Max(HydroxyTMPO l, HydroxyTMPO r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        /// <summary>
        /// The unit subdivisions of HydroxyTMPO.
        /// </summary>
        public enum Subunit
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
            MilliEquivalentPerLiter = 10,
        }
    }
} // Bratero.Modeling.Species
