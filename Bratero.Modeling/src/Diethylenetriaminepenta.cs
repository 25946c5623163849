/*
 * Holds the concentration of one dissolved species as a mass fraction in mValue, and converts it
 * to and from other units, molar concentration and mass per volume. Values come in through the
 * public constructor or the static FromMolarConcentration and FromDensity methods. They go out
 * through the indexer, Abbreviation, Description, ToString, ToMolarConcentration and ToDensity.
 * Every unit conversion first maps a SpeciesSubunit onto the nested Subunit enum by name, then
 * uses that position in the shared Conversions factor table. Operators and comparisons read only
 * mValue and build new values rather than changing their operands.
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
    /// Species representing DTPMPA.
    /// 
    /// Abbreviation: DTPMPA
    /// 
    ///    Equivalent mass:   81.8857142857143
    ///     Formula mass:   573.2
    /// 
    /// </summary>
    [
    DataContract,
    GeneratedCode("Bratero.Modeling.Species", "1.0"),
    DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")
    ]
    public struct Diethylenetriaminepenta
        : ISpecies, IFormattable, IComparable, IComparable<Diethylenetriaminepenta>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// Compile-time constant returned by ShortName, so callers can use the abbreviation without
        /// an instance.
        /// </summary>
        public const string SHORT_NAME = "DTPMPA";

        #region Constructors
        
        /// <summary>
        /// This is the only instance field and the only serialized member: a mass fraction in
        /// kilograms of species per kilogram, the unit whose factor in Conversions is 1. The
        /// internal constructor below stores its argument with no conversion, so callers inside the
        /// assembly must already hold a mass fraction.
        /// </summary>
        [DataMember]
        internal double  mValue;
        internal Diethylenetriaminepenta (double value)
        {
            mValue = value;
        }
        
        #endregion
        
        #region Formula weight / equvalent weight / valence / name / description / type / valid subunits
        
        /// <summary>
        /// Built anew on each read. The value is the formula weight divided by the size of the
        /// charge: 573.2 / 7 = 81.8857142857143 g/mol.
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass (81.8857142857143, MolarMass.Subunit.gram_per_mole); }
        }
        
        
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass (    573.2, MolarMass.Subunit.gram_per_mole); }
        }
        
        
        /// <summary>
        /// Returns the static mWeight, the same 573.2 g/mol that FORMULA_WEIGHT builds.
        /// ToMolarConcentration divides by this value.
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
        /// Fixed charge of -7; its magnitude is the divisor behind EQUIVALENT_WEIGHT.
        /// </summary>
        public int Charge
        {
            get { return -7; }
        }
        
        
        public string Name
        {
            get { return Names.Diethylenetriaminepenta; }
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
        /// Flags value naming five subunits. MassFraction, the unit mValue is kept in, is a member
        /// of the nested Subunit enum but is not part of this set.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
        }
        
        #endregion
        
        #region Unit conversion and user-defined conversion factor
        
        /// <summary>
        /// Declaration order matters. ToTypeSubunit returns a member's position, from MassFraction
        /// 0 to MicrogramPerLiter 5, and that position picks the factor at the same place in
        /// Conversions. Member names must also match SpeciesSubunit names for the name-based
        /// mapping to succeed.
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
        /// Converts value from the given subunit to a mass fraction with that subunit's factor in
        /// Conversions before storing it. If the subunit's name has no match in Subunit, Enum.Parse
        /// throws ArgumentException.
        /// </summary>
        public Diethylenetriaminepenta (double value, SpeciesSubunit subunit)
            : this (Conversions.ToBase (value, ToTypeSubunit (subunit))) { }
        

        /// <summary>
        /// Reads mValue back in the requested subunit through the same factor table;
        /// DebuggerDisplay shows it with Ppm.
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
        /// Explicit ISpecies member: scales the mass fraction through operator * and returns the
        /// new value boxed as ISpecies, leaving this instance unchanged.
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
        /// Passes the raw mass fraction with no format and no provider, so Conversions decides the
        /// text.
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
        /// Mass fraction times solvent density gives species mass per volume, and dividing by 573.2
        /// g/mol turns that into moles per volume. A fraction of 1e-6 in a 1000 kg/m³ solvent is
        /// 1e-3 kg/m³, or about 1.745e-3 mol/m³.
        /// </summary>
        public MolarConcentration ToMolarConcentration (Density solvent)
        {
            return mValue * solvent / Weight;
        }
        
        
        /// <summary>
        /// Inverse of ToMolarConcentration: moles per volume times molar mass gives mass per
        /// volume, and dividing by solvent density leaves the mass fraction passed to the raw
        /// constructor.
        /// </summary>
        public static Diethylenetriaminepenta FromMolarConcentration (MolarConcentration concentration, Density solvent)
        {
            return new Diethylenetriaminepenta (concentration * mWeight / solvent);
        }
        
        
        ISpecies ISpecies.FromMolarConcentration (MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration (concentration, solvent);
        }
        
        
        /// <summary>
        /// Mass per volume of this species in a substance of the given density: a fraction of 0.01
        /// in 1200 kg/m³ gives 12 kg/m³.
        /// </summary>
        public Density ToDensity (Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        
        
        /// <summary>
        /// Inverse of ToDensity: species mass per volume over substance density gives the mass
        /// fraction.
        /// </summary>
        public static Diethylenetriaminepenta FromDensity (Density speciesDensity, Density substanceDensity)
        {
            return new Diethylenetriaminepenta (speciesDensity / substanceDensity);
        }
        
        
        ISpecies ISpecies.FromDensity (Density speciesDensity, Density substanceDensity)
        {
            return FromDensity (speciesDensity, substanceDensity);
        }
  
        
        /// <summary>
        /// Matches by member name, not numeric value, and returns the Subunit position used to
        /// index Conversions; for example, Ppm gives 2. The string parse runs on every conversion
        /// call.
        /// </summary>
        private static Int32 ToTypeSubunit (SpeciesSubunit subunit)
        {
            return (Int32)Enum.Parse (typeof (Subunit), subunit.ToString ());
        }

        
        
        /// <summary>
        /// One factor per Subunit member in declaration order, with text taken from the two
        /// resource managers. MilligramPerLiter reuses the ppm factor and MicrogramPerLiter the ppb
        /// factor, which agree only when a liter weighs one kilogram.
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
        /// Static, so it is held once for the type and never serialized with a value.
        /// </summary>
        private readonly static MolarMass     mWeight         = new MolarMass (573.2, MolarMass.Subunit.gram_per_mole);
        
        #endregion

        #region Comparison methods/operators

        /// <summary>
        /// Orders by mass fraction. A null obj or an obj of any other type throws ArgumentException
        /// with a resource message formatted with the type name.
        /// </summary>
        public Int32 CompareTo (Object obj)
        {
            if (obj is Diethylenetriaminepenta) return mValue.CompareTo (((Diethylenetriaminepenta) obj).mValue);

            throw new ArgumentException (String.Format (CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Diethylenetriaminepenta"));
        }


        /// <summary>
        /// Uses double.CompareTo, which ranks NaN below every number and equal to another NaN.
        /// </summary>
        public Int32 CompareTo (Diethylenetriaminepenta other)
        {
            return mValue.CompareTo (other.mValue);
        }


        /// <summary>
        /// Hashes only mValue, the same field that Equals compares.
        /// </summary>
        public override Int32 GetHashCode ()
        {
            return mValue.GetHashCode ();
        }


        /// <summary>
        /// Returns false for null and for any other type, even another species holding the same
        /// number; otherwise it defers to ==.
        /// </summary>
        public override Boolean Equals (Object obj)
        {
            return obj is Diethylenetriaminepenta && this == (Diethylenetriaminepenta) obj;
        }




        /// <summary>
        /// Exact equality: 0.1 + 0.2 and 0.3 differ, 0 and -0 are equal, and a NaN operand makes
        /// the result false.
        /// </summary>
        public static Boolean operator == (Diethylenetriaminepenta l, Diethylenetriaminepenta r)
        {
            return Math.Abs (l.mValue - r.mValue) == 0;
        }


        /// <summary>
        /// True for any nonzero difference; with a NaN operand both this and == return false.
        /// </summary>
        public static Boolean operator != (Diethylenetriaminepenta l, Diethylenetriaminepenta r)
        {
            return Math.Abs (l.mValue - r.mValue) > 0;
        }


        public static Boolean operator < (Diethylenetriaminepenta l, Diethylenetriaminepenta r)
        {
            return l.mValue < r.mValue;
        }


        public static Boolean operator <= (Diethylenetriaminepenta l, Diethylenetriaminepenta r)
        {
            return l.mValue <= r.mValue || l == r;
        }


        public static Boolean operator >= (Diethylenetriaminepenta l, Diethylenetriaminepenta r)
        {
            return l.mValue >= r.mValue || l == r;
        }


        public static Boolean operator > (Diethylenetriaminepenta l, Diethylenetriaminepenta r)
        {
            return l.mValue > r.mValue;
        }

        #endregion

        #region Arithmetic operators

        public static Diethylenetriaminepenta operator + (Diethylenetriaminepenta l, Diethylenetriaminepenta r)
        {
            return new Diethylenetriaminepenta (l.mValue + r.mValue);
        }


        public static Diethylenetriaminepenta operator - (Diethylenetriaminepenta l)
        {
            return new Diethylenetriaminepenta (-l.mValue);
        }


        public static Diethylenetriaminepenta operator - (Diethylenetriaminepenta l, Diethylenetriaminepenta r)
        {
            return new Diethylenetriaminepenta (l.mValue - r.mValue);
        }


        public static Diethylenetriaminepenta operator * (Diethylenetriaminepenta l, Double r)
        {
            return new Diethylenetriaminepenta (l.mValue * r);
        }


        public static Diethylenetriaminepenta operator * (Double l, Diethylenetriaminepenta r)
        {
            return new Diethylenetriaminepenta (l * r.mValue);
        }


        /// <summary>
        /// Mass fraction times a stream's mass flow gives this species' share: 2.5e-4 of 10 kg/s is
        /// 2.5e-3 kg/s.
        /// </summary>
        public static MassRate operator * (Diethylenetriaminepenta l, MassRate r)
        {
            return l.mValue * r;
        }
        
        
        public static MassRate operator * (MassRate l, Diethylenetriaminepenta r)
        {
            return l * r.mValue;
        }


        public static Diethylenetriaminepenta operator / (Diethylenetriaminepenta l, Double r)
        {
            return new Diethylenetriaminepenta (l.mValue / r);
        }


        /// <summary>
        /// Plain ratio of two concentrations, for example 3e-4 / 1.5e-4 = 2.
        /// </summary>
        public static Double operator / (Diethylenetriaminepenta l, Diethylenetriaminepenta r)
        {
            return (l.mValue / r.mValue);
        }


        /// <summary>
        /// The remainder takes the sign of l: -7 % 3 gives -1.
        /// </summary>
        public static Diethylenetriaminepenta operator % (Diethylenetriaminepenta l, Diethylenetriaminepenta r)
        {
            return new Diethylenetriaminepenta (l.mValue % r.mValue);
        }

        #endregion

        #region Other methods
        
        /// <summary>
        /// On a tie this returns l.
        /// </summary>
        public static Diethylenetriaminepenta Min (Diethylenetriaminepenta l, Diethylenetriaminepenta r)
        {
            return l.mValue > r.mValue ? r : l;
        }


        /// <summary>
        /// On a tie this also returns l.
        /// </summary>
        public static Diethylenetriaminepenta Max (Diethylenetriaminepenta l, Diethylenetriaminepenta r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Mass fraction 0, the same value as the default struct.
        /// </summary>
        public static readonly Diethylenetriaminepenta Zero = new Diethylenetriaminepenta (0);
        
        #endregion
    }
}
