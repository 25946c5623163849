using Velrirel.Numerics;
using System;
using Velrirel.Numerics.SI;
using System.Diagnostics;
using System.Resources;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Runtime;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Numerics;
#pragma warning disable 1591 // Xml comment missing

namespace Bratero.Modeling.Species
{
/// <summary>
/// Class SodiumChloride
/// </summary>
[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
[GeneratedCode("Bratero.Modeling.Species", "1.0")]
[DataContract]
public struct SodiumChloride : ISpecies, IFormattable, IComparable, IComparable<SodiumChloride>, IScalar<SpeciesSubunit>
{
	/// <summary>
	/// The conversions for SodiumChloride
	/// </summary>
	public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
		Abbreviations.ResourceManager, 
		Descriptions.ResourceManager,
		1, //MassFraction
		0.01, //Percent
		0.000001, //Ppm
		0.000000001, //Ppb
		EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, //PpmAsCaCO3
		EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9, //PpbAsCaCO3
		0.000001, //MilligramPerLiter
		0.000000001, //MicrogramPerLiter
		EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, //MilligramPerLiterAsCaCO3
		EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9, //MicrogramPerLiterAsCaCO3
		EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * 1e-6 //MilliEquivalentPerLiter
	);

	private static readonly MolarMass mWeight = new MolarMass(58.44, MolarMass.Subunit.gram_per_mole);

	/// <summary>
	/// The Provider.ShortName for SodiumChloride
	/// </summary>
	public const string SHORT_NAME = "NaCl";

	[DataMember]
	internal double mValue;

	/// <summary>
	/// The state for SodiumChloride
	/// </summary>
	public static readonly SodiumChloride Zero = new SodiumChloride(0);
	
	internal SodiumChloride(double value)
	{
		mValue = value;
	}

	internal static MolarMass EQUIVALENT_WEIGHT
	{
		get
		{
			return new MolarMass(58.44, MolarMass.Subunit.gram_per_mole);
		}
	}

	internal static MolarMass FORMULA_WEIGHT
	{
		get
		{
			return new MolarMass(58.44, MolarMass.Subunit.gram_per_mole);
		}
	}

	/// <summary>
	/// The weight per mole for SodiumChloride
	/// </summary>
	public MolarMass Weight
	{
		get { return mWeight; }
	}

	/// <summary>
	/// The equivalent weight per mole for SodiumChloride
	/// </summary>
	public MolarMass EquivalentWeight
	{
		get { return EQUIVALENT_WEIGHT; }
	}
	
	/// <summary>
	/// The elemental charge state for SodiumChloride
	/// </summary>
	public int Charge
	{
		get { return 1; }
	}
	
	public string Name 
	{
		get { return Names.SodiumChloride; }
	}

	public string ShortName
	{
		get { return SHORT_NAME; }
	}

	public SpeciesType Type
	{
		get { return SpeciesType.Solid; }
	}

	public SpeciesSubunit AvailableSubunits
	{
		get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilliEquivalentPerLiter; }
	}
	
	//InfiniteDilutionConductivityContribution and ConductivityContributionSlope for SodiumChloride
	//are assumed to be zero.
	public double InfiniteDilutionConductivityContribution
	{
		get { return 0; }
	}
	public double ConductivityContributionSlope
	{
		get { return 0; }
	}

		/// <summary>
	/// Creates a new instance of type SodiumChloride
	/// </summary>
	/// <param name="value">The value</param>
	/// <param name="subunit">The subunit</param>
	public SodiumChloride(double value, SpeciesSubunit subunit)
		: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
      {
      }

      /// <summary>
      /// Gets a value indicating the subunit for SodiumChloride in the desired unit
      /// </summary>
      public double this[SpeciesSubunit subunit]
      {
         get
         {
            return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
         }
      }

      /// <summary>
      /// Gets the abbreviation for SodiumChloride
      /// </summary>
      /// <param name="subunit">The subunit</param>
      public string Abbreviation(SpeciesSubunit subunit)
      {
         return Conversions.Abbreviation(ToTypeSubunit(subunit));
      }

		ISpecies ISpecies.ApplyFactor(double factor)
		{
			return this * factor;
		}

		/// <summary>
		/// Gets the description for SodiumChloride
		/// </summary>
		/// <param name="subunit">The subunit</param>
		public string Description(SpeciesSubunit subunit)
		{
			return Conversions.Description(ToTypeSubunit(subunit));
		}

      /// <summary>
      /// Gets the string in ppm for SodiumChloride
      /// </summary>
	  public override string ToString()
      {
		   return Conversions.ToString(mValue, null, null);
      }

    
      /// <summary>
      /// Gets the string in an explicit format based on ppm for SodiumChloride
      /// </summary>
      /// <param name="provider">The format provider</param>
      /// <param name="format">The format</param>
	  public string ToString(string format, IFormatProvider provider)
      {
		   return Conversions.ToString(mValue, format, provider);
      }

      /// <summary>
      ///  determines the concentration from a specified species and solvent
      /// </summary>
      /// <returns>The moles* per liter</returns>
      /// <param name="solvent">A Density.  Example: 1.0.ToData("g/ml")</param>
      public MolarConcentration ToMolarConcentration(Density solvent)
      {
         return mValue*solvent/Weight;
      }
      
      /// <summary>
      ///  determines the amount of molecules given the molar concentration and a solvent Density
      /// </summary>
      /// <returns>1 mol</returns>
      /// <param name="concentration">1.0.ToData("mol/L")</param>
      /// <param name="solvent">A Density.  Example: 1.0.ToData("g/ml")</param>
      public static SodiumChloride FromMolarConcentration(MolarConcentration concentration, Density solvent)
      {
         return new SodiumChloride(concentration*mWeight/solvent);
      }

 		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return FromMolarConcentration(concentration, solvent);
		}

		/// <summary>
		///  determines the Density from a specified species
		/// </summary>
		/// <returns></returns>
		/// <param name="substanceDensity"></param>
		public Density ToDensity(Density substanceDensity)
		{
			return mValue*substanceDensity;
		}

		/// <summary>
		///  determines the concentration given the density of the substance
		/// </summary>
		/// <returns>1 unit</returns>
		/// <param name="speciesDensity"></param>
		/// <param name="substanceDensity"></param>
		public static SodiumChloride FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new SodiumChloride(speciesDensity/substanceDensity);
		}

 		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return FromDensity(speciesDensity, substanceDensity);
		}


      /// <summary>
      /// ToTypeSubunit for SodiumChloride
      /// </summary>
      /// <param name="subunit">The subunit</param>
      private static int ToTypeSubunit(SpeciesSubunit subunit)
      {
         return (int) Enum.Parse(typeof(Subunit), subunit.ToString());
      }

      /// <summary>
      /// Compares the current instance of type SodiumChloride with another instance of the same type
      /// </summary>
      /// <returns>Less than zero, zero or greater than zero.</returns>
      /// <param name="obj">The other instance</param>
      public int CompareTo(object obj)
      {
         if(obj is SodiumChloride)
         {
            return mValue.CompareTo(((SodiumChloride)obj).mValue);
         }
         else
         {
		 	 throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "SodiumChloride"));
         }
      }

      /// <summary>
      /// Compares the current instance of type SodiumChloride with another instance of the same type
      /// </summary>
      /// <returns>Less than zero, zero or greater than zero.</returns>
      /// <param name="other">The other instance</param>
      public int CompareTo(SodiumChloride other)
      {
          return mValue.CompareTo(other.mValue);
      }

      /// <summary>
      /// Gets the hashcode for SodiumChloride
      /// </summary>
      /// <returns>The hashcode</returns>
      public override int GetHashCode()
      {
          return mValue.GetHashCode();
      }

      /// <summary>
      /// Indicates whether the current instance of type SodiumChloride is equal to another object
      /// </summary>
      /// <param name="obj">An object to compare with this instance</param>
      /// <returns><c>true</c> if <c>obj</c> is equal to the current instance; otherwise, <c>false</c>.</returns>
      public override bool Equals(object obj)
      {
         return (obj is SodiumChloride && (this == (SodiumChloride)obj));
      }
      
      /// <summary>
      /// Equality for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      /// <returns><c>true</c> if <c>obj</c> is equal to the current instance; otherwise, <c>false</c>.</returns>
      public static bool operator==(SodiumChloride l, SodiumChloride r)
      {
         return Math.Abs(l.mValue - r.mValue) == 0;
      }

      /// <summary>
      /// Inequality for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static bool operator!=(SodiumChloride l, SodiumChloride r)
      {
         return Math.Abs(l.mValue - r.mValue) > 0;
      }
      
      /// <summary>
      /// Less than for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static bool operator<(SodiumChloride l, SodiumChloride r)
      {
         return l.mValue<r.mValue;
      }
      
      /// <summary>
      /// Less than or equal to for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static bool operator<=(SodiumChloride l, SodiumChloride r)
      {
         return l.mValue<=r.mValue || l==r;
      }
      
      /// <summary>
      /// Greater than or equal to for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static bool operator>=(SodiumChloride l, SodiumChloride r)
      {
         return l.mValue>=r.mValue || l==r;
      }

      /// <summary>
      /// Greater than to for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static bool operator>(SodiumChloride l, SodiumChloride r)
      {
         return l.mValue>r.mValue;
      }

      /// <summary>
      /// Sum for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static SodiumChloride operator +(SodiumChloride l, SodiumChloride r)
      {
         return new SodiumChloride(l.mValue+r.mValue);
      }
      
      /// <summary>
      /// Negative value for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      public static SodiumChloride operator -(SodiumChloride l)
      {
         return new SodiumChloride(-l.mValue);
      }
      
      /// <summary>
      /// Difference for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static SodiumChloride operator -(SodiumChloride l, SodiumChloride r)
      {
         return new SodiumChloride(l.mValue-r.mValue);
      }
      
      /// <summary>
      /// Product for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static SodiumChloride operator *(SodiumChloride l, double r)
      {
         return new SodiumChloride(l.mValue*r);
      }
      
      public static SodiumChloride operator *(double l, SodiumChloride r)
      {
         return new SodiumChloride(l*r.mValue);
      }
      public static MassRate operator *(SodiumChloride l, MassRate r)
	  {
	 	 return l.mValue * r;
	  }
	
      public static MassRate operator *(MassRate l, SodiumChloride r)
	  {
	 	 return l * r.mValue;
	  }
	
      public static Mass operator *(SodiumChloride l, Mass r)
	  {
	 	 return l.mValue * r;
	  }
	
      public static Mass operator *(Mass l, SodiumChloride r)
	  {
	 	 return l * r.mValue;
	  }
	
      
      /// <summary>
      /// Quotient for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static SodiumChloride operator /(SodiumChloride l, double r)
      {
         return new SodiumChloride(l.mValue/r);
      }
      
      /// <summary>
      /// Quotient for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static double operator /(SodiumChloride l, SodiumChloride r)
      {
         return l.mValue/r.mValue;
      }
      
      /// <summary>
      /// Remainder for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static SodiumChloride operator %(SodiumChloride l, SodiumChloride r)
      {
         return new SodiumChloride(l.mValue%r.mValue);
      }

		

      /// <summary>
      /// Minimum value for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static SodiumChloride Min(SodiumChloride l, SodiumChloride r)
      {
		 if(l.mValue>r.mValue)
		 {
         return r;
		 }
         return l;
      }
  
      /// <summary>
      /// Maximum value for SodiumChloride
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static SodiumChloride Max(SodiumChloride l, SodiumChloride r)
      {
		 if(l.mValue>=r.mValue)
		 {
         return l;
		 }
         return r;
      }

	/// <summary>
	/// The subunits for SodiumChloride
	/// </summary>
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
		MilliEquivalentPerLiter = 10,
	}
}
}
#pragma warning restore 1591
