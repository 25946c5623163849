using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;

using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
   [DebuggerDisplay("{mValue} kg/kg")]
   [GeneratedCode("Bratero.Modeling.Species", "1.0")]
   [DataContract]
   public partial struct Acetate : ISpecies, IFormattable, IComparable, IComparable<Acetate>, IScalar<SpeciesSubunit>
   {
      public enum Subunit
      {
         MassFraction = 0,
         Percent = 1,
         Ppm = 2,
         Ppb = 3,
         MilligramPerLiter = 4,
         MicrogramPerLiter = 5
      }

      #region - Members -
      public const string SHORT_NAME = "Ac";
      [DataMember]
      internal double mValue;

      #endregion

      #region - Construction -
      internal Acetate(double value)
      {
         mValue = value;
      }

      public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
         Abbreviations.ResourceManager, Descriptions.ResourceManager, new[] {1.0, 1 / 100.0, 1 / 100.0 / 10000.0, 1 / 100.0 / 10000000.0, 1 / 100.0 / 10000.0, 1 / 100.0 / 10000000.0});

      internal static MolarMass EQUIVALENT_WEIGHT
      {
         get { return new MolarMass(59.04, MolarMass.Subunit.gram_per_mole); }
      }

      internal static MolarMass FORMULA_WEIGHT
      {
         get { return new MolarMass(59.04, MolarMass.Subunit.gram_per_mole); }
      }

      public Acetate(double value, SpeciesSubunit subunit) :
         this(Conversions.ToBase(value, ToTypeSubunit(subunit))
            )
      {
      }

      public double this[SpeciesSubunit subunit]
      {
         get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
      }

      public string Abbreviation(SpeciesSubunit subunit)
      {
         return Conversions.Abbreviation(ToTypeSubunit(subunit));
      }

      ISpecies ISpecies.ApplyFactor(double factor)
      {
         return this*factor;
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

      #endregion

      #region - Basic Properties -
      public MolarMass Weight
      {
         get { return mWeight; }
      }

      public MolarMass EquivalentWeight
      {
         get { return EQUIVALENT_WEIGHT; }
      }

      public int Charge
      {
         get { return -1; }
      }

      public string Name
      {
         get { return Names.Acetate; }
      }

      public string ShortName
      {
         get { return SHORT_NAME; }
      }

      public SpeciesType Type
      {
         get { return SpeciesType.Anion; }
      }

      public SpeciesSubunit AvailableSubunits
      {
         get
         {
            return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter |
                   SpeciesSubunit.MicrogramPerLiter;
         }
      }
      #endregion

      private static readonly MolarMass mWeight = new MolarMass(59.04, MolarMass.Subunit.gram_per_mole);

      public MolarConcentration ToMolarConcentration(Density solvent)
      {
         return mValue * solvent / Weight;
      }

      public static Acetate FromMolarConcentration(MolarConcentration concentration, Density solvent)
      {
         return new Acetate(concentration * mWeight / solvent);
      }

      ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
      {
         return FromMolarConcentration(concentration, solvent);
      }

      public Density ToDensity(Density substanceDensity)
      {
         return mValue * substanceDensity;
      }

      public static Acetate FromDensity(Density speciesDensity, Density substanceDensity)
      {
         return new Acetate(speciesDensity / substanceDensity);
      }

      ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
      {
         return FromDensity(speciesDensity, substanceDensity);
      }
   }

   #region - Enums -

   #endregion

   #region - Operators -
   partial struct Acetate
   {
      private static int ToTypeSubunit(SpeciesSubunit subunit)
      {
         return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
      }

      public int CompareTo(object obj)
      {
         if (obj is Acetate)
            return mValue.CompareTo(((Acetate)obj).mValue);
         throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Acetate"));
      }

      public int CompareTo( Acetate other )
      {
         return mValue.CompareTo( other.mValue );
      }

      public static readonly Acetate Zero = new Acetate(0);
      public override int GetHashCode()
      {
         return mValue.GetHashCode();
      }

      public override bool Equals(object obj)
      {
         return obj is Acetate && this == (Acetate)obj;
      }
      
      public static bool operator ==(Acetate l, Acetate r)
      {
         return Math.Abs( l.mValue - r.mValue ) == 0;
      }

      public static bool operator !=(Acetate l, Acetate r)
      {
         return Math.Abs(l.mValue - r.mValue) > 0;
      }

      public static bool operator <(Acetate l, Acetate r)
      {
         return l.mValue < r.mValue;
      }

      public static bool operator <=(Acetate l, Acetate r)
      {
         return l.mValue <= r.mValue || l == r;
      }

      public static bool operator >=(Acetate l, Acetate r)
      {
         return l.mValue >= r.mValue || l == r;
      }

      public static bool operator >(Acetate l, Acetate r)
      {
         return l.mValue > r.mValue;
      }
      
      public static Acetate operator +(Acetate l, Acetate r)
      {
         return new Acetate(l.mValue + r.mValue);
      }

      public static Acetate operator -(Acetate l)
      {
         return new Acetate(-l.mValue);
      }

      public static Acetate operator -(Acetate l, Acetate r)
      {
         return new Acetate(l.mValue - r.mValue);
      }

      public static Acetate operator *(Acetate l, double r)
      {
         return new Acetate(l.mValue * r);
      }


      public static Acetate operator *(double l, Acetate r)
      {
         return new Acetate(l * r.mValue);
      }

      public static MassRate operator *(Acetate l, MassRate r)
      {
         return l.mValue * r;
      }

      public static MassRate operator *(MassRate l, Acetate r)
      {
         return l * r.mValue;
      }

      public static Acetate operator /(Acetate l, double r)
      {
         return new Acetate(l.mValue / r);
      }

      public static double operator /(Acetate l, Acetate r)
      {
         return l.mValue / r.mValue;
      }

      public static Acetate operator %(Acetate l, Acetate r)
      {
         return new Acetate(l.mValue % r.mValue);
      }

      public static Acetate Min(Acetate l, Acetate r)
      {
         return l.mValue > r.mValue ? r : l;
      }

      public static Acetate Max(Acetate l, Acetate r)
      {
         return l.mValue >= r.mValue ? l : r;
      }
   }
   #endregion
}
