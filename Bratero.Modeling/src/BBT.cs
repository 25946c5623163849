using System;
using Velrirel.Numerics;
using NSI=Velrirel.Numerics.SI;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace Bratero.Modeling.Species
{
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    public struct BBT
       : ISpecies, IFormattable, IComparable, IComparable<BBT>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "BBT";

        [DataMember]
        internal Double mValue;

        internal BBT(Double value)
        {
            mValue = value;
        }

        internal static NSI.MolarMass EQUIVALENT_WEIGHT { get { return new NSI.MolarMass(174.22538, NSI.MolarMass.Subunit.gram_per_mole); } }
        internal static NSI.MolarMass FORMULA_WEIGHT { get { return new NSI.MolarMass(174.22538, NSI.MolarMass.Subunit.gram_per_mole); } }
        public NSI.MolarMass Weight { get { return mWeight; } }
        public NSI.MolarMass EquivalentWeight { get { return BBT.EQUIVALENT_WEIGHT; } }
        public Int32 Charge { get { return -1; } }

        public String Name { get { return Names.BBT; } }
        public String ShortName { get { return BBT.SHORT_NAME; } }
        public SpeciesType Type { get { return SpeciesType.Anion; } }

        public SpeciesSubunit AvailableSubunits { get { return (SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter); } }

        public BBT(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, BBT.ToTypeSubunit(subunit))) { }

        public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(this.mValue, BBT.ToTypeSubunit(subunit)); } }
        public string Abbreviation(SpeciesSubunit subunit) {return Conversions.Abbreviation(BBT.ToTypeSubunit(subunit));}
        
        ISpecies ISpecies.ApplyFactor(double factor) { return (ISpecies)(this * factor); }
public string Description(SpeciesSubunit subunit) { return Conversions.Description(BBT.ToTypeSubunit(subunit)); }
        public override String ToString ()
        {
            return BBT.Conversions.ToString (mValue, null, null);
        }
        public String ToString (String format, IFormatProvider provider)
        {
            return BBT.Conversions.ToString (mValue, format, provider);
        }

        public NSI.MolarConcentration ToMolarConcentration(NSI.Density solvent)
        {
            return ((mValue * solvent) / Weight);
        }

        public static BBT FromMolarConcentration(NSI.MolarConcentration concentration, NSI.Density solvent)
        {
            return new BBT(((concentration * BBT.mWeight) / solvent));
        }
        ISpecies ISpecies.FromMolarConcentration(NSI.MolarConcentration concentration, NSI.Density solvent)
        {
            return (BBT.FromMolarConcentration(concentration, solvent));
        }
public NSI.Density ToDensity(NSI.Density substanceDensity) {
    return (mValue * substanceDensity);
}
public static BBT FromDensity(NSI.Density speciesDensity, NSI.Density substanceDensity) {
    return new BBT((speciesDensity / substanceDensity));
}
ISpecies ISpecies.FromDensity(NSI.Density speciesDensity, NSI.Density substanceDensity) {
    return (FromDensity(speciesDensity, substanceDensity));
}
private static int ToTypeSubunit(SpeciesSubunit subunit) {
    return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
}

        public Int32 CompareTo(object obj)
        {
            if(obj is BBT)
            {
                return this.mValue.CompareTo(((BBT)obj).mValue);
            }
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        public Int32 CompareTo(BBT other) { return (this.mValue.CompareTo(other.mValue)); }

        public override Int32 GetHashCode() { return (this.mValue.GetHashCode()); }
        public override Boolean Equals (Object obj)
        {
            return (obj is BBT && this == (BBT)obj);
        }

        public static readonly BBT Zero = new BBT(0);

        public readonly static Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new Double[] { 1, 1e-2, 1e-6, 1e-9, 1e-6, 1e-9 });
        public enum Subunit { MassFraction, Percent, Ppm, Ppb, MilligramPerLiter, MicrogramPerLiter}
        public static Boolean operator == (BBT l, BBT r) { return (Math.Abs(l.mValue - r.mValue) == 0); }
        public static Boolean operator != (BBT l, BBT r) { return (Math.Abs(l.mValue - r.mValue) > 0); }
        public static Boolean operator <  (BBT l, BBT r) { return (l.mValue < r.mValue); }
        public static Boolean operator <= (BBT l, BBT r) { return (l.mValue <= r.mValue || l == r); }
        public static Boolean operator >= (BBT l, BBT r) { return (l.mValue >= r.mValue || l == r); }
        public static Boolean operator >  (BBT l, BBT r) { return (l.mValue > r.mValue); }
        public static BBT operator +  (BBT l, BBT r) { return new BBT(l.mValue + r.mValue);}
        public static BBT operator -  (BBT l) { return new BBT(-l.mValue);}
        public static BBT operator -  (BBT l, BBT r) { return new BBT(l.mValue - r.mValue);}
        public static BBT operator *  (BBT l, double r) { return new BBT(l.mValue * r);}
        public static BBT operator *  (double l, BBT r) { return new BBT(l * r.mValue);}
        public static NSI.MassRate operator * (BBT l, NSI.MassRate r) { return (l.mValue * r); }
        public static NSI.MassRate operator * (NSI.MassRate l, BBT r) { return (l * r.mValue); }
        public static BBT operator /  (BBT l, double r) { return new BBT(l.mValue / r);}
        public static double operator /  (BBT l, BBT r) { return (l.mValue / r.mValue); }
        public static BBT operator %  (BBT l, BBT r) { return new BBT(l.mValue % r.mValue);}
        public static BBT Min (BBT l, BBT r) { return l.mValue > r.mValue ? r : l; }
        public static BBT Max (BBT l, BBT r) { return l.mValue >= r.mValue ? l : r;  }

        static readonly NSI.MolarMass mWeight = new NSI.MolarMass(174.22538, NSI.MolarMass.Subunit.gram_per_mole);
    }
}
