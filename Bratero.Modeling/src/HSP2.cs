using System;
using Tensor = System.Double;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
namespace Bratero.Modeling.Species {
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
	public struct HSP2 : ISpecies, IFormattable, IComparable, IComparable<HSP2>, Velrirel.Numerics.IScalar<SpeciesSubunit> {
		public const string SHORT_NAME = "HSP2";
		[DataMember]
		internal Tensor mValue;
		internal HSP2(Tensor value) { mValue = value; }
		internal static Velrirel.Numerics.SI.MolarMass  EQUIVALENT_WEIGHT {
			get {
				return new Velrirel.Numerics.SI.MolarMass(126.1383, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole);
			}
		}
		internal static Velrirel.Numerics.SI.MolarMass  FORMULA_WEIGHT {
			get {
				return new Velrirel.Numerics.SI.MolarMass(126.1383, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole);
			}
		}
		public Velrirel.Numerics.SI.MolarMass  Weight { get { return mWeight; } }
        public Velrirel.Numerics.SI.MolarMass  EquivalentWeight { get { return HSP2.EQUIVALENT_WEIGHT; } }
        public int Charge { get { return 0; } }
		public string Name { get { return Names.HSP2; } }
		public string ShortName { get { return HSP2.SHORT_NAME; } }
        public SpeciesType Type { get { return SpeciesType.Other; } }
        public SpeciesSubunit AvailableSubunits { get { return (SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.Percent | SpeciesSubunit.Ppb | SpeciesSubunit.Ppm);} }
        public HSP2(double value, SpeciesSubunit subunit)
            : this((Tensor)Conversions.ToBase(value, ToTypeSubunit(subunit))) { }
        public double this[SpeciesSubunit subunit] {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }
        
        public static readonly Velrirel.Numerics.Conversion<Subunit> Conversions =
            new Velrirel.Numerics.ProportionalConversion<Subunit>(
                Abbreviations.ResourceManager,
                Descriptions.ResourceManager,
                new double[]{
                    1,
                    0.01,
                    1E-06,
                    1E-09,
                    1E-06,
                    1E-09
                }
            );
        
        private static readonly Velrirel.Numerics.SI.MolarMass mWeight = 
            new Velrirel.Numerics.SI.MolarMass(126.1383, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole);
        
        public string Abbreviation(SpeciesSubunit subunit) {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }
        public enum Subunit { 
            MassFraction  = 0,
            Percent  = 1,
            Ppm  = 2,
            Ppb  = 3,
            MilligramPerLiter  = 4,
            MicrogramPerLiter  = 5
        };
        ISpecies ISpecies.ApplyFactor(double factor) {
            return this * (Tensor)factor;
        }
        public string Description(SpeciesSubunit subunit) {
            return Conversions.Description(ToTypeSubunit(subunit));
        }
        public override string ToString() {
            return Conversions.ToString(mValue, null, null);
        }
        public string ToString(string format, IFormatProvider provider) {
            return Conversions.ToString(mValue, format, provider);
        }

        /// <summary>Chemical amount concentration of the molar mass in a solvent of given density.</summary>
        /// <param name="solvent">Density of solvent.</param>
        /// <returns>Chemical amount concentration.</returns>
        public Velrirel.Numerics.SI.MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent) {
             return this.mValue * solvent / Weight;
        }

        /// <summary>Amount concentration of the molar mass in a mixture of given density.</summary>
        /// <param name="concentration">Amount concentration of solute.</param>
        /// <param name="solvent">Density of the mixture.</param>
        /// <returns>Mass to amount concentration.</returns>
        public static HSP2 FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) {
            return new HSP2((Tensor)(concentration * mWeight / solvent));
        }

        ISpecies ISpecies.FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>Density of a chemical.</summary>
        /// <param name="substanceDensity">Density of the substance.</param> 
        /// <returns>Chemical concentration in kg/m3.</returns>
        public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity) { return mValue * substanceDensity; }

        /// <summary>Mass fraction of a species in a substance of given density.</summary>
        /// <param name="speciesDensity">Density of the species.</param> 
        /// <param name="substanceDensity">Density of the substance.</param> 
        /// <returns>Dimensionless mass fraction.</returns>
        public static HSP2 FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { 
            return new HSP2((Tensor)(speciesDensity / substanceDensity)); 
        }
        ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { 
            return FromDensity(speciesDensity, substanceDensity); 
        }
        private static int ToTypeSubunit(SpeciesSubunit subunit) {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
        public int CompareTo(object obj) {
            if (obj is HSP2) {
                return mValue.CompareTo(((HSP2)obj).mValue);
            }
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }
        public int CompareTo(HSP2 other) {
            return mValue.CompareTo(other.mValue);
        }
        public override int GetHashCode() {
            return mValue.GetHashCode();
        }
        public override bool Equals(object obj) {
            return (obj is HSP2) && (this == (HSP2)obj);
        }
        public static bool operator ==(HSP2 l, HSP2 r) {
            return System.Math.Abs(l.mValue - r.mValue) == 0;
        }
        public static bool operator !=(HSP2 l, HSP2 r) {
            return System.Math.Abs(l.mValue - r.mValue) > 0;
        }
        public static bool operator <(HSP2 l, HSP2 r) {
            return l.mValue < r.mValue;
        }
        public static bool operator <=(HSP2 l, HSP2 r) {
            return l.mValue <= r.mValue || l == r;
        }
        public static bool operator >=(HSP2 l, HSP2 r) {
            return l.mValue >= r.mValue || l == r;
        }
        public static bool operator >(HSP2 l, HSP2 r) {
            return l.mValue > r.mValue;
        }
        public static HSP2 operator +(HSP2 l, HSP2 r) {
            return new HSP2((Tensor)(l.mValue + r.mValue));
        }
        public static HSP2 operator -(HSP2 l) {
            return new HSP2((Tensor)(-l.mValue));
        }
        public static HSP2 operator -(HSP2 l, HSP2 r) {
            return new HSP2((Tensor)(l.mValue - r.mValue));
        }
        public static HSP2 operator *(HSP2 l, double r) {
            return new HSP2((Tensor)(l.mValue * r));
        }
        public static HSP2 operator *(double l, HSP2 r) {
            return new HSP2((Tensor)(l * r.mValue));
        }
        public static Velrirel.Numerics.SI.MassRate operator *(HSP2 l, Velrirel.Numerics.SI.MassRate r) {
            return l.mValue * r;
        }
        public static Velrirel.Numerics.SI.MassRate operator *(Velrirel.Numerics.SI.MassRate l, HSP2 r) {
            return l * r.mValue;
        }
        public static HSP2 operator /(HSP2 l, double r) {
            return new HSP2((Tensor)(l.mValue / r));
        }
        public static Tensor operator /(HSP2 l, HSP2 r) {
            return (Tensor)(l.mValue / r.mValue);
        }
        public static HSP2 operator %(HSP2 l, HSP2 r) {
            return new HSP2((Tensor)(l.mValue % r.mValue));
        }
        public static HSP2 Min(HSP2 l, HSP2 r) {
            return l.mValue > r.mValue ? r : l;
        }
        public static HSP2 Max(HSP2 l, HSP2 r) {
            return l.mValue >= r.mValue ? l : r;
        }
        public static readonly HSP2 Zero = new HSP2(0.0);
    }
}
