namespace Bratero.Modeling.Species
{
    using Velrirel.Numerics;
    using Velrirel.Numerics.SI;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    public struct Dialkylbenzyldimethylammonium : ISpecies, IFormattable, IComparable, IComparable<Dialkylbenzyldimethylammonium>, IScalar<SpeciesSubunit>
    {
        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            MilligramPerLiter,
            MicrogramPerLiter
        }

        public const string SHORT_NAME = "DABDMAC";
        private static readonly MolarMass mWeight = new MolarMass(654.54684, MolarMass.Subunit.gram_per_mole);
        public static readonly Dialkylbenzyldimethylammonium Zero = new Dialkylbenzyldimethylammonium(0);
        [DataMember]
        internal Double mValue;
        public readonly static Conversion<Subunit> Conversions;
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(654.54684, MolarMass.Subunit.gram_per_mole);
            }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(654.54684, MolarMass.Subunit.gram_per_mole);
            }
        }

        public MolarMass Weight
        {
            get
            {
                return mWeight;
            }
        }

        public MolarMass EquivalentWeight
        {
            get
            {
                return EQUIVALENT_WEIGHT;
            }
        }

        public Int32 Charge
        {
            get
            {
                return 1;
            }
        }

        public String Name
        {
            get
            {
                return Names.Dialkylbenzyldimethylammonium;
            }
        }

        public String ShortName
        {
            get
            {
                return SHORT_NAME;
            }
        }

        public SpeciesType Type
        {
            get
            {
                return SpeciesType.Cation;
            }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
            }
        }

        public Dialkylbenzyldimethylammonium(Double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        public double this[SpeciesSubunit subunit]
        {
            get
            {
                return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
            }
        }

        public String Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(Double factor)
        {
            return this * factor;
        }

        public String Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        public override String ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        public String ToString(String format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static Dialkylbenzyldimethylammonium FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Dialkylbenzyldimethylammonium(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Dialkylbenzyldimethylammonium FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Dialkylbenzyldimethylammonium(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (Int32)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public Int32 CompareTo(Object obj)
        {
            if (obj is Dialkylbenzyldimethylammonium)
            {
                return mValue.CompareTo(((Dialkylbenzyldimethylammonium)obj).mValue);
            }
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Dialkylbenzyldimethylammonium"));
        }

        public Int32 CompareTo(Dialkylbenzyldimethylammonium other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override Int32 GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override Boolean Equals(Object obj)
        {
            return obj is Dialkylbenzyldimethylammonium && this == (Dialkylbenzyldimethylammonium)obj;
        }

        public static Boolean operator ==(Dialkylbenzyldimethylammonium l, Dialkylbenzyldimethylammonium r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static Boolean operator !=(Dialkylbenzyldimethylammonium l, Dialkylbenzyldimethylammonium r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        public static Boolean operator <(Dialkylbenzyldimethylammonium l, Dialkylbenzyldimethylammonium r)
        {
            return l.mValue < r.mValue;
        }

        public static Boolean operator <=(Dialkylbenzyldimethylammonium l, Dialkylbenzyldimethylammonium r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static Boolean operator >=(Dialkylbenzyldimethylammonium l, Dialkylbenzyldimethylammonium r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static Boolean operator >(Dialkylbenzyldimethylammonium l, Dialkylbenzyldimethylammonium r)
        {
            return l.mValue > r.mValue;
        }

        public static Dialkylbenzyldimethylammonium operator +(Dialkylbenzyldimethylammonium l, Dialkylbenzyldimethylammonium r)
        {
            return new Dialkylbenzyldimethylammonium(l.mValue + r.mValue);
        }

        public static Dialkylbenzyldimethylammonium operator -(Dialkylbenzyldimethylammonium l)
        {
            return new Dialkylbenzyldimethylammonium(-l.mValue);
        }

        public static Dialkylbenzyldimethylammonium operator -(Dialkylbenzyldimethylammonium l, Dialkylbenzyldimethylammonium r)
        {
            return new Dialkylbenzyldimethylammonium(l.mValue - r.mValue);
        }

        public static Dialkylbenzyldimethylammonium operator *(Dialkylbenzyldimethylammonium l, Double r)
        {
            return new Dialkylbenzyldimethylammonium(l.mValue * r);
        }

        public static Dialkylbenzyldimethylammonium operator *(Double l, Dialkylbenzyldimethylammonium r)
        {
            return new Dialkylbenzyldimethylammonium(l * r.mValue);
        }

        public static MassRate operator *(Dialkylbenzyldimethylammonium l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Dialkylbenzyldimethylammonium r)
        {
            return l * r.mValue;
        }

        public static Dialkylbenzyldimethylammonium operator /(Dialkylbenzyldimethylammonium l, Double r)
        {
            return new Dialkylbenzyldimethylammonium(l.mValue / r);
        }

        public static Double operator /(Dialkylbenzyldimethylammonium l, Dialkylbenzyldimethylammonium r)
        {
            return l.mValue / r.mValue;
        }

        public static Dialkylbenzyldimethylammonium operator %(Dialkylbenzyldimethylammonium l, Dialkylbenzyldimethylammonium r)
        {
            return new Dialkylbenzyldimethylammonium(l.mValue % r.mValue);
        }

        public static Dialkylbenzyldimethylammonium Min(Dialkylbenzyldimethylammonium l, Dialkylbenzyldimethylammonium r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Dialkylbenzyldimethylammonium Max(Dialkylbenzyldimethylammonium l, Dialkylbenzyldimethylammonium r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        internal Dialkylbenzyldimethylammonium(Double value)
        {
            mValue = value;
        }

        static Dialkylbenzyldimethylammonium()
        {
            Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new[]
                {
                    1d, 1e-2, 1e-6, 1e-9, 1e-6, 1e-9
                });
        }
    }

    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    public struct Vanadate : ISpecies, IFormattable, IComparable, IComparable<Vanadate>, IScalar<SpeciesSubunit>
    {
        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            PpmAsCaCO3,
            PpbAsCaCO3,
            MilligramPerLiter,
            MicrogramPerLiter,
            MilligramPerLiterAsCaCO3,
            MicrogramPerLiterAsCaCO3
        }

        public const string SHORT_NAME = "V";
        private static readonly MolarMass mWeight = new MolarMass(115.94704, MolarMass.Subunit.gram_per_mole);
        public static readonly Vanadate Zero = new Vanadate(0);
        [DataMember]
        internal Double mValue;
        public readonly static Conversion<Subunit> Conversions;
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(57.97352, MolarMass.Subunit.gram_per_mole);
            }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(115.94704, MolarMass.Subunit.gram_per_mole);
            }
        }

        public MolarMass Weight
        {
            get
            {
                return mWeight;
            }
        }

        public MolarMass EquivalentWeight
        {
            get
            {
                return EQUIVALENT_WEIGHT;
            }
        }

        public Int32 Charge
        {
            get
            {
                return 2;
            }
        }

        public String Name
        {
            get
            {
                return Names.Vanadate;
            }
        }

        public String ShortName
        {
            get
            {
                return "V";
            }
        }

        public SpeciesType Type
        {
            get
            {
                return SpeciesType.Cation;
            }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3;
            }
        }

        public Vanadate(Double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        public double this[SpeciesSubunit subunit]
        {
            get
            {
                return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
            }
        }

        public String Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(Double factor)
        {
            return this * factor;
        }

        public String Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        public override String ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        public String ToString(String format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static Vanadate FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Vanadate(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Vanadate FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Vanadate(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (Int32)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public Int32 CompareTo(Object obj)
        {
            if (obj is Vanadate)
            {
                return mValue.CompareTo(((Vanadate)obj).mValue);
            }
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Vanadate"));
        }

        public Int32 CompareTo(Vanadate other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override Int32 GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override Boolean Equals(Object obj)
        {
            return obj is Vanadate && this == (Vanadate)obj;
        }

        public static Boolean operator ==(Vanadate l, Vanadate r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static Boolean operator !=(Vanadate l, Vanadate r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        public static Boolean operator <(Vanadate l, Vanadate r)
        {
            return l.mValue < r.mValue;
        }

        public static Boolean operator <=(Vanadate l, Vanadate r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static Boolean operator >=(Vanadate l, Vanadate r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static Boolean operator >(Vanadate l, Vanadate r)
        {
            return l.mValue > r.mValue;
        }

        public static Vanadate operator +(Vanadate l, Vanadate r)
        {
            return new Vanadate(l.mValue + r.mValue);
        }

        public static Vanadate operator -(Vanadate l)
        {
            return new Vanadate(-l.mValue);
        }

        public static Vanadate operator -(Vanadate l, Vanadate r)
        {
            return new Vanadate(l.mValue - r.mValue);
        }

        public static Vanadate operator *(Vanadate l, Double r)
        {
            return new Vanadate(l.mValue * r);
        }

        public static Vanadate operator *(Double l, Vanadate r)
        {
            return new Vanadate(l * r.mValue);
        }

        public static MassRate operator *(Vanadate l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Vanadate r)
        {
            return l * r.mValue;
        }

        public static Vanadate operator /(Vanadate l, Double r)
        {
            return new Vanadate(l.mValue / r);
        }

        public static Double operator /(Vanadate l, Vanadate r)
        {
            return l.mValue / r.mValue;
        }

        public static Vanadate operator %(Vanadate l, Vanadate r)
        {
            return new Vanadate(l.mValue % r.mValue);
        }

        public static Vanadate Min(Vanadate l, Vanadate r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Vanadate Max(Vanadate l, Vanadate r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        internal Vanadate(Double value)
        {
            mValue = value;
        }

        static Vanadate()
        {
            Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new[]
                {
                    1d, 1e-2, 1e-6, 1e-9, Vanadate.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, Vanadate.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9, 1e-6, 1e-9, Vanadate.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, Vanadate.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9
                });
        }
    }

    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    public struct Zinc : ISpecies, IFormattable, IComparable, IComparable<Zinc>, IScalar<SpeciesSubunit>
    {
        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            PpmAsCaCO3,
            PpbAsCaCO3,
            MilligramPerLiter,
            MicrogramPerLiter,
            MilligramPerLiterAsCaCO3,
            MicrogramPerLiterAsCaCO3,
            MilligramPerLiter_SeaWater,
            MilligramPerLiterAsCaCO3_SeaWater
        }

        public const string SHORT_NAME = "Zn";
        private static readonly MolarMass mWeight = new MolarMass(65.38, MolarMass.Subunit.gram_per_mole);
        public static readonly Zinc Zero = new Zinc(0);
        [DataMember]
        internal Double mValue;
        public readonly static Conversion<Subunit> Conversions;
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(32.69, MolarMass.Subunit.gram_per_mole);
            }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(65.38, MolarMass.Subunit.gram_per_mole);
            }
        }

        public MolarMass Weight
        {
            get
            {
                return mWeight;
            }
        }

        public MolarMass EquivalentWeight
        {
            get
            {
                return EQUIVALENT_WEIGHT;
            }
        }

        public Int32 Charge
        {
            get
            {
                return 2;
            }
        }

        public String Name
        {
            get
            {
                return Names.Zinc;
            }
        }

        public String ShortName
        {
            get
            {
                return SHORT_NAME;
            }
        }

        public SpeciesType Type
        {
            get
            {
                return SpeciesType.Cation;
            }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilligramPerLiter_SeaWater;
            }
        }

        public Zinc(Double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        public double this[SpeciesSubunit subunit]
        {
            get
            {
                return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
            }
        }

        public String Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(Double factor)
        {
            return this * factor;
        }

        public String Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        public override String ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        public String ToString(String format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static Zinc FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Zinc(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Zinc FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Zinc(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (Int32)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public Int32 CompareTo(Object obj)
        {
            if (obj is Zinc)
            {
                return mValue.CompareTo(((Zinc)obj).mValue);
            }
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Zinc"));
        }

        public Int32 CompareTo(Zinc other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override Int32 GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override Boolean Equals(Object obj)
        {
            return obj is Zinc && this == (Zinc)obj;
        }

        public static Boolean operator ==(Zinc l, Zinc r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static Boolean operator !=(Zinc l, Zinc r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        public static Boolean operator <(Zinc l, Zinc r)
        {
            return l.mValue < r.mValue;
        }

        public static Boolean operator <=(Zinc l, Zinc r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static Boolean operator >=(Zinc l, Zinc r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static Boolean operator >(Zinc l, Zinc r)
        {
            return l.mValue > r.mValue;
        }

        public static Zinc operator +(Zinc l, Zinc r)
        {
            return new Zinc(l.mValue + r.mValue);
        }

        public static Zinc operator -(Zinc l)
        {
            return new Zinc(-l.mValue);
        }

        public static Zinc operator -(Zinc l, Zinc r)
        {
            return new Zinc(l.mValue - r.mValue);
        }

        public static Zinc operator *(Zinc l, Double r)
        {
            return new Zinc(l.mValue * r);
        }

        public static Zinc operator *(Double l, Zinc r)
        {
            return new Zinc(l * r.mValue);
        }

        public static MassRate operator *(Zinc l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Zinc r)
        {
            return l * r.mValue;
        }

        public static Zinc operator /(Zinc l, Double r)
        {
            return new Zinc(l.mValue / r);
        }

        public static Double operator /(Zinc l, Zinc r)
        {
            return l.mValue / r.mValue;
        }

        public static Zinc operator %(Zinc l, Zinc r)
        {
            return new Zinc(l.mValue % r.mValue);
        }

        public static Zinc Min(Zinc l, Zinc r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Zinc Max(Zinc l, Zinc r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        internal Zinc(Double value)
        {
            mValue = value;
        }

        static Zinc()
        {
            Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new[]
                {
                    1d, 1e-2, 1e-6, 1e-9, Zinc.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, Zinc.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9, 1e-6, 1e-9, Zinc.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, Zinc.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9, 1e-6 * 0.9765625, Zinc.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6 * 0.9765625
                });
        }
    }
}
