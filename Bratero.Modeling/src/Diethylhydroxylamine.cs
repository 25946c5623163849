/*
 * Holds a mass fraction of DEHA in mValue and converts it to and from other units, molar
 * concentration and mass per volume. A SpeciesSubunit passed by callers is matched by name to the
 * nested Subunit enum, and its position there selects a factor from the shared Conversions table.
 * ToMolarConcentration and FromMolarConcentration scale through the static 89.137 g/mol molar
 * mass. Arithmetic and comparison operators act only on mValue and return new values.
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
    /// Species representing DEHA.
    /// 
    /// Abbreviation: DEHA
    /// 
    ///    Equivalent mass:   89.137
    ///     Formula mass:   89.137
    /// 
    /// </summary>
    [
    DataContract,
    GeneratedCode("Bratero.Modeling.Species", "1.0"),
    DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")
    ]
    public struct Diethylhydroxylamine
        : ISpecies, IFormattable, IComparable, IComparable<Diethylhydroxylamine>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// Constant returned by ShortName, usable without an instance.
        /// </summary>
        public const string SHORT_NAME = "DEHA";

        #region Constructors
        
        /// <summary>
        /// Sole serialized state: kilograms of species per kilogram. The internal constructor
        /// stores its argument as is, so internal callers must pass a mass fraction already.
        /// </summary>
        [DataMember]
        internal double  mValue;
        internal Diethylhydroxylamine (double value)
        {
            mValue = value;
        }
        
        #endregion
        
        #region Formula weight / equvalent weight / valence / name / description / type / valid subunits
        
        /// <summary>
        /// Equal to the formula weight because Charge is 0, so there is no charge to divide by.
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass (    89.137, MolarMass.Subunit.gram_per_mole); }
        }
        
        
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass (    89.137, MolarMass.Subunit.gram_per_mole); }
        }
        
        
        /// <summary>
        /// Returns the cached static mWeight, numerically the same as FORMULA_WEIGHT; the molar
        /// conversions divide or multiply by it.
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
        /// Neutral species: the charge is 0.
        /// </summary>
        public int Charge
        {
            get { return 0; }
        }
        
        
        public string Name
        {
            get { return Names.Diethylhydroxylamine; }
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
        /// Five subunits are advertised. The base MassFraction, which has factor 1 in Conversions,
        /// is left out of this set.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
        }
        
        #endregion
        
        #region Unit conversion and user-defined conversion factor
        
        /// <summary>
        /// ToTypeSubunit turns a member into its position (MassFraction 0 through MicrogramPerLiter
        /// 5), so reordering these members would pair them with the wrong factors in Conversions.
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
        /// Scales value into a mass fraction using the Conversions factor for the subunit. A
        /// SpeciesSubunit name that is missing here makes Enum.Parse throw ArgumentException.
        /// </summary>
        public Diethylhydroxylamine (double value, SpeciesSubunit subunit)
            : this (Conversions.ToBase (value, ToTypeSubunit (subunit))) { }
        

        /// <summary>
        /// Reverse of the public constructor for the requested subunit; the debugger display calls
        /// it with Ppm.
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
        /// Builds a new scaled value through operator * and returns it boxed; the receiver keeps
        /// its own mValue.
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
        /// Hands the raw mass fraction to Conversions with a null format and provider.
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
        /// Mass fraction times solvent density is mass per volume, and dividing by 89.137 g/mol
        /// gives moles per volume: 1e-6 in 1000 kg/m³ is 1e-3 kg/m³, about 1.122e-2 mol/m³.
        /// </summary>
        public MolarConcentration ToMolarConcentration (Density solvent)
        {
            return mValue * solvent / Weight;
        }
        
        
        /// <summary>
        /// Multiplying moles per volume by the molar mass restores mass per volume; dividing by the
        /// solvent density gives the stored fraction.
        /// </summary>
        public static Diethylhydroxylamine FromMolarConcentration (MolarConcentration concentration, Density solvent)
        {
            return new Diethylhydroxylamine (concentration * mWeight / solvent);
        }
        
        
        ISpecies ISpecies.FromMolarConcentration (MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration (concentration, solvent);
        }
        
        
        /// <summary>
        /// For example, a fraction of 0.02 in a 1000 kg/m³ substance gives 20 kg/m³ of this
        /// species.
        /// </summary>
        public Density ToDensity (Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        
        
        /// <summary>
        /// Species density over substance density is the mass fraction that is stored.
        /// </summary>
        public static Diethylhydroxylamine FromDensity (Density speciesDensity, Density substanceDensity)
        {
            return new Diethylhydroxylamine (speciesDensity / substanceDensity);
        }
        
        
        ISpecies ISpecies.FromDensity (Density speciesDensity, Density substanceDensity)
        {
            return FromDensity (speciesDensity, substanceDensity);
        }
  
        
        /// <summary>
        /// Works through the enum member's name, so SpeciesSubunit and Subunit must share names
        /// even if their numeric values differ; Percent maps to 1.
        /// </summary>
        private static Int32 ToTypeSubunit (SpeciesSubunit subunit)
        {
            return (Int32)Enum.Parse (typeof (Subunit), subunit.ToString ());
        }

        
        
        /// <summary>
        /// Factors are listed in the same order as the Subunit members. The per-liter entries equal
        /// the ppm and ppb ones, which holds only for a liquid weighing one kilogram per liter.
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
        /// A single static copy; it is not part of the serialized data.
        /// </summary>
        private readonly static MolarMass     mWeight         = new MolarMass (89.137, MolarMass.Subunit.gram_per_mole);
        
        #endregion

        #region Comparison methods/operators

        /// <summary>
        /// Orders by mass fraction and throws ArgumentException for null or any non-DEHA object.
        /// </summary>
        public Int32 CompareTo (Object obj)
        {
            if (obj is Diethylhydroxylamine) return mValue.CompareTo (((Diethylhydroxylamine) obj).mValue);

            throw new ArgumentException (String.Format (CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Diethylhydroxylamine"));
        }


        /// <summary>
        /// Relies on double.CompareTo, where NaN sorts first and compares equal to NaN.
        /// </summary>
        public Int32 CompareTo (Diethylhydroxylamine other)
        {
            return mValue.CompareTo (other.mValue);
        }


        /// <summary>
        /// Consistent with Equals: both look at mValue only.
        /// </summary>
        public override Int32 GetHashCode ()
        {
            return mValue.GetHashCode ();
        }


        /// <summary>
        /// Requires the boxed type to be this struct; a different species with an equal number is
        /// not equal.
        /// </summary>
        public override Boolean Equals (Object obj)
        {
            return obj is Diethylhydroxylamine && this == (Diethylhydroxylamine) obj;
        }




        /// <summary>
        /// Demands an exact match of the doubles. A NaN on either side yields false, while 0 and -0
        /// compare equal.
        /// </summary>
        public static Boolean operator == (Diethylhydroxylamine l, Diethylhydroxylamine r)
        {
            return Math.Abs (l.mValue - r.mValue) == 0;
        }


        /// <summary>
        /// True when the values differ at all; NaN makes both this and == false.
        /// </summary>
        public static Boolean operator != (Diethylhydroxylamine l, Diethylhydroxylamine r)
        {
            return Math.Abs (l.mValue - r.mValue) > 0;
        }


        public static Boolean operator < (Diethylhydroxylamine l, Diethylhydroxylamine r)
        {
            return l.mValue < r.mValue;
        }


        /// <summary>
        /// True whenever l is at most r.
        /// </summary>
        public static Boolean operator <= (Diethylhydroxylamine l, Diethylhydroxylamine r)
        {
            return l.mValue <= r.mValue || l == r;
        }


        public static Boolean operator >= (Diethylhydroxylamine l, Diethylhydroxylamine r)
        {
            return l.mValue >= r.mValue || l == r;
        }


        public static Boolean operator > (Diethylhydroxylamine l, Diethylhydroxylamine r)
        {
            return l.mValue > r.mValue;
        }

        #endregion

        #region Arithmetic operators

        public static Diethylhydroxylamine operator + (Diethylhydroxylamine l, Diethylhydroxylamine r)
        {
            return new Diethylhydroxylamine (l.mValue + r.mValue);
        }


        public static Diethylhydroxylamine operator - (Diethylhydroxylamine l)
        {
            return new Diethylhydroxylamine (-l.mValue);
        }


        public static Diethylhydroxylamine operator - (Diethylhydroxylamine l, Diethylhydroxylamine r)
        {
            return new Diethylhydroxylamine (l.mValue - r.mValue);
        }


        public static Diethylhydroxylamine operator * (Diethylhydroxylamine l, Double r)
        {
            return new Diethylhydroxylamine (l.mValue * r);
        }


        public static Diethylhydroxylamine operator * (Double l, Diethylhydroxylamine r)
        {
            return new Diethylhydroxylamine (l * r.mValue);
        }


        /// <summary>
        /// Takes this species' part of a total mass flow: 1e-3 of 5 kg/s is 5e-3 kg/s.
        /// </summary>
        public static MassRate operator * (Diethylhydroxylamine l, MassRate r)
        {
            return l.mValue * r;
        }
        
        
        public static MassRate operator * (MassRate l, Diethylhydroxylamine r)
        {
            return l * r.mValue;
        }


        /// <summary>
        /// Dividing by zero gives infinity or NaN by IEEE rules rather than an exception.
        /// </summary>
        public static Diethylhydroxylamine operator / (Diethylhydroxylamine l, Double r)
        {
            return new Diethylhydroxylamine (l.mValue / r);
        }


        /// <summary>
        /// Returns a plain ratio with the units cancelled, for example 6e-5 / 2e-5 = 3.
        /// </summary>
        public static Double operator / (Diethylhydroxylamine l, Diethylhydroxylamine r)
        {
            return (l.mValue / r.mValue);
        }


        /// <summary>
        /// The result has the sign of l: 5 % -3 gives 2.
        /// </summary>
        public static Diethylhydroxylamine operator % (Diethylhydroxylamine l, Diethylhydroxylamine r)
        {
            return new Diethylhydroxylamine (l.mValue % r.mValue);
        }

        #endregion

        #region Other methods
        
        /// <summary>
        /// Equal inputs return l.
        /// </summary>
        public static Diethylhydroxylamine Min (Diethylhydroxylamine l, Diethylhydroxylamine r)
        {
            return l.mValue > r.mValue ? r : l;
        }


        /// <summary>
        /// Equal inputs return l as well.
        /// </summary>
        public static Diethylhydroxylamine Max (Diethylhydroxylamine l, Diethylhydroxylamine r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Same as a default-initialized value, mass fraction 0.
        /// </summary>
        public static readonly Diethylhydroxylamine Zero = new Diethylhydroxylamine (0);
        
        #endregion
    }
}
