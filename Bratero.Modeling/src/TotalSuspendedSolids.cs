//
//  TotalSuspendedSolids.cs
//  This file was automatically generated from ...\ownedCode\SpeciesSource\template\TotalSuspendedSolids.vb and should not be edited manually.
//

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;

using Velrirel.Numerics;
using Velrirel.Numerics.SI;


namespace Bratero.Modeling.Species
{
    [GeneratedCode("Bratero.Modeling.Species", "1.0"), DataContract, DebuggerDisplay("{mValue} kg/kg")]
    public struct TotalSuspendedSolids : ISpecies, IFormattable, IComparable, IComparable<TotalSuspendedSolids>, IScalar<SpeciesSubunit>
    {
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
                // NOTE: ensure the units array is in the same order as the Subunit enumeration
                1, 0.01, 1e-6, 1e-9, 1e-6, 1e-9, 9.765625e-7                
                );

        public const string SHORT_NAME = "TSS";        
        [DataMember] internal double mValue;        
        internal TotalSuspendedSolids(double value) { mValue = value; }

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(1, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(1, MolarMass.Subunit.gram_per_mole); } }
        private static readonly MolarMass mWeight = new MolarMass(1, MolarMass.Subunit.gram_per_mole);
        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return 0; } }
        public string Name { get { return Names.TotalSuspendedSolids; } }
        public string ShortName { get { return SHORT_NAME; } }
        public SpeciesType Type { get { return SpeciesType.Solid; } }
        /// <summary>The subunits in which this species is generally expressed in the non-SI unit system.</summary>
        public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiter_SeaWater; } }
        
        public TotalSuspendedSolids(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }        
        /// <summary>Gets a copy of this mass expressed in the specified mass fraction unit.</summary>
        /// <param name="subunit">The mass fraction unit.</param>
        /// <returns>The value expressed in the mass fraction unit.</returns>
        public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }        
        public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }
        ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; }                
        public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }
        public override string ToString() { return Conversions.ToString(mValue, null, null); }
        public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

        /// <summary>Calculates the molar concentration of species in a solution given its mass fraction and the density of the solvent.</summary>
        /// <param name="solvent">The solvent density.</param>
        /// <returns>The molar concentration of the species in the solution.</returns>
        public MolarConcentration ToMolarConcentration(Density solvent) { return mValue * solvent / Weight; }
        /// <summary>Calculates the mass fraction of species in a solution given its molar concentration and the density of the solvent.</summary>
        /// <param name="solvent">The solvent density.</param>
        /// <returns>The mass fraction of the species in the solution.</returns>
        public static TotalSuspendedSolids FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new TotalSuspendedSolids((double)(concentration * mWeight / solvent)); }
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return FromMolarConcentration(concentration, solvent); }

        /// <summary>Calculates the density of the species given the density of this substance.</summary>
        /// <param name="substanceDensity">The density of the substance.</param>
        /// <returns>The density of the species.</returns>
        public Density ToDensity(Density substanceDensity) { return mValue * substanceDensity; }
        /// <summary>Calculates the mass fraction of species in a substance given the density of the species and the density of the substance.</summary>
        /// <param name="speciesDensity">The density of the species.</param>
        /// <param name="substanceDensity">The density of the substance.</param>
        /// <returns>The mass fraction of the species in the substance.</returns>
        public static TotalSuspendedSolids FromDensity(Density speciesDensity, Density substanceDensity) { return new TotalSuspendedSolids((double)(speciesDensity / substanceDensity)); }
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

        private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int) (Subunit)Enum.Parse(typeof(Subunit), subunit.ToString()); }
        
        public int CompareTo(object obj)
        {
            if (obj is TotalSuspendedSolids) return mValue.CompareTo(((TotalSuspendedSolids)obj).mValue);
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "TotalSuspendedSolids"));
        }
        public int CompareTo(TotalSuspendedSolids other) { return mValue.CompareTo(other.mValue); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals(object obj) { return obj is TotalSuspendedSolids && this == (TotalSuspendedSolids)obj; }

        public static bool operator==(TotalSuspendedSolids l, TotalSuspendedSolids r) { return Math.Abs(l.mValue - r.mValue) == 0; }
        public static bool operator!=(TotalSuspendedSolids l, TotalSuspendedSolids r) { return Math.Abs(l.mValue - r.mValue) > 0; }
        public static bool operator<(TotalSuspendedSolids l, TotalSuspendedSolids r) { return l.mValue < r.mValue; }
        public static bool operator<=(TotalSuspendedSolids l, TotalSuspendedSolids r) { return l.mValue <= r.mValue || l == r; }
        public static bool operator>=(TotalSuspendedSolids l, TotalSuspendedSolids r) { return l.mValue >= r.mValue || l == r; }
        public static bool operator>(TotalSuspendedSolids l, TotalSuspendedSolids r) { return l.mValue > r.mValue; }
        public static TotalSuspendedSolids operator+(TotalSuspendedSolids l, TotalSuspendedSolids r) { return new TotalSuspendedSolids(l.mValue + r.mValue); }
        public static TotalSuspendedSolids operator-(TotalSuspendedSolids l) { return new TotalSuspendedSolids(-l.mValue); }
        public static TotalSuspendedSolids operator-(TotalSuspendedSolids l, TotalSuspendedSolids r) { return new TotalSuspendedSolids(l.mValue - r.mValue); }
        public static TotalSuspendedSolids operator*(TotalSuspendedSolids l, double r) { return new TotalSuspendedSolids(l.mValue * r); }
        public static TotalSuspendedSolids operator*(double l, TotalSuspendedSolids r) { return new TotalSuspendedSolids(l * r.mValue); }
        public static MassRate operator*(TotalSuspendedSolids l, MassRate r) { return l.mValue * r; }
        public static MassRate operator*(MassRate l, TotalSuspendedSolids r) { return l * r.mValue; }
        public static TotalSuspendedSolids operator/(TotalSuspendedSolids l, double r) { return new TotalSuspendedSolids(l.mValue / r); }
        public static double operator/(TotalSuspendedSolids l, TotalSuspendedSolids r) { return l.mValue / r.mValue; }
        public static TotalSuspendedSolids operator%(TotalSuspendedSolids l, TotalSuspendedSolids r) { return new TotalSuspendedSolids(l.mValue % r.mValue); }
        public static TotalSuspendedSolids Min(TotalSuspendedSolids l, TotalSuspendedSolids r) { return l.mValue > r.mValue ? r : l; }
        public static TotalSuspendedSolids Max(TotalSuspendedSolids l, TotalSuspendedSolids r) { return l.mValue >= r.mValue ? l : r; }
        public static readonly TotalSuspendedSolids Zero = new TotalSuspendedSolids(0);

        public enum Subunit
        {
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            Ppb = 3,
            MilligramPerLiter = 4,
            MicrogramPerLiter = 5,
            MilligramPerLiter_SeaWater = 6,
        }
    }
}
