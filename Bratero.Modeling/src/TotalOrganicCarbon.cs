//
//  TotalOrganicCarbon.cs
//  This file was automatically generated from ...\ownedCode\SpeciesSource\template\TotalOrganicCarbon.vb and should not be edited manually.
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
    public struct TotalOrganicCarbon : ISpecies, IFormattable, IComparable, IComparable<TotalOrganicCarbon>, IScalar<SpeciesSubunit>
    {
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
                // NOTE: ensure the units array is in the same order as the Subunit enumeration
                1, 0.01, 1e-6, 1e-9, 1e-6, 1e-9                
                );

        public const string SHORT_NAME = "TOC";        
        [DataMember] internal double mValue;        
        internal TotalOrganicCarbon(double value) { mValue = value; }

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(1, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(1, MolarMass.Subunit.gram_per_mole); } }
        private static readonly MolarMass mWeight = new MolarMass(1, MolarMass.Subunit.gram_per_mole);
        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return 0; } }
        public string Name { get { return Names.TotalOrganicCarbon; } }
        public string ShortName { get { return SHORT_NAME; } }
        public SpeciesType Type { get { return SpeciesType.Other; } }
        /// <summary>The subunits in which this species is generally expressed in the non-SI unit system.</summary>
        public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; } }
        
        public TotalOrganicCarbon(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }        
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
        public static TotalOrganicCarbon FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new TotalOrganicCarbon((double)(concentration * mWeight / solvent)); }
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return FromMolarConcentration(concentration, solvent); }

        /// <summary>Calculates the density of the species given the density of this substance.</summary>
        /// <param name="substanceDensity">The density of the substance.</param>
        /// <returns>The density of the species.</returns>
        public Density ToDensity(Density substanceDensity) { return mValue * substanceDensity; }
        /// <summary>Calculates the mass fraction of species in a substance given the density of the species and the density of the substance.</summary>
        /// <param name="speciesDensity">The density of the species.</param>
        /// <param name="substanceDensity">The density of the substance.</param>
        /// <returns>The mass fraction of the species in the substance.</returns>
        public static TotalOrganicCarbon FromDensity(Density speciesDensity, Density substanceDensity) { return new TotalOrganicCarbon((double)(speciesDensity / substanceDensity)); }
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

        private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int) (Subunit)Enum.Parse(typeof(Subunit), subunit.ToString()); }
        
        public int CompareTo(object obj)
        {
            if (obj is TotalOrganicCarbon) return mValue.CompareTo(((TotalOrganicCarbon)obj).mValue);
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "TotalOrganicCarbon"));
        }
        public int CompareTo(TotalOrganicCarbon other) { return mValue.CompareTo(other.mValue); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals(object obj) { return obj is TotalOrganicCarbon && this == (TotalOrganicCarbon)obj; }

        public static bool operator==(TotalOrganicCarbon l, TotalOrganicCarbon r) { return Math.Abs(l.mValue - r.mValue) == 0; }
        public static bool operator!=(TotalOrganicCarbon l, TotalOrganicCarbon r) { return Math.Abs(l.mValue - r.mValue) > 0; }
        public static bool operator<(TotalOrganicCarbon l, TotalOrganicCarbon r) { return l.mValue < r.mValue; }
        public static bool operator<=(TotalOrganicCarbon l, TotalOrganicCarbon r) { return l.mValue <= r.mValue || l == r; }
        public static bool operator>=(TotalOrganicCarbon l, TotalOrganicCarbon r) { return l.mValue >= r.mValue || l == r; }
        public static bool operator>(TotalOrganicCarbon l, TotalOrganicCarbon r) { return l.mValue > r.mValue; }
        public static TotalOrganicCarbon operator+(TotalOrganicCarbon l, TotalOrganicCarbon r) { return new TotalOrganicCarbon(l.mValue + r.mValue); }
        public static TotalOrganicCarbon operator-(TotalOrganicCarbon l) { return new TotalOrganicCarbon(-l.mValue); }
        public static TotalOrganicCarbon operator-(TotalOrganicCarbon l, TotalOrganicCarbon r) { return new TotalOrganicCarbon(l.mValue - r.mValue); }
        public static TotalOrganicCarbon operator*(TotalOrganicCarbon l, double r) { return new TotalOrganicCarbon(l.mValue * r); }
        public static TotalOrganicCarbon operator*(double l, TotalOrganicCarbon r) { return new TotalOrganicCarbon(l * r.mValue); }
        public static MassRate operator*(TotalOrganicCarbon l, MassRate r) { return l.mValue * r; }
        public static MassRate operator*(MassRate l, TotalOrganicCarbon r) { return l * r.mValue; }
        public static TotalOrganicCarbon operator/(TotalOrganicCarbon l, double r) { return new TotalOrganicCarbon(l.mValue / r); }
        public static double operator/(TotalOrganicCarbon l, TotalOrganicCarbon r) { return l.mValue / r.mValue; }
        public static TotalOrganicCarbon operator%(TotalOrganicCarbon l, TotalOrganicCarbon r) { return new TotalOrganicCarbon(l.mValue % r.mValue); }
        public static TotalOrganicCarbon Min(TotalOrganicCarbon l, TotalOrganicCarbon r) { return l.mValue > r.mValue ? r : l; }
        public static TotalOrganicCarbon Max(TotalOrganicCarbon l, TotalOrganicCarbon r) { return l.mValue >= r.mValue ? l : r; }
        public static readonly TotalOrganicCarbon Zero = new TotalOrganicCarbon(0);

        public enum Subunit
        {
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            Ppb = 3,
            MilligramPerLiter = 4,
            MicrogramPerLiter = 5,
        }
    }
}
