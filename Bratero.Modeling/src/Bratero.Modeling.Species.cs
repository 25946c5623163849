namespace Bratero.Modeling.Species {
    using Bratero.Modeling;
    using Bratero.Modeling.Species;
    using Velrirel.Numerics;
    using Velrirel.Numerics.SI;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.Serialization;
    
    
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct Rubidium : ISpecies, IFormattable, IComparable, IComparable<Rubidium>, IScalar<SpeciesSubunit> {
        
        public const string SHORT_NAME = "Rb";
        
        [DataMember]
        internal double mValue;
        
        internal Rubidium(double value) {
            this.mValue = value;
        }
        
        internal static MolarMass EQUIVALENT_WEIGHT {
            get {
                return new MolarMass(85.4678, MolarMass.Subunit.gram_per_mole);
            }
        }
        
        internal static MolarMass FORMULA_WEIGHT {
            get {
                return new MolarMass(85.4678, MolarMass.Subunit.gram_per_mole);
            }
        }
        
        
        public Velrirel.Numerics.SI.MolarMass Weight {
            get {
                return mWeight;
            }
        }
        
        public Velrirel.Numerics.SI.MolarMass EquivalentWeight {
            get {
                return EQUIVALENT_WEIGHT;
            }
        }
        
        public int Charge {
            get {
                return 1;
            }
        }
        
        public string Name {
            get {
                return Bratero.Modeling.Species.Names.Rubidium;
            }
        }
        
        public string ShortName {
            get {
                return SHORT_NAME;
            }
        }
        
        public SpeciesType Type {
            get {
                return SpeciesType.Cation;
            }
        }
        
        public SpeciesSubunit AvailableSubunits {
            get {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3;
            }
        }
        
        
        #region Subunit Access
        
        public enum Subunit {
            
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
        }
        
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 
                1, 
                0.01, 
                0.000001, 
                0.000000001, 
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT *  0.000001, 
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT *  0.000000001, 
                0.000001, 
                0.000000001, 
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT *  0.000001, 
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT *  0.000000001);
        
        private static readonly MolarMass mWeight = new MolarMass(85.4678, MolarMass.Subunit.gram_per_mole);
        
        public Rubidium(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, Rubidium.ToTypeSubunit(subunit))) {
        }
        
        public double this[SpeciesSubunit subunit] {
            get {
                return Conversions.FromBase(this.mValue, Rubidium.ToTypeSubunit(subunit));
            }
        }
        
        public string Abbreviation(SpeciesSubunit subunit) {
            return Conversions.Abbreviation(Rubidium.ToTypeSubunit(subunit));
        }
        
        ISpecies ISpecies.ApplyFactor(double factor) { 
            return this * factor; 
        }
        
        public string Description(SpeciesSubunit subunit) {
            return Conversions.Description(Rubidium.ToTypeSubunit(subunit));
        }
        
        public override string ToString() {
            return Conversions.ToString(this.mValue, null, null);
        }
        
        public string ToString(string format, IFormatProvider provider) {
            return Conversions.ToString(this.mValue, format, provider);
        }
        
        #endregion
        
        #region Conversions
        
        public Velrirel.Numerics.SI.MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent) {
            return mValue * solvent / Weight;
        }
        
        public static Rubidium FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) {
            return new Rubidium(concentration * mWeight / solvent);
        }
        
        ISpecies ISpecies.FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { 
            return FromMolarConcentration(concentration, solvent); 
        }
        
        public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity) {
            return mValue * substanceDensity;
        }
        
        public static Rubidium FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) {
            return new Rubidium(speciesDensity / substanceDensity);
        }
        
        ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { 
            return FromDensity(speciesDensity, substanceDensity); 
        }
        
        static int ToTypeSubunit(SpeciesSubunit subunit) {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
        
        #endregion
        
        #region Conventional Operators
        
        public int CompareTo(object obj) {
            if (obj is Rubidium) {
                return mValue.CompareTo(((Rubidium)obj).mValue);
            } else {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Rubidium"));
            }
        }
        
        public int CompareTo(Rubidium other) {
            return mValue.CompareTo(other.mValue);
        }
        
        public override int GetHashCode() {
            return mValue.GetHashCode();
        }
        
        public override bool Equals(object obj) {
            return obj is Rubidium && this == (Rubidium)obj;
        }
        
        public static bool operator ==(Rubidium l, Rubidium r) {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }
        
        public static bool operator !=(Rubidium l, Rubidium r) {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }
        
        public static bool operator <(Rubidium l, Rubidium r) {
            return l.mValue < r.mValue;
        }
        
        public static bool operator <=(Rubidium l, Rubidium r) {
            return l.mValue <= r.mValue || l == r;
        }
        
        public static bool operator >=(Rubidium l, Rubidium r) {
            return l.mValue >= r.mValue || l == r;
        }
        
        public static bool operator >(Rubidium l, Rubidium r) {
            return l.mValue > r.mValue;
        }
        
        public static Rubidium operator +(Rubidium l, Rubidium r) {
            return new Rubidium(l.mValue + r.mValue);
        }
        
        public static Rubidium operator -(Rubidium l) {
            return new Rubidium(-l.mValue);
        }
        
        public static Rubidium operator -(Rubidium l, Rubidium r) {
            return new Rubidium(l.mValue - r.mValue);
        }
        
        public static Rubidium operator *(Rubidium l, double r) {
            return new Rubidium(l.mValue * r);
        }
        
        public static Rubidium operator *(double l, Rubidium r) {
            return new Rubidium(l * r.mValue);
        }

        public static Velrirel.Numerics.SI.MassRate operator *(Rubidium l, Velrirel.Numerics.SI.MassRate r) {
            return l.mValue * r;
        }
        
        public static Velrirel.Numerics.SI.MassRate operator *(Velrirel.Numerics.SI.MassRate l, Rubidium r) {
            return l * r.mValue;
        }
        
        public static Rubidium operator /(Rubidium l, double r) {
            return new Rubidium(l.mValue / r);
        }
        
        public static double operator /(Rubidium l, Rubidium r) {
            return l.mValue / r.mValue;
        }
        
        public static Rubidium operator %(Rubidium l, Rubidium r) {
            return new Rubidium(l.mValue % r.mValue);
        }
        
        #endregion
        
        public static readonly Rubidium Zero = new Rubidium(0);
        
        public static Rubidium Min(Rubidium l, Rubidium r) {
            return l.mValue > r.mValue ? r : l;
        }
        
        public static Rubidium Max(Rubidium l, Rubidium r) {
            return l.mValue >= r.mValue ? l : r;
        }
    }
    
    [DebuggerDisplay("{mValue} kg/kg")]
    [GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct Silicate : ISpecies, IFormattable, IComparable, IComparable<Silicate>, IScalar<SpeciesSubunit> {
        
        public const string SHORT_NAME = "SiO3";
        
        [DataMember]
        internal double mValue;
        
        internal Silicate(double value) {
            this.mValue = value;
        }
        
        internal static MolarMass EQUIVALENT_WEIGHT {
            get {
                return new MolarMass(38.04185, MolarMass.Subunit.gram_per_mole);
            }
        }
        
        internal static MolarMass FORMULA_WEIGHT {
            get {
                return new MolarMass(76.0837, MolarMass.Subunit.gram_per_mole);
            }
        }
        
        
        public Velrirel.Numerics.SI.MolarMass Weight {
            get {
                return mWeight;
            }
        }
        
        public Velrirel.Numerics.SI.MolarMass EquivalentWeight {
            get {
                return EQUIVALENT_WEIGHT;
            }
        }
        
        public int Charge {
            get {
                return (-2);
            }
        }
        
        public string Name {
            get {
                return Bratero.Modeling.Species.Names.Silicate;
            }
        }
        
        public string ShortName {
            get {
                return SHORT_NAME;
            }
        }
        
        public SpeciesType Type {
            get {
                return SpeciesType.Anion;
            }
        }
        
        public SpeciesSubunit AvailableSubunits {
            get {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
            }
        }
        
        
        #region Subunit Access
        
        public enum Subunit {
            
            MassFraction = 0,
            
            Percent = 1,
            
            Ppm = 2,
            
            Ppb = 3,
            
            MilligramPerLiter = 4,
            
            MicrogramPerLiter = 5,
        }
        
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 
                1, 
                0.01, 
                0.000001, 
                0.000000001, 
                0.000001, 
                0.000000001);
        
        private static readonly MolarMass mWeight = new MolarMass(76.0837, MolarMass.Subunit.gram_per_mole);
        
        public Silicate(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, Silicate.ToTypeSubunit(subunit))) {
        }
        
        public double this[SpeciesSubunit subunit] {
            get {
                return Conversions.FromBase(this.mValue, Silicate.ToTypeSubunit(subunit));
            }
        }
        
        public string Abbreviation(SpeciesSubunit subunit) {
            return Conversions.Abbreviation(Silicate.ToTypeSubunit(subunit));
        }
        
        ISpecies ISpecies.ApplyFactor(double factor) { 
            return this * factor; 
        }
        
        public string Description(SpeciesSubunit subunit) {
            return Conversions.Description(Silicate.ToTypeSubunit(subunit));
        }
        
        public override string ToString() {
            return Conversions.ToString(this.mValue, null, null);
        }
        
        public string ToString(string format, IFormatProvider provider) {
            return Conversions.ToString(this.mValue, format, provider);
        }
        
        #endregion
        
        #region Conversions
        
        public Velrirel.Numerics.SI.MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent) {
            return mValue * solvent / Weight;
        }
        
        public static Silicate FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) {
            return new Silicate(concentration * mWeight / solvent);
        }
        
        ISpecies ISpecies.FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { 
            return FromMolarConcentration(concentration, solvent); 
        }
        
        public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity) {
            return mValue * substanceDensity;
        }
        
        public static Silicate FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) {
            return new Silicate(speciesDensity / substanceDensity);
        }
        
        ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { 
            return FromDensity(speciesDensity, substanceDensity); 
        }
        
        static int ToTypeSubunit(SpeciesSubunit subunit) {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
        
        #endregion
        
        #region Conventional Operators
        
        public int CompareTo(object obj) {
            if (obj is Silicate) {
                return mValue.CompareTo(((Silicate)obj).mValue);
            } else {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Silicate"));
            }
        }
        
        public int CompareTo(Silicate other) {
            return mValue.CompareTo(other.mValue);
        }
        
        public override int GetHashCode() {
            return mValue.GetHashCode();
        }
        
        public override bool Equals(object obj) {
            return obj is Silicate && this == (Silicate)obj;
        }
        
        public static bool operator ==(Silicate l, Silicate r) {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }
        
        public static bool operator !=(Silicate l, Silicate r) {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }
        
        public static bool operator <(Silicate l, Silicate r) {
            return l.mValue < r.mValue;
        }
        
        public static bool operator <=(Silicate l, Silicate r) {
            return l.mValue <= r.mValue || l == r;
        }
        
        public static bool operator >=(Silicate l, Silicate r) {
            return l.mValue >= r.mValue || l == r;
        }
        
        public static bool operator >(Silicate l, Silicate r) {
            return l.mValue > r.mValue;
        }
        
        public static Silicate operator +(Silicate l, Silicate r) {
            return new Silicate(l.mValue + r.mValue);
        }
        
        public static Silicate operator -(Silicate l) {
            return new Silicate(-l.mValue);
        }
        
        public static Silicate operator -(Silicate l, Silicate r) {
            return new Silicate(l.mValue - r.mValue);
        }
        
        public static Silicate operator *(Silicate l, double r) {
            return new Silicate(l.mValue * r);
        }
        
        public static Silicate operator *(double l, Silicate r) {
            return new Silicate(l * r.mValue);
        }

        public static Velrirel.Numerics.SI.MassRate operator *(Silicate l, Velrirel.Numerics.SI.MassRate r) {
            return l.mValue * r;
        }
        
        public static Velrirel.Numerics.SI.MassRate operator *(Velrirel.Numerics.SI.MassRate l, Silicate r) {
            return l * r.mValue;
        }
        
        public static Silicate operator /(Silicate l, double r) {
            return new Silicate(l.mValue / r);
        }
        
        public static double operator /(Silicate l, Silicate r) {
            return l.mValue / r.mValue;
        }
        
        public static Silicate operator %(Silicate l, Silicate r) {
            return new Silicate(l.mValue % r.mValue);
        }
        
        #endregion
        
        public static readonly Silicate Zero = new Silicate(0);
        
        public static Silicate Min(Silicate l, Silicate r) {
            return l.mValue > r.mValue ? r : l;
        }
        
        public static Silicate Max(Silicate l, Silicate r) {
            return l.mValue >= r.mValue ? l : r;
        }
    }
    
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct SiO2Inhibitor_1 : ISpecies, IFormattable, IComparable, IComparable<SiO2Inhibitor_1>, IScalar<SpeciesSubunit> {
        
        public const string SHORT_NAME = "SiO2Inhibitor_1";
        
        [DataMember]
        internal double mValue;
        
        internal SiO2Inhibitor_1(double value) {
            this.mValue = value;
        }
        
        internal static MolarMass EQUIVALENT_WEIGHT {
            get {
                return new MolarMass(200, MolarMass.Subunit.gram_per_mole);
            }
        }
        
        internal static MolarMass FORMULA_WEIGHT {
            get {
                return new MolarMass(200, MolarMass.Subunit.gram_per_mole);
            }
        }
        
        
        public Velrirel.Numerics.SI.MolarMass Weight {
            get {
                return mWeight;
            }
        }
        
        public Velrirel.Numerics.SI.MolarMass EquivalentWeight {
            get {
                return EQUIVALENT_WEIGHT;
            }
        }
        
        public int Charge {
            get {
                return 0;
            }
        }
        
        public string Name {
            get {
                return Bratero.Modeling.Species.Names.SiO2Inhibitor_1;
            }
        }
        
        public string ShortName {
            get {
                return SHORT_NAME;
            }
        }
        
        public SpeciesType Type {
            get {
                return SpeciesType.Other;
            }
        }
        
        public SpeciesSubunit AvailableSubunits {
            get {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
            }
        }
        
        
        #region Subunit Access
        
        public enum Subunit {
            
            MassFraction = 0,
            
            Percent = 1,
            
            Ppm = 2,
            
            Ppb = 3,
            
            MilligramPerLiter = 4,
            
            MicrogramPerLiter = 5,
        }
        
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 
                1, 
                0.01, 
                0.000001, 
                0.000000001, 
                0.000001, 
                0.000000001);
        
        private static readonly MolarMass mWeight = new MolarMass(200, MolarMass.Subunit.gram_per_mole);
        
        public SiO2Inhibitor_1(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, SiO2Inhibitor_1.ToTypeSubunit(subunit))) {
        }
        
        public double this[SpeciesSubunit subunit] {
            get {
                return Conversions.FromBase(this.mValue, SiO2Inhibitor_1.ToTypeSubunit(subunit));
            }
        }
        
        public string Abbreviation(SpeciesSubunit subunit) {
            return Conversions.Abbreviation(SiO2Inhibitor_1.ToTypeSubunit(subunit));
        }
        
        ISpecies ISpecies.ApplyFactor(double factor) { 
            return this * factor; 
        }
        
        public string Description(SpeciesSubunit subunit) {
            return Conversions.Description(SiO2Inhibitor_1.ToTypeSubunit(subunit));
        }
        
        public override string ToString() {
            return Conversions.ToString(this.mValue, null, null);
        }
        
        public string ToString(string format, IFormatProvider provider) {
            return Conversions.ToString(this.mValue, format, provider);
        }
        
        #endregion
        
        #region Conversions
        
        public Velrirel.Numerics.SI.MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent) {
            return mValue * solvent / Weight;
        }
        
        public static SiO2Inhibitor_1 FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) {
            return new SiO2Inhibitor_1(concentration * mWeight / solvent);
        }
        
        ISpecies ISpecies.FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) { 
            return FromMolarConcentration(concentration, solvent); 
        }
        
        public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity) {
            return mValue * substanceDensity;
        }
        
        public static SiO2Inhibitor_1 FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) {
            return new SiO2Inhibitor_1(speciesDensity / substanceDensity);
        }
        
        ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) { 
            return FromDensity(speciesDensity, substanceDensity); 
        }
        
        static int ToTypeSubunit(SpeciesSubunit subunit) {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
        
        #endregion
        
        #region Conventional Operators
        
        public int CompareTo(object obj) {
            if (obj is SiO2Inhibitor_1) {
                return mValue.CompareTo(((SiO2Inhibitor_1)obj).mValue);
            } else {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
            }
        }
        
        public int CompareTo(SiO2Inhibitor_1 other) {
            return mValue.CompareTo(other.mValue);
        }
        
        public override int GetHashCode() {
            return mValue.GetHashCode();
        }
        
        public override bool Equals(object obj) {
            return obj is SiO2Inhibitor_1 && this == (SiO2Inhibitor_1)obj;
        }
        
        public static bool operator ==(SiO2Inhibitor_1 l, SiO2Inhibitor_1 r) {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }
        
        public static bool operator !=(SiO2Inhibitor_1 l, SiO2Inhibitor_1 r) {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }
        
        public static bool operator <(SiO2Inhibitor_1 l, SiO2Inhibitor_1 r) {
            return l.mValue < r.mValue;
        }
        
        public static bool operator <=(SiO2Inhibitor_1 l, SiO2Inhibitor_1 r) {
            return l.mValue <= r.mValue || l == r;
        }
        
        public static bool operator >=(SiO2Inhibitor_1 l, SiO2Inhibitor_1 r) {
            return l.mValue >= r.mValue || l == r;
        }
        
        public static bool operator >(SiO2Inhibitor_1 l, SiO2Inhibitor_1 r) {
            return l.mValue > r.mValue;
        }
        
        public static SiO2Inhibitor_1 operator +(SiO2Inhibitor_1 l, SiO2Inhibitor_1 r) {
            return new SiO2Inhibitor_1(l.mValue + r.mValue);
        }
        
        public static SiO2Inhibitor_1 operator -(SiO2Inhibitor_1 l) {
            return new SiO2Inhibitor_1(-l.mValue);
        }
        
        public static SiO2Inhibitor_1 operator -(SiO2Inhibitor_1 l, SiO2Inhibitor_1 r) {
            return new SiO2Inhibitor_1(l.mValue - r.mValue);
        }
        
        public static SiO2Inhibitor_1 operator *(SiO2Inhibitor_1 l, double r) {
            return new SiO2Inhibitor_1(l.mValue * r);
        }
        
        public static SiO2Inhibitor_1 operator *(double l, SiO2Inhibitor_1 r) {
            return new SiO2Inhibitor_1(l * r.mValue);
        }

        public static Velrirel.Numerics.SI.MassRate operator *(SiO2Inhibitor_1 l, Velrirel.Numerics.SI.MassRate r) {
            return l.mValue * r;
        }
        
        public static Velrirel.Numerics.SI.MassRate operator *(Velrirel.Numerics.SI.MassRate l, SiO2Inhibitor_1 r) {
            return l * r.mValue;
        }
        
        public static SiO2Inhibitor_1 operator /(SiO2Inhibitor_1 l, double r) {
            return new SiO2Inhibitor_1(l.mValue / r);
        }
        
        public static double operator /(SiO2Inhibitor_1 l, SiO2Inhibitor_1 r) {
            return l.mValue / r.mValue;
        }
        
        public static SiO2Inhibitor_1 operator %(SiO2Inhibitor_1 l, SiO2Inhibitor_1 r) {
            return new SiO2Inhibitor_1(l.mValue % r.mValue);
        }
        
        #endregion
        
        public static readonly SiO2Inhibitor_1 Zero = new SiO2Inhibitor_1(0);
        
        public static SiO2Inhibitor_1 Min(SiO2Inhibitor_1 l, SiO2Inhibitor_1 r) {
            return l.mValue > r.mValue ? r : l;
        }
        
        public static SiO2Inhibitor_1 Max(SiO2Inhibitor_1 l, SiO2Inhibitor_1 r) {
            return l.mValue >= r.mValue ? l : r;
        }
    }
}
