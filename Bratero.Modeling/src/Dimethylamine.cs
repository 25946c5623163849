/*
 * Holds a DMA mass fraction in mValue, with unit conversion, molar and density conversion,
 * comparisons and arithmetic. Subunit requests go from SpeciesSubunit, by name, to the nested
 * Subunit enum, whose position indexes the shared Conversions factors. The static 45.084 g/mol
 * molar mass links mass fraction to molar concentration in both directions. All operators act on
 * mValue alone and produce new values.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Species representing DMA.
    /// 
    /// Abbreviation: DMA
    /// 
    ///    Equivalent mass:   45.084
    ///     Formula mass:   45.084
    /// 
    /// </summary>
    [
    DataContract,
    GeneratedCode("Bratero.Modeling.Species", "1.0"),
    DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")
    ]
    public struct Dimethylamine
        : ISpecies, IFormattable, IComparable, IComparable<Dimethylamine>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// Compile-time abbreviation returned by ShortName.
        /// </summary>
        public const string SHORT_NAME = "DMA";

        #region Constructors
        
        /// <summary>
        /// Only state and only serialized field, in kg of species per kg. The internal constructor
        /// does no conversion.
        /// </summary>
        [DataMember]
        internal double  mValue;
        internal Dimethylamine (double value)
        {
            mValue = value;
        }
        
        #endregion
        
        #region Formula weight / equvalent weight / valence / name / description / type / valid subunits
        
        /// <summary>
        /// Matches the formula weight, since the charge is zero.
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass (    45.084, MolarMass.Subunit.gram_per_mole); }
        }
        
        
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass (    45.084, MolarMass.Subunit.gram_per_mole); }
        }
        
        
        /// <summary>
        /// Reads the static mWeight, 45.084 g/mol, the divisor in ToMolarConcentration.
        /// </summary>
        public MolarMass Weight
        {
            get { return mWeight; }
        }
        

        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }
        
        
        /// <summary>
        /// Zero charge: treated as uncharged.
        /// </summary>
        public int Charge
        {
            get { return 0; }
        }
        
        
        public string Name
        {
            get { return Names.Dimethylamine; }
        }
        
        public string ShortName
        {
            get { return SHORT_NAME; }
        }
        
        
        public SpeciesType Type
        {
            get { return SpeciesType.Other; }
        }
        
        
        /// <summary>
        /// Lists five usable subunits; MassFraction, the unit stored in mValue, is not among them.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
        }
        
        #endregion
        
        #region Unit conversion and user-defined conversion factor
        
        /// <summary>
        /// Positions 0 to 5 index the Conversions factors, and names must match SpeciesSubunit
        /// names for the mapping to succeed.
        /// </summary>
        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            MilligramPerLiter,
            MicrogramPerLiter
        }
        

        /// <summary>
        /// Converts from the named subunit to a mass fraction. An unmatched subunit name throws
        /// ArgumentException from Enum.Parse.
        /// </summary>
        public Dimethylamine (double value, SpeciesSubunit subunit)
            : this (Conversions.ToBase (value, ToTypeSubunit (subunit))) { }
        

        /// <summary>
        /// Expresses mValue in the chosen subunit; the debugger shows it in ppm.
        /// </summary>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase (mValue, ToTypeSubunit (subunit)); }
        }

        

        public string Abbreviation (SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation (ToTypeSubunit (subunit));
        }

        
        
        /// <summary>
        /// Returns a scaled copy boxed as ISpecies; the original is untouched.
        /// </summary>
        ISpecies ISpecies.ApplyFactor (double factor)
        {
            return this * factor;
        }

        
        
        public string Description (SpeciesSubunit subunit)
        {
            return Conversions.Description (ToTypeSubunit (subunit));
        }

        
        
        /// <summary>
        /// Formats the bare mass fraction with default format and provider, as decided by
        /// Conversions.
        /// </summary>
        public override string ToString ()
        {
            return Conversions.ToString (mValue, null, null);
        }
        
        
        public string ToString (string format, IFormatProvider provider)
        {
            return Conversions.ToString (mValue, format, provider);
        }
        
        
        /// <summary>
        /// Fraction times solvent density is mass per volume, and over 45.084 g/mol that becomes
        /// moles per volume: 1e-6 in 1000 kg/m³ gives about 2.218e-2 mol/m³.
        /// </summary>
        public MolarConcentration ToMolarConcentration (Density solvent)
        {
            return mValue * solvent / Weight;
        }
        
        
        /// <summary>
        /// Multiplies by molar mass and divides by solvent density to recover the mass fraction.
        /// </summary>
        public static Dimethylamine FromMolarConcentration (MolarConcentration concentration, Density solvent)
        {
            return new Dimethylamine (concentration * mWeight / solvent);
        }
        
        
        ISpecies ISpecies.FromMolarConcentration (MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration (concentration, solvent);
        }
        
        
        /// <summary>
        /// A fraction of 0.005 in 1000 kg/m³ gives 5 kg/m³.
        /// </summary>
        public Density ToDensity (Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        
        
        /// <summary>
        /// Dividing the two densities yields the stored fraction.
        /// </summary>
        public static Dimethylamine FromDensity (Density speciesDensity, Density substanceDensity)
        {
            return new Dimethylamine (speciesDensity / substanceDensity);
        }
        
        
        ISpecies ISpecies.FromDensity (Density speciesDensity, Density substanceDensity)
        {
            return FromDensity (speciesDensity, substanceDensity);
        }
  
        
        /// <summary>
        /// Name-based lookup that returns a position, such as Ppb giving 3.
        /// </summary>
        private static Int32 ToTypeSubunit (SpeciesSubunit subunit)
        {
            return (Int32)Enum.Parse (typeof (Subunit), subunit.ToString ());
        }

        
        
        /// <summary>
        /// Factors are aligned with the Subunit order. The per-liter units share the ppm and ppb
        /// factors, which assumes one kilogram per liter.
        /// </summary>
        public readonly static Conversion<Subunit> Conversions = new ProportionalConversion<Subunit> (
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            1,          // To kilogram/kilogram
            1 / 100.0,  // To percent
            1 / 1.0e6,  // To ppm
            1 / 1.0e9,  // To ppb
            1 / 1.0e6,  // To milligram/liter in pure water
            1 / 1.0e9   // To microgram/liter in pure water
        );

        #endregion
        
        #region Properties - weight
        
        /// <summary>
        /// Stored once for the type and never serialized per value.
        /// </summary>
        private readonly static MolarMass     mWeight         = new MolarMass (45.084, MolarMass.Subunit.gram_per_mole);
        
        #endregion

        #region Comparison methods/operators

        /// <summary>
        /// Throws ArgumentException for null or any other type; otherwise compares mass fractions.
        /// </summary>
        public Int32 CompareTo (Object obj)
        {
            if (obj is Dimethylamine) return mValue.CompareTo (((Dimethylamine) obj).mValue);

            throw new ArgumentException (String.Format (CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Dimethylamine"));
        }


        /// <summary>
        /// Ordering follows double.CompareTo, so NaN sorts below all numbers.
        /// </summary>
        public Int32 CompareTo (Dimethylamine other)
        {
            return mValue.CompareTo (other.mValue);
        }


        public override Int32 GetHashCode ()
        {
            return mValue.GetHashCode ();
        }


        /// <summary>
        /// Only a boxed Dimethylamine can be equal; the comparison itself is done by ==.
        /// </summary>
        public override Boolean Equals (Object obj)
        {
            return obj is Dimethylamine && this == (Dimethylamine) obj;
        }




        /// <summary>
        /// Exact comparison with no tolerance; NaN is never equal, and 0 equals -0.
        /// </summary>
        public static Boolean operator == (Dimethylamine l, Dimethylamine r)
        {
            return Math.Abs (l.mValue - r.mValue) == 0;
        }


        /// <summary>
        /// Any nonzero difference counts; NaN makes this false as well.
        /// </summary>
        public static Boolean operator != (Dimethylamine l, Dimethylamine r)
        {
            return Math.Abs (l.mValue - r.mValue) > 0;
        }


        public static Boolean operator < (Dimethylamine l, Dimethylamine r)
        {
            return l.mValue < r.mValue;
        }


        /// <summary>
        /// Holds whenever l does not exceed r.
        /// </summary>
        public static Boolean operator <= (Dimethylamine l, Dimethylamine r)
        {
            return l.mValue <= r.mValue || l == r;
        }


        public static Boolean operator >= (Dimethylamine l, Dimethylamine r)
        {
            return l.mValue >= r.mValue || l == r;
        }


        public static Boolean operator > (Dimethylamine l, Dimethylamine r)
        {
            return l.mValue > r.mValue;
        }

        #endregion

        #region Arithmetic operators

        public static Dimethylamine operator + (Dimethylamine l, Dimethylamine r)
        {
            return new Dimethylamine (l.mValue + r.mValue);
        }


        public static Dimethylamine operator - (Dimethylamine l)
        {
            return new Dimethylamine (-l.mValue);
        }


        public static Dimethylamine operator - (Dimethylamine l, Dimethylamine r)
        {
            return new Dimethylamine (l.mValue - r.mValue);
        }


        public static Dimethylamine operator * (Dimethylamine l, Double r)
        {
            return new Dimethylamine (l.mValue * r);
        }


        public static Dimethylamine operator * (Double l, Dimethylamine r)
        {
            return new Dimethylamine (l * r.mValue);
        }


        /// <summary>
        /// Mass fraction times a mass flow: 4e-4 of 20 kg/s is 8e-3 kg/s.
        /// </summary>
        public static MassRate operator * (Dimethylamine l, MassRate r)
        {
            return l.mValue * r;
        }
        
        
        public static MassRate operator * (MassRate l, Dimethylamine r)
        {
            return l * r.mValue;
        }


        /// <summary>
        /// A zero divisor gives infinity or NaN, not an exception.
        /// </summary>
        public static Dimethylamine operator / (Dimethylamine l, Double r)
        {
            return new Dimethylamine (l.mValue / r);
        }


        /// <summary>
        /// Returns a unitless ratio, for example 9e-6 / 3e-6 = 3.
        /// </summary>
        public static Double operator / (Dimethylamine l, Dimethylamine r)
        {
            return (l.mValue / r.mValue);
        }


        /// <summary>
        /// Follows the sign of l: -5 % 3 gives -2.
        /// </summary>
        public static Dimethylamine operator % (Dimethylamine l, Dimethylamine r)
        {
            return new Dimethylamine (l.mValue % r.mValue);
        }

        #endregion

        #region Other methods
        
        /// <summary>
        /// Returns l when the values tie.
        /// </summary>
        public static Dimethylamine Min (Dimethylamine l, Dimethylamine r)
        {
            return l.mValue > r.mValue ? r : l;
        }


        /// <summary>
        /// Returns l when the values tie.
        /// </summary>
        public static Dimethylamine Max (Dimethylamine l, Dimethylamine r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Zero mass fraction, identical to the default struct.
        /// </summary>
        public static readonly Dimethylamine Zero = new Dimethylamine (0);
        
        #endregion
    }
}
