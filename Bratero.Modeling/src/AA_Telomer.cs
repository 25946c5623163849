using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;

using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
   [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
   [GeneratedCode("Bratero.Modeling.Species", "1.0")]
   [DataContract]
   public partial struct AA_Telomer : ISpecies, IFormattable, IComparable, IComparable<AA_Telomer>, IScalar<SpeciesSubunit>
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
      public const string SHORT_NAME = "AA_Telomer";
      [DataMember]
      internal double mValue;

      #endregion

      #region - Construction -
      internal AA_Telomer(double value)
      {
         mValue = value;
      }

      public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
         Abbreviations.ResourceManager, Descriptions.ResourceManager, new[] {1.0, 1 / 100.0, 1 / 100.0 / 10000.0, 1 / 100.0 / 10000000.0, 1 / 100.0 / 10000.0, 1 / 100.0 / 10000000.0});

      internal static MolarMass EQUIVALENT_WEIGHT
      {
         get { return new MolarMass(71.052, MolarMass.Subunit.gram_per_mole); }
      }

      internal static MolarMass FORMULA_WEIGHT
      {
         get { return new MolarMass(71.052, MolarMass.Subunit.gram_per_mole); }
      }

      public AA_Telomer(double value, SpeciesSubunit subunit) :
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
         get { return Names.AA_Telomer; }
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

      private static readonly MolarMass mWeight = new MolarMass(71.052, MolarMass.Subunit.gram_per_mole);

      public MolarConcentration ToMolarConcentration(Density solvent)
      {
         return mValue * solvent / Weight;
      }

      public static AA_Telomer FromMolarConcentration(MolarConcentration concentration, Density solvent)
      {
         return new AA_Telomer(concentration * mWeight / solvent);
      }

      ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
      {
         return FromMolarConcentration(concentration, solvent);
      }

      public Density ToDensity(Density substanceDensity)
      {
         return mValue * substanceDensity;
      }

      public static AA_Telomer FromDensity(Density speciesDensity, Density substanceDensity)
      {
         return new AA_Telomer(speciesDensity / substanceDensity);
      }

      ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
      {
         return FromDensity(speciesDensity, substanceDensity);
      }
   }

   #region - Enums -

   #endregion

   #region - Operators -
   partial struct AA_Telomer
   {
      private static int ToTypeSubunit(SpeciesSubunit subunit)
      {
         return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
      }

      public int CompareTo(object obj)
      {
         if (obj is AA_Telomer)
            return mValue.CompareTo(((AA_Telomer)obj).mValue);
         throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
      }

      public int CompareTo( AA_Telomer other )
      {
         return mValue.CompareTo( other.mValue );
      }

      public static readonly AA_Telomer Zero = new AA_Telomer(0);
      public override int GetHashCode()
      {
         return mValue.GetHashCode();
      }

      public override bool Equals(object obj)
      {
         return obj is AA_Telomer && this == (AA_Telomer)obj;
      }
      
      public static bool operator ==(AA_Telomer l, AA_Telomer r)
      {
         return Math.Abs( l.mValue - r.mValue ) == 0;
      }

      public static bool operator !=(AA_Telomer l, AA_Telomer r)
      {
         return Math.Abs(l.mValue - r.mValue) > 0;
      }

      public static bool operator <(AA_Telomer l, AA_Telomer r)
      {
         return l.mValue < r.mValue;
      }

      public static bool operator <=(AA_Telomer l, AA_Telomer r)
      {
         return l.mValue <= r.mValue || l == r;
      }

      public static bool operator >=(AA_Telomer l, AA_Telomer r)
      {
         return l.mValue >= r.mValue || l == r;
      }

      public static bool operator >(AA_Telomer l, AA_Telomer r)
      {
         return l.mValue > r.mValue;
      }
      
      public static AA_Telomer operator +(AA_Telomer l, AA_Telomer r)
      {
         return new AA_Telomer(l.mValue + r.mValue);
      }

      public static AA_Telomer operator -(AA_Telomer l)
      {
         return new AA_Telomer(-l.mValue);
      }

      public static AA_Telomer operator -(AA_Telomer l, AA_Telomer r)
      {
         return new AA_Telomer(l.mValue - r.mValue);
      }

      public static AA_Telomer operator *(AA_Telomer l, double r)
      {
         return new AA_Telomer(l.mValue * r);
      }


      public static AA_Telomer operator *(double l, AA_Telomer r)
      {
         return new AA_Telomer(l * r.mValue);
      }

      public static MassRate operator *(AA_Telomer l, MassRate r)
      {
         return l.mValue * r;
      }

      public static MassRate operator *(MassRate l, AA_Telomer r)
      {
         return l * r.mValue;
      }

      public static AA_Telomer operator /(AA_Telomer l, double r)
      {
         return new AA_Telomer(l.mValue / r);
      }

      public static double operator /(AA_Telomer l, AA_Telomer r)
      {
         return l.mValue / r.mValue;
      }

      public static AA_Telomer operator %(AA_Telomer l, AA_Telomer r)
      {
         return new AA_Telomer(l.mValue % r.mValue);
      }

      public static AA_Telomer Min(AA_Telomer l, AA_Telomer r)
      {
         return l.mValue > r.mValue ? r : l;
      }

      public static AA_Telomer Max(AA_Telomer l, AA_Telomer r)
      {
         return l.mValue >= r.mValue ? l : r;
      }
   }
   #endregion
}
