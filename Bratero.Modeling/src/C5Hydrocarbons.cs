using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Numerics;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    [DebuggerDisplay(@"{this[SpeciesSubunit.Ppm]} ppm")]
    public struct C5Hydrocarbons : ISpecies, IFormattable, IComparable, IComparable<C5Hydrocarbons>, IScalar<SpeciesSubunit>
    {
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
            MilliEquivalentPerLiter = 10
        }

        public static readonly Conversion<Subunit> Conversions =
            new ProportionalConversion<Subunit>(
                Abbreviations.ResourceManager,
                Descriptions.ResourceManager,
                1.0 / 1.0,                                                                      //  MassFraction
                0.01 / 1.0,                                                                      //  Percent
                1e-6 / 1.0,                                                                      //  Ppm
                1e-9 / 1.0,                                                                      //  Ppb
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6 / 1.0,        //  PpmAsCaCO3
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9 / 1.0,        //  PpbAsCaCO3
                1e-6 / 1.0,                                                                      //  MilligramPerLiter
                1e-9 / 1.0,                                                                      //  MicrogramPerLiter
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6 / 1.0,        //  MilligramPerLiterAsCaCO3
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9 / 1.0,        //  MicrogramPerLiterAsCaCO3
                EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * 1e-6 / 1.0                             //  MilliEquivalentPerLiter
            );

        public const string SHORT_NAME = @"C5Hydrocarbons";

        [DataMember]
        internal double mValue;

        internal C5Hydrocarbons(double value)
        {
            mValue = value;
        }

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(1, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(1, MolarMass.Subunit.gram_per_mole); } }

        private static readonly MolarMass mWeight = new MolarMass(1, MolarMass.Subunit.gram_per_mole);
        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
        public int Charge { get { return 0; } }
        public string Name { get { return Names.C5Hydrocarbons; } }
        public string ShortName { get { return SHORT_NAME; } }
        public SpeciesType Type { get { return SpeciesType.Other; } }
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return
                    SpeciesSubunit.Percent |
                    SpeciesSubunit.Ppm |
                    SpeciesSubunit.Ppb |
                    SpeciesSubunit.PpmAsCaCO3 |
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

        public C5Hydrocarbons(double value, SpeciesSubunit subunit)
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
            return Conversions.ToString(mValue, null, null);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }


        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static C5Hydrocarbons FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new C5Hydrocarbons(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static C5Hydrocarbons FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new C5Hydrocarbons(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }


        #region IComparable

        public int CompareTo(object obj)
        {
            if (obj is C5Hydrocarbons)
            {
                return mValue.CompareTo(((C5Hydrocarbons)obj).mValue);
            }

            throw new ArgumentException(
                string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        #endregion

        #region IComparable<T>

        public int CompareTo(C5Hydrocarbons other)
        {
            return mValue.CompareTo(other.mValue);
        }

        #endregion

        #region IEquatable<T>

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is C5Hydrocarbons && this == (C5Hydrocarbons)obj;
        }

        public static bool operator ==(C5Hydrocarbons l, C5Hydrocarbons r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static bool operator !=(C5Hydrocarbons l, C5Hydrocarbons r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        #endregion

        #region IComparison

        public static bool operator <(C5Hydrocarbons l, C5Hydrocarbons r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(C5Hydrocarbons l, C5Hydrocarbons r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(C5Hydrocarbons l, C5Hydrocarbons r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(C5Hydrocarbons l, C5Hydrocarbons r)
        {
            return l.mValue > r.mValue;
        }

        #endregion

        #region IArithmetic
        public static C5Hydrocarbons operator +(C5Hydrocarbons l, C5Hydrocarbons r)
        {
            return new C5Hydrocarbons(l.mValue + r.mValue);
        }

        public static C5Hydrocarbons operator -(C5Hydrocarbons l)
        {
            return new C5Hydrocarbons(-l.mValue);
        }

        public static C5Hydrocarbons operator -(C5Hydrocarbons l, C5Hydrocarbons r)
        {
            return new C5Hydrocarbons(l.mValue - r.mValue);
        }

        public static C5Hydrocarbons operator *(C5Hydrocarbons l, double r)
        {
            return new C5Hydrocarbons(l.mValue * r);
        }

        public static C5Hydrocarbons operator *(double l, C5Hydrocarbons r)
        {
            return new C5Hydrocarbons(l * r.mValue);
        }

        public static MassRate operator *(C5Hydrocarbons l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, C5Hydrocarbons r)
        {
            return l * r.mValue;
        }

        public static Mass operator *(C5Hydrocarbons l, Mass r)
        {
            return l.mValue * r;
        }

        public static Mass operator *(Mass l, C5Hydrocarbons r)
        {
            return l * r.mValue;
        }

        public static C5Hydrocarbons operator /(C5Hydrocarbons l, double r)
        {
            return new C5Hydrocarbons(l.mValue / r);
        }

        public static double operator /(C5Hydrocarbons l, C5Hydrocarbons r)
        {
            return l.mValue / r.mValue;
        }

        public static C5Hydrocarbons operator %(C5Hydrocarbons l, C5Hydrocarbons r)
        {
            return new C5Hydrocarbons(l.mValue % r.mValue);
        }

        #endregion

        #region IComparison<T>

        public static C5Hydrocarbons Min(C5Hydrocarbons l, C5Hydrocarbons r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static C5Hydrocarbons Max(C5Hydrocarbons l, C5Hydrocarbons r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        #endregion

        #region None

        public static readonly C5Hydrocarbons Zero = new C5Hydrocarbons(0);

        #endregion
    }
}
