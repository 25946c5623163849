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
using System.Threading;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Numerics;
#pragma warning disable 1591 // Xml comment missing

namespace Bratero.Modeling.Species
{
/// <summary>
/// Class Propylene
/// </summary>
[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
[GeneratedCode("Bratero.Modeling.Species", "1.0")]
[DataContract]
public struct Propylene : ISpecies, IFormattable, IComparable, IComparable<Propylene>, IScalar<SpeciesSubunit>
{
	/// <summary>
	/// The conversions for Propylene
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

	private static readonly MolarMass mWeight = new MolarMass(42.08, MolarMass.Subunit.gram_per_mole);

	/// <summary>
	/// The Provider.ShortName for Propylene
	/// </summary>
	public const string SHORT_NAME = "Propylene";

	[DataMember]
	internal double mValue;

	/// <summary>
	/// The state for Propylene
	/// </summary>
	public static readonly Propylene Zero = new Propylene(0);
	
	internal Propylene(double value)
	{
		mValue = value;
	}

	internal static MolarMass EQUIVALENT_WEIGHT
	{
		get
		{
			return new MolarMass(42.08, MolarMass.Subunit.gram_per_mole);
		}
	}

	internal static MolarMass FORMULA_WEIGHT
	{
		get
		{
			return new MolarMass(42.08, MolarMass.Subunit.gram_per_mole);
		}
	}

	/// <summary>
	/// The weight per mole for Propylene
	/// </summary>
	public MolarMass Weight
	{
		get { return mWeight; }
	}

	/// <summary>
	/// The equivalent weight per mole for Propylene
	/// </summary>
	public MolarMass EquivalentWeight
	{
		get { return EQUIVALENT_WEIGHT; }
	}
	
	/// <summary>
	/// The elemental charge state for Propylene
	/// </summary>
	public int Charge
	{
		get { return 0; }
	}
	
	public string Name 
	{
		get { return Names.Propylene; }
	}

	public string ShortName
	{
		get { return SHORT_NAME; }
	}

	public SpeciesType Type
	{
		get { return SpeciesType.Volatile; }
	}

	public SpeciesSubunit AvailableSubunits
	{
		get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilliEquivalentPerLiter; }
	}
	
	//InfiniteDilutionConductivityContribution and ConductivityContributionSlope for Propylene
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
	/// Creates a new instance of type Propylene
	/// </summary>
	/// <param name="value">The value</param>
	/// <param name="subunit">The subunit</param>
	public Propylene(double value, SpeciesSubunit subunit)
		: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
      {
      }

      /// <summary>
      /// Gets a value indicating the subunit for Propylene in the desired unit
      /// </summary>
      public double this[SpeciesSubunit subunit]
      {
         get
         {
            return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
         }
      }

      /// <summary>
      /// Gets the abbreviation for Propylene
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
		/// Gets the description for Propylene
		/// </summary>
		/// <param name="subunit">The subunit</param>
		public string Description(SpeciesSubunit subunit)
		{
			return Conversions.Description(ToTypeSubunit(subunit));
		}

      /// <summary>
      /// Gets the string in ppm for Propylene
      /// </summary>
	  public override string ToString()
      {
		   return Conversions.ToString(mValue, null, null);
      }

    
      /// <summary>
      /// Gets the string in an explicit format based on ppm for Propylene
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
      public static Propylene FromMolarConcentration(MolarConcentration concentration, Density solvent)
      {
         return new Propylene(concentration*mWeight/solvent);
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
		public static Propylene FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Propylene(speciesDensity/substanceDensity);
		}

 		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return FromDensity(speciesDensity, substanceDensity);
		}


      /// <summary>
      /// ToTypeSubunit for Propylene
      /// </summary>
      /// <param name="subunit">The subunit</param>
      private static int ToTypeSubunit(SpeciesSubunit subunit)
      {
         return (int) Enum.Parse(typeof(Subunit), subunit.ToString());
      }

      /// <summary>
      /// Compares the current instance of type Propylene with another instance of the same type
      /// </summary>
      /// <returns>Less than zero, zero or greater than zero.</returns>
      /// <param name="obj">The other instance</param>
      public int CompareTo(object obj)
      {
         if(obj is Propylene)
         {
            return mValue.CompareTo(((Propylene)obj).mValue);
         }
         else
         {
		 	 throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
         }
      }

      /// <summary>
      /// Compares the current instance of type Propylene with another instance of the same type
      /// </summary>
      /// <returns>Less than zero, zero or greater than zero.</returns>
      /// <param name="other">The other instance</param>
      public int CompareTo(Propylene other)
      {
          return mValue.CompareTo(other.mValue);
      }

      /// <summary>
      /// Gets the hashcode for Propylene
      /// </summary>
      /// <returns>The hashcode</returns>
      public override int GetHashCode()
      {
          return mValue.GetHashCode();
      }

      /// <summary>
      /// Indicates whether the current instance of type Propylene is equal to another object
      /// </summary>
      /// <param name="obj">An object to compare with this instance</param>
      /// <returns><c>true</c> if <c>obj</c> is equal to the current instance; otherwise, <c>false</c>.</returns>
      public override bool Equals(object obj)
      {
         return (obj is Propylene && (this == (Propylene)obj));
      }
      
      /// <summary>
      /// Equality for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      /// <returns><c>true</c> if <c>obj</c> is equal to the current instance; otherwise, <c>false</c>.</returns>
      public static bool operator==(Propylene l, Propylene r)
      {
         return Math.Abs(l.mValue - r.mValue) == 0;
      }

      /// <summary>
      /// Inequality for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static bool operator!=(Propylene l, Propylene r)
      {
         return Math.Abs(l.mValue - r.mValue) > 0;
      }
      
      /// <summary>
      /// Less than for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static bool operator<(Propylene l, Propylene r)
      {
         return l.mValue<r.mValue;
      }
      
      /// <summary>
      /// Less than or equal to for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static bool operator<=(Propylene l, Propylene r)
      {
         return l.mValue<=r.mValue || l==r;
      }
      
      /// <summary>
      /// Greater than or equal to for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static bool operator>=(Propylene l, Propylene r)
      {
         return l.mValue>=r.mValue || l==r;
      }

      /// <summary>
      /// Greater than to for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static bool operator>(Propylene l, Propylene r)
      {
         return l.mValue>r.mValue;
      }

      /// <summary>
      /// Sum for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static Propylene operator +(Propylene l, Propylene r)
      {
         return new Propylene(l.mValue+r.mValue);
      }
      
      /// <summary>
      /// Negative value for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      public static Propylene operator -(Propylene l)
      {
         return new Propylene(-l.mValue);
      }
      
      /// <summary>
      /// Difference for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static Propylene operator -(Propylene l, Propylene r)
      {
         return new Propylene(l.mValue-r.mValue);
      }
      
      /// <summary>
      /// Product for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static Propylene operator *(Propylene l, double r)
      {
         return new Propylene(l.mValue*r);
      }
      
      public static Propylene operator *(double l, Propylene r)
      {
         return new Propylene(l*r.mValue);
      }
      public static MassRate operator *(Propylene l, MassRate r)
	  {
	 	 return l.mValue * r;
	  }
	
      public static MassRate operator *(MassRate l, Propylene r)
	  {
	 	 return l * r.mValue;
	  }
	
      public static Mass operator *(Propylene l, Mass r)
	  {
	 	 return l.mValue * r;
	  }
	
      public static Mass operator *(Mass l, Propylene r)
	  {
	 	 return l * r.mValue;
	  }
	
      
      /// <summary>
      /// Quotient for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static Propylene operator /(Propylene l, double r)
      {
         return new Propylene(l.mValue/r);
      }
      
      /// <summary>
      /// Quotient for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static double operator /(Propylene l, Propylene r)
      {
         return l.mValue/r.mValue;
      }
      
      /// <summary>
      /// Remainder for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static Propylene operator %(Propylene l, Propylene r)
      {
         return new Propylene(l.mValue%r.mValue);
      }

		

      /// <summary>
      /// Minimum value for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static Propylene Min(Propylene l, Propylene r)
      {
		 if(l.mValue>r.mValue)
		 {
         return r;
		 }
         return l;
      }
  
      /// <summary>
      /// Maximum value for Propylene
      /// </summary>
      /// <param name="l">The left instance</param>
      /// <param name="r">The rite instance</param>
      public static Propylene Max(Propylene l, Propylene r)
      {
		 if(l.mValue>=r.mValue)
		 {
         return l;
		 }
         return r;
      }

	/// <summary>
	/// The subunits for Propylene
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
