#region Imports

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

#endregion

namespace Bratero.Modeling.Species
{
	[GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
	[DebuggerDisplayAttribute("{this[SpeciesSubunit.Ppm]} ppm")]
	[DataContractAttribute]
	public struct Sulfamate : ISpecies, IFormattable, IComparable, IComparable<Sulfamate>, IScalar<SpeciesSubunit>
	{
		#region Types

		public enum Subunit
		{
			/// <summary>
			/// kg kg^-1
			/// </summary>
			MassFraction,
			/// <summary>
			/// %
			/// </summary>
			Percent,
			/// <summary>
			/// ppm
			/// </summary>
			Ppm,
			/// <summary>
			/// ppb
			/// </summary>
			Ppb,
			/// <summary>
			/// mg l^-1
			/// </summary>
			MilligramPerLiter,
			/// <summary>
			/// µg l^-1
			/// </summary>
			MicrogramPerLiter,
			/// <summary>
			/// mg CaCO3 as l^-1
			/// </summary>
			PpmAsCaCO3
		}

		#endregion
		#region Constants

		/// <summary>
		/// Da
		/// </summary>
		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get { return new MolarMass(96.08678,MolarMass.Subunit.gram_per_mole); }
		}

		/// <summary>
		/// Da
		/// </summary>
		internal static MolarMass FORMULA_WEIGHT
		{
			get { return new MolarMass(96.08678, MolarMass.Subunit.gram_per_mole); }
		}

		/// <summary>
		/// The name used for code generation
		/// </summary>
		public const string SHORT_NAME = "Sulfamate";

		#endregion
		#region Static

		private static readonly MolarMass mWeight=new MolarMass(96.08678,MolarMass.Subunit.gram_per_mole);

		/// <summary>
		/// Predefined 0
		/// </summary>
		public static readonly Sulfamate Zero=new Sulfamate(0);

		/// <summary>
		/// Unit converter
		/// </summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager,
			Descriptions.ResourceManager,
            1, // MassFraction 
			0.01, // Percent 
			1e-6, // Ppm 
			1e-9, // Ppb 
			1e-6, // MilligramPerLiter 
			1e-9, // MicrogramPerLiter 
			Sulfamate.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6 // PpmAsCaCO3 
		);
		#endregion
		#region Properties

		/// <summary>
		/// Gets the molecular weight associated with this species
		/// </summary>
		public MolarMass Weight
		{
			get { return mWeight; }
		}
		/// <summary>
		/// Gets the equivalent weight associated with this species
		/// </summary>
		public MolarMass EquivalentWeight
		{
			get { return EQUIVALENT_WEIGHT; }
		}
		/// <summary>
		/// Gets the ionic charge associated with this species
		/// </summary>
		public int Charge
		{
			get { return -1; }
		}

		/// <summary>
		/// Gets the name
		/// </summary>
		public string Name
		{
			get { return Bratero.Modeling.Species.Names.Sulfamate; }
		}
		/// <summary>
		/// Gets the short name
		/// </summary>
		public string ShortName
		{
			get { return Sulfamate.SHORT_NAME; }
		}
		public SpeciesType Type
		{
			get { return SpeciesType.Anion; }
		}

		/// <summary>
		/// Gets the subunits available for this species, which will be a subset of SpeciesSubunit
		/// </summary>
		public SpeciesSubunit AvailableSubunits
		{
			get
			{
				return SpeciesSubunit.Percent | 
					SpeciesSubunit.Ppm | 
					SpeciesSubunit.Ppb | 
					SpeciesSubunit.PpmAsCaCO3 | 
					SpeciesSubunit.MilligramPerLiter | 
					SpeciesSubunit.MicrogramPerLiter;
			}
		}

		#endregion
		#region Fields

		[DataMemberAttribute]
		internal double mValue;

		#endregion
		#region Constructors

		internal Sulfamate(double value)
		{
			mValue=value;
		}
		/// <summary>
		/// Create a new Sulfamate from a floating point representation in the specified subunit
		/// </summary>
		/// <param name="value">Floating point value</param>
		/// <param name="subunit">Subunit of the value</param>
		public Sulfamate(double value,SpeciesSubunit subunit)
			: this(Sulfamate.Conversions.ToBase(value, Sulfamate.ToTypeSubunit(subunit)))
		{
		}

		#endregion
		#region Methods
		
		/// <summary>
		/// Gets the value in the specified subunit
		/// </summary>
		public double this[SpeciesSubunit subunit]
		{
			get { return Sulfamate.Conversions.FromBase(mValue, Sulfamate.ToTypeSubunit(subunit)); }
		}

		/// <summary>
		/// Gets the abbreviation for the specified subunit
		/// </summary>
		/// <param name="subunit">Subunit</param>
		public string Abbreviation(SpeciesSubunit subunit)
		{
			return Sulfamate.Conversions.Abbreviation(Sulfamate.ToTypeSubunit(subunit));
		}
		ISpecies ISpecies.ApplyFactor(double factor)
		{
			return this*factor;
		}
		/// <summary>
		/// Gets the description for the specified subunit
		/// </summary>
		/// <param name="subunit">Subunit</param>
		public string Description(SpeciesSubunit subunit)
		{
			return Sulfamate.Conversions.Description(Sulfamate.ToTypeSubunit(subunit));
		}
		/// <summary>
		/// Gets the string representation using the default format
		/// </summary>
		public override string ToString()
		{
			return Sulfamate.Conversions.ToString(mValue, null, null);
		}
		/// <summary>
		/// Gets the string representation using the specified format
		/// </summary>
		public string ToString(string format,IFormatProvider provider)
		{
			return Sulfamate.Conversions.ToString(mValue, format, provider);
		}

		/// <summary>
		/// Converts to a molar concentration given the solvent density in kg L^-1
		/// </summary>
		public MolarConcentration ToMolarConcentration(Density solvent)
		{
			return mValue*solvent/Weight;
		}
		/// <summary>
		/// Converts from a molar concentration given the solvent density in kg L^-1
		/// </summary>
		public static Sulfamate FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new Sulfamate((concentration * Sulfamate.mWeight) / solvent);
		}
		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return Sulfamate.FromMolarConcentration(concentration, solvent);
		}

		/// <summary>
		/// Converts to density in kg L^-1
		/// </summary>
		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}

		/// <summary>
		/// Converts from density in kg L^-1
		/// </summary>
		public static Sulfamate FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new Sulfamate(speciesDensity / substanceDensity);
		}
		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return Sulfamate.FromDensity(speciesDensity, substanceDensity);
		}

		private static int ToTypeSubunit(SpeciesSubunit subunit)
		{
			return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
		}
		#endregion
		#region IComparable

		public int CompareTo(object obj)
		{
			if(obj is Sulfamate)
			{
				return mValue.CompareTo(((Sulfamate)obj).mValue);
			}

			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,Exceptions.MustBeOfType,Sulfamate.SHORT_NAME));
		}

		public int CompareTo(Sulfamate other)
		{
			return mValue.CompareTo(other.mValue);
		}

		#endregion
		#region Object overloads

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return obj is Sulfamate && this==(Sulfamate)obj;
		}

		#endregion
		#region Operators

		/// <summary>
		/// Equals
		/// </summary>
		public static bool operator==(Sulfamate l,Sulfamate r)
		{
			return Math.Abs(l.mValue-r.mValue)==0;
		}
		/// <summary>
		/// Not equals
		/// </summary>
		public static bool operator!=(Sulfamate l,Sulfamate r)
		{
			return Math.Abs(l.mValue-r.mValue)>0;
		}
		/// <summary>
		/// Less than
		/// </summary>
		public static bool operator<(Sulfamate l,Sulfamate r)
		{
			return l.mValue<r.mValue;
		}
		/// <summary>
		/// Less than or equal to
		/// </summary>
		public static bool operator<=(Sulfamate l,Sulfamate r)
		{
			return l.mValue<=r.mValue||l==r;
		}
		/// <summary>
		/// Greater than or equal to
		/// </summary>
		public static bool operator>=(Sulfamate l,Sulfamate r)
		{
			return l.mValue>=r.mValue||l==r;
		}
		/// <summary>
		/// Greater than
		/// </summary>
		public static bool operator>(Sulfamate l,Sulfamate r)
		{
			return l.mValue>r.mValue;
		}
	
		/// <summary>
		/// Add
		/// </summary>
		public static Sulfamate operator+(Sulfamate l,Sulfamate r)
		{
			return new Sulfamate(l.mValue+r.mValue);
		}
		/// <summary>
		/// Negative
		/// </summary>
		public static Sulfamate operator-(Sulfamate l)
		{
			return new Sulfamate(-l.mValue);
		}
		/// <summary>
		/// Subtract
		/// </summary>
		public static Sulfamate operator-(Sulfamate l,Sulfamate r)
		{
			return new Sulfamate(l.mValue-r.mValue);
		}
		/// <summary>
		/// Multiply
		/// </summary>
		public static Sulfamate operator*(Sulfamate l,double r)
		{
			return new Sulfamate(l.mValue*r);
		}
		/// <summary>
		/// Multiply
		/// </summary>
		public static Sulfamate operator*(double l,Sulfamate r)
		{
			return new Sulfamate(l*r.mValue);
		}
		/// <summary>
		/// Multiply
		/// </summary>
		public static MassRate operator*(Sulfamate l,MassRate r)
		{
			return l.mValue*r;
		}
		/// <summary>
		/// Multiply
		/// </summary>
		public static MassRate operator*(MassRate l,Sulfamate r)
		{
			return l*r.mValue;
		}
		/// <summary>
		/// Divide
		/// </summary>
		public static Sulfamate operator/(Sulfamate l,double r)
		{
			return new Sulfamate(l.mValue/r);
		}
		/// <summary>
		/// Divide
		/// </summary>
		public static double operator/(Sulfamate l,Sulfamate r)
		{
			return l.mValue/r.mValue;
		}
		/// <summary>
		/// Modulus
		/// </summary>
		public static Sulfamate operator%(Sulfamate l,Sulfamate r)
		{
			return new Sulfamate(l.mValue%r.mValue);
		}

		/// <summary>
		/// Min
		/// </summary>
		public static Sulfamate Min(Sulfamate l, Sulfamate r)
		{
			return l.mValue > r.mValue ? r : l;
		}
		/// <summary>
		/// Max
		/// </summary>
		public static Sulfamate Max(Sulfamate l, Sulfamate r)
		{
			return l.mValue >= r.mValue ? l : r;
		}
		#endregion
	}
}
