using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Velrirel;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    public struct Orthophosphate : ISpecies, IFormattable, IComparable, IComparable<Orthophosphate>, IScalar<SpeciesSubunit>
    {
        [DataMember]
        internal double mValue;
        internal Orthophosphate(double value)
        {
            this.mValue = value;
        }
        public static TotalInorganicPhosphate operator +(Orthophosphate l, Polyphosphate r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.Ppm] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }
        public static TotalInorganicPhosphate operator +(Orthophosphate l, Pyrophosphate r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.Ppm] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }
        public static TotalInorganicPhosphate operator +(Orthophosphate l, MetaPO4 r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.Ppm] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }
        public static TotalInorganicPhosphate operator +(Orthophosphate l, HexametaPO4 r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.Ppm] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }
        public const string SHORT_NAME = "PO4";
        public enum Subunit
        {
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            PpmAsP = 3,
            PpmAsPO4 = 4,
            MilligramPerLiter = 5,
            MilligramPerLiterAsP = 6,
            Ppb = 7,
            MicrogramPerLiter = 8,
            MilligramPerLiterAsPO4 = 9,
            MicrogramPerLiterAsPO4 = 10,
            PpmAsCaCO3 = 11,
            MilligramPerLiter_SeaWater = 12,
            MilligramPerLiterAsCaCO3_SeaWater = 13,
            MilligramPerLiterAsPO4_SeaWater = 14,
            MilligramPerLiterAsP_SeaWater = 15,
            MilligramPerLiterAsCaCO3 = 16
        }
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            1.0,                                                            // Mass Fraction
            0.01,                                                           // Percent
            1.0E-6,                                                         // PPM
            FORMULA_WEIGHT / Phosphorus.FORMULA_WEIGHT * 1.0E-6,            // PPM as P
            1.0E-6,                                                         // PPM as PO4
            1.0E-6,                                                         // mg/L
            FORMULA_WEIGHT / Phosphorus.FORMULA_WEIGHT * 1.0E-6,            // mg/L as P
            1.0E-9,                                                         // PPB
            1.0E-9,                                                         // ug/L
            1.0E-6,                                                         // mg/L as PO4
            1.0E-9,                                                         // ug/L as PO4
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0E-6,// PPM as CaCO3
            1.0E-6 * 0.9765625,                                             // mg/L at Sea Water Sample Specification
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0E-6 * 0.9765625, // mg/L as CaCO3 at Sea Water Sample Specification
            1.0E-6 * 0.9765625,                                             // mg/L as PO4 at Sea Water Sample Specification
            FORMULA_WEIGHT / Phosphorus.FORMULA_WEIGHT * 1.0E-6 * 0.9765625,//mg/L as P at Sea Water Sample Specification
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0E-6 // mg/L as CaCO3
            );
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(31.6571206666667, MolarMass.Subunit.gram_per_mole);
            }
        }
        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(94.971362, MolarMass.Subunit.gram_per_mole);
            }
        }
        public MolarMass Weight
        {
            get
            {
                return mWeight;
            }
        }
        private static readonly MolarMass mWeight = new MolarMass(94.971362, MolarMass.Subunit.gram_per_mole);

        public MolarMass EquivalentWeight
        {
            get
            {
                return EQUIVALENT_WEIGHT;
            }
        }
        public int Charge
        {
            get
            {
                return -3;
            }
        }
        public string Name
        {
            get
            {
                return Names.Orthophosphate;
            }
        }
        public string ShortName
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
                return SpeciesType.Anion;
            }
        }
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Ppm | SpeciesSubunit.Ppb |
                SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpmAsP | SpeciesSubunit.PpmAsPO4 |
                SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter |
                SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MilligramPerLiterAsP | SpeciesSubunit.MilligramPerLiterAsPO4 | SpeciesSubunit.MicrogramPerLiterAsPO4 |
                SpeciesSubunit.MilligramPerLiter_SeaWater;
            }
        }

        public static readonly Orthophosphate Zero = new Orthophosphate(0.0);
        public Orthophosphate(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }
        public double this[SpeciesSubunit subunit]
        {
            get
            {
                return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
            }
        }
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }
        public override string ToString()
        {
            return ToString((string)null, null);
        }
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }
        public static Orthophosphate FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Orthophosphate(concentration * mWeight / solvent);
        }
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        public static Orthophosphate FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Orthophosphate(speciesDensity / substanceDensity);
        }
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }
        private static Int32 ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (Int32)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
        public Int32 CompareTo(Object obj)
        {
            if (obj is Orthophosphate) return this.mValue.CompareTo(((Orthophosphate)obj).mValue);
            else throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Orthophosphate"));
        }
        public Int32 CompareTo(Orthophosphate other)
        {
            return mValue.CompareTo(other.mValue);
        }
        public override Int32 GetHashCode()
        {
            return mValue.GetHashCode();
        }
        public override Boolean Equals(Object obj)
        {
            return obj is Orthophosphate && this == (Orthophosphate)obj;
        }
        public static Boolean operator ==(Orthophosphate l, Orthophosphate r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }
        public static Boolean operator !=(Orthophosphate l, Orthophosphate r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }
        public static Boolean operator <(Orthophosphate l, Orthophosphate r)
        {
            return l.mValue < r.mValue;
        }
        public static Boolean operator <=(Orthophosphate l, Orthophosphate r)
        {
            return l.mValue <= r.mValue || l == r;
        }
        public static Boolean operator >=(Orthophosphate l, Orthophosphate r)
        {
            return l.mValue >= r.mValue || l == r;
        }
        public static Boolean operator >(Orthophosphate l, Orthophosphate r)
        {
            return l.mValue > r.mValue;
        }
        public static Orthophosphate operator +(Orthophosphate l, Orthophosphate r)
        {
            return new Orthophosphate(l.mValue + r.mValue);
        }
        public static Orthophosphate operator -(Orthophosphate l)
        {
            return new Orthophosphate(-l.mValue);
        }
        public static Orthophosphate operator -(Orthophosphate l, Orthophosphate r)
        {
            return new Orthophosphate(l.mValue - r.mValue);
        }
        public static Orthophosphate operator *(Orthophosphate l, Double r)
        {
            return new Orthophosphate(l.mValue * r);
        }
        public static Orthophosphate operator *(Double l, Orthophosphate r)
        {
            return new Orthophosphate(l * r.mValue);
        }
        public static MassRate operator *(Orthophosphate l, MassRate r)
        {
            return l.mValue * r;
        }
        public static MassRate operator *(MassRate l, Orthophosphate r)
        {
            return l * r.mValue;
        }
        public static Orthophosphate operator /(Orthophosphate l, Double r)
        {
            return new Orthophosphate(l.mValue / r);
        }
        public static Double operator /(Orthophosphate l, Orthophosphate r)
        {
            return l.mValue / r.mValue;
        }
        public static Orthophosphate operator %(Orthophosphate l, Orthophosphate r)
        {
            return new Orthophosphate(l.mValue % r.mValue);
        }
        public static Orthophosphate Min(Orthophosphate l, Orthophosphate r)
        {
            return l.mValue > r.mValue ? r : l;
        }
        public static Orthophosphate Max(Orthophosphate l, Orthophosphate r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
    }
}
