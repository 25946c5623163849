using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
	/// <summary>
	/// Species representing Meta Phosphate anion
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Bratero.Modeling.Species", "1.0")]
	[DataContract]
	[DebuggerDisplay("{this[SpeciesSubunit.PpmAsPO4]} ppm as PO4")]
	public struct MetaPO4 : ISpecies, IFormattable, IComparable, IComparable<MetaPO4>, IScalar<SpeciesSubunit>
	{
		internal const int NUM_P_IONS = 1;
		/// <summary>
		/// Shortened version of the species name
		/// </summary>
		public const string SHORT_NAME = "metaPO4";

		[DataMember]
		internal double mValue;

		internal MetaPO4(double value)
		{
			mValue = value;
		}

		/// <summary>
		/// Addition operator that returns the sum of the inputs
		/// </summary>
		/// <param name="l">Left parameter (instance of <see cref="MetaPO4"/> </param>
		/// <param name="r">Right parameter (instance of <see cref="Orthophosphate"/> </param>
		/// <returns>Instance of <see cref="TotalInorganicPhosphate"/> representing the sum </returns>
		public static TotalInorganicPhosphate operator +(MetaPO4 l, Orthophosphate r)
		{
			return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.Ppm], SpeciesSubunit.PpmAsPO4);
		}
		/// <summary>
		/// Addition operator that returns the sum of the inputs
		/// </summary>
		/// <param name="l">Left parameter (instance of <see cref="MetaPO4"/> </param>
		/// <param name="r">Right parameter (instance of <see cref="Polyphosphate"/> </param>
		/// <returns>Instance of <see cref="TotalInorganicPhosphate"/> representing the sum </returns>
		public static TotalInorganicPhosphate operator +(MetaPO4 l, Polyphosphate r)
		{
			return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
		}
		/// <summary>
		/// Addition operator that returns the sum of the inputs
		/// </summary>
		/// <param name="l">Left parameter (instance of <see cref="MetaPO4"/> </param>
		/// <param name="r">Right parameter (instance of <see cref="Pyrophosphate"/> </param>
		/// <returns>Instance of <see cref="TotalInorganicPhosphate"/> representing the sum </returns>
		public static TotalInorganicPhosphate operator +(MetaPO4 l, Pyrophosphate r)
		{
			return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
		}
		/// <summary>
		/// Addition operator that returns the sum of the inputs
		/// </summary>
		/// <param name="l">Left parameter (instance of <see cref="MetaPO4"/> </param>
		/// <param name="r">Right parameter (instance of <see cref="HexametaPO4"/> </param>
		/// <returns>Instance of <see cref="TotalInorganicPhosphate"/> representing the sum </returns>
		public static TotalInorganicPhosphate operator +(MetaPO4 l, HexametaPO4 r)
		{
			return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
		}

		/// <summary>
		/// Equivalent weight of this species (used when converting counter species (like calcium))
		/// </summary>
		internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(78.97196, MolarMass.Subunit.gram_per_mole); } }

		/// <summary>
		/// Formula weight of this species
		/// </summary>
		internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(78.97196, MolarMass.Subunit.gram_per_mole); } }
		
		/// <summary>
		/// Weight of the species
		/// </summary>
		public MolarMass Weight { get { return mWeight; } }
		
		/// <summary>
		/// Equivalent weight of the species
		/// </summary>
		public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
		
		/// <summary>
		/// Charge of the species
		/// </summary>
		public int Charge { get { return -1; } }

		/// <summary>
		/// Type of the species
		/// </summary>
		public SpeciesType Type { get { return SpeciesType.Anion; } }

		/// <summary>
		/// Name of the species
		/// </summary>
		public string Name { get { return Names.MetaPO4; } }
		
		/// <summary>
		/// Shortened version of the species name
		/// </summary>
		public string ShortName { get { return SHORT_NAME; } }
		
		/// <summary>
		/// Available subunits to express the amount of this species
		/// </summary>
		public SpeciesSubunit AvailableSubunits
		{
			get
			{
				return SpeciesSubunit.Ppm
					 | SpeciesSubunit.PpmAsP
					 | SpeciesSubunit.PpmAsPO4
					 | SpeciesSubunit.PpmAsCaCO3
					 | SpeciesSubunit.MilligramPerLiter
					 | SpeciesSubunit.MilligramPerLiterAsP
				;
			}
		}

		/// <summary>
		/// Initializing constructor
		/// </summary>
		/// <param name="value">Amount</param>
		/// <param name="subunit">Subunit that the value is expressed in</param>
		public MetaPO4(double value, SpeciesSubunit subunit)
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{
		}

		/// <summary>
		/// Indexer to get the value expressed in the desired subunit
		/// </summary>
		/// <param name="subunit">Desired subunit</param>
		/// <returns>Amount of the species expressed in the desired subunit</returns>
		public double this[SpeciesSubunit subunit]
		{
			get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
		}

		/// <summary>
		/// Abbreviation of the desired subunit
		/// </summary>
		/// <param name="subunit">Desired subunit</param>
		/// <returns>String representing the abbreviation of the subunit</returns>
		public string Abbreviation(SpeciesSubunit subunit)
		{
			return Conversions.Abbreviation(ToTypeSubunit(subunit));
		}
		ISpecies ISpecies.ApplyFactor(double factor) { return (ISpecies)(this * factor); }

		/// <summary>
		/// Description of the desired subunit
		/// </summary>
		/// <param name="subunit">Desired subunit</param>
		/// <returns>Description of the subunit</returns>
		public string Description(SpeciesSubunit subunit)
		{
			return Conversions.Description(ToTypeSubunit(subunit));
		}

		/// <summary>
		/// String representation of the amount (expressed in mass fraction)
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return Conversions.ToString(mValue, null, null);
		}

		/// <summary>
		/// String representation of the amount (expressed in mass fraction)
		/// </summary>
		/// <param name="format">Valid numeric format string</param>
		/// <param name="provider">Format provider</param>
		/// <returns>String representation of the species</returns>
		public string ToString(string format, IFormatProvider provider)
		{
			return Conversions.ToString(mValue, format, provider);
		}

		/// <summary>
		/// Conversion from this amount to molar concentration for the given substance (using the mass fraction of the species internally)
		/// </summary>
		/// <param name="solvent">Substance to use for conversion</param>
		/// <returns>Molar concentration of the species</returns>
		public MolarConcentration ToMolarConcentration(Density solvent)
		{
			return (mValue * solvent) / Weight;
		}

		/// <summary>
		/// Returns an instance from the given molar concentration
		/// </summary>
		/// <param name="concentration">Molar concentration to convert</param>
		/// <param name="solvent">Substance to convert with</param>
		/// <returns>The species representation of the given molar concentration</returns>
		public static MetaPO4 FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new MetaPO4((concentration * mWeight) / solvent);
		}

		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return (ISpecies)FromMolarConcentration(concentration, solvent); }

		/// <summary>
		/// Conversion from this amount to density for the given substance (considering this amount to be mass fraction)
		/// </summary>
		/// <param name="substanceDensity">Substance to use for conversion</param>
		/// <returns>Density of the species</returns>
		public Density ToDensity(Density substanceDensity)
		{
			return mValue * substanceDensity;
		}

		/// <summary>
		/// Returns an instance representing the given density
		/// </summary>
		/// <param name="speciesDensity">Density of the species</param>
		/// <param name="substanceDensity">Density of the substance to use for conversion</param>
		/// <returns>The species representation of the given density</returns>
		public static MetaPO4 FromDensity(Density speciesDensity, Density substanceDensity)
		{
			return new MetaPO4(speciesDensity / substanceDensity);
		}

		ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return (ISpecies)FromDensity(speciesDensity, substanceDensity); }
		
		private static int ToTypeSubunit(SpeciesSubunit subunit)
		{
			return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
		}

		/// <summary>
		/// Compares the current instance with another object of the same type
		/// </summary>
		/// <param name="obj">Object to compare</param>
		/// <returns>0 if alues are the same, -1 it is smaller and 1 if it is greater</returns>
		public int CompareTo(object obj)
		{
			if (obj is MetaPO4)
			{
				return mValue.CompareTo(((MetaPO4)obj).mValue);
			}
			else
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "MetaPO4"));
			}
		}

		/// <summary>
		/// Compares the current instance with another object of the same type
		/// </summary>
		/// <param name="other">The object to compare</param>
		/// <returns>0 if alues are the same, -1 it is smaller and 1 if it is greater</returns>
		public int CompareTo(MetaPO4 other)
		{
			return mValue.CompareTo(other.mValue);
		}
		/// <summary>
		/// Returns a hash code for the current value
		/// </summary>
		/// <returns>the hash code</returns>
		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}
		/// <summary>
		/// Determines whether the specified object is equal to the current object
		/// </summary>
		/// <param name="obj">The object to compare the current one</param>
		/// <returns><pre>true</pre> if objects are equal else <pre>false</pre></returns>
		public override bool Equals(object obj)
		{
			return obj is MetaPO4 && this == (MetaPO4)obj;
		}
		/// <summary>
		/// Determines whether the two given values are equal
		/// </summary>
		/// <param name="l">The left value</param>
		/// <param name="r">The right value</param>
		/// <returns><pre>true</pre> if objects are equal else <pre>false</pre></returns>
		public static bool operator == (MetaPO4 l, MetaPO4 r)
		{
			return Math.Abs(l.mValue - r.mValue) == 0;
		}
		/// <summary>
		/// Determines whether the two given values are not equal
		/// </summary>
		/// <param name="l">The left value</param>
		/// <param name="r">The right value</param>
		/// <returns><pre>false</pre> if objects are equal else <pre>true</pre></returns>
		public static bool operator != (MetaPO4 l, MetaPO4 r)
		{
			return Math.Abs(l.mValue - r.mValue) > 0;
		}
		/// <summary>
		/// Return if the left value is smaller than the right value.
		/// </summary>
		/// <param name="l"></param>
		/// <param name="r"></param>
		/// <returns></returns>
		public static bool operator <(MetaPO4 l, MetaPO4 r)
		{
			return l.mValue < r.mValue;
		}
		/// <summary>
		/// Return if the left value is smaller than the right value or the elemnts are equal.
		/// </summary>
		/// <param name="l"></param>
		/// <param name="r"></param>
		/// <returns></returns>
		public static bool operator <=(MetaPO4 l, MetaPO4 r)
		{
			return l.mValue <= r.mValue || l == r;
		}
		/// <summary>
		/// Return if the left value is greater than the right value or the elemnts are equal.
		/// </summary>
		/// <param name="l"></param>
		/// <param name="r"></param>
		/// <returns></returns>
		public static bool operator >=(MetaPO4 l, MetaPO4 r)
		{
			return l.mValue >= r.mValue || l == r;
		}
		/// <summary>
		/// Return if the left value is greater than the right value.
		/// </summary>
		/// <param name="l"></param>
		/// <param name="r"></param>
		/// <returns></returns>
		public static bool operator > (MetaPO4 l, MetaPO4 r)
		{
			return l.mValue > r.mValue;
		}
		/// <summary>
		/// Adds two values of the same type
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The sum of the two values</returns>
		public static MetaPO4 operator +(MetaPO4 l, MetaPO4 r)
		{
			return new MetaPO4(l.mValue + r.mValue);
		}
		/// <summary>
		/// Negates the operand
		/// </summary>
		/// <param name="l">Value</param>
		/// <returns>The negated value</returns>
		public static MetaPO4 operator -(MetaPO4 l)
		{
			return new MetaPO4(-l.mValue);
		}
		/// <summary>
		/// Subtracts the right operand from the left operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The difference of the two values</returns>
		public static MetaPO4 operator - (MetaPO4 l, MetaPO4 r)
		{
			return new MetaPO4(l.mValue - r.mValue);
		}
		/// <summary>
		/// Multiplies the left operand with the right operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The product of the two values</returns>
		public static MetaPO4 operator *(MetaPO4 l, double r)
		{
			return new MetaPO4(l.mValue * r);
		}
		/// <summary>
		/// Multiplies the left operand with the right operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The product of the two values</returns>
		public static MetaPO4 operator *(double l, MetaPO4 r)
		{
			return new MetaPO4(l * r.mValue);
		}
		/// <summary>
		/// Multiplies the left operand with the right operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The product of the two values</returns>
		public static Velrirel.Numerics.SI.MassRate operator *(MetaPO4 l, Velrirel.Numerics.SI.MassRate r)
		{
			return l.mValue * r;
		}
		/// <summary>
		/// Multiplies the left operand with the right operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The product of the two values</returns>
		public static Velrirel.Numerics.SI.MassRate operator *(Velrirel.Numerics.SI.MassRate l, MetaPO4 r)
		{
			return l * r.mValue;
		}
		/// <summary>
		/// Divides the left operand with the right operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The quotient of the two values</returns>
		public static MetaPO4 operator /(MetaPO4 l, double r)
		{
			return new MetaPO4(l.mValue / r);
		}
		/// <summary>
		/// Divides the left operand with the right operand
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The quotient of the two values</returns>
		public static double operator /(MetaPO4 l, MetaPO4 r)
		{
			return l.mValue / r.mValue;
		}
		/// <summary>
		/// Returns the remainder after division (left operand with the right operand)
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The remainder after two values are divided</returns>
		public static MetaPO4 operator %(MetaPO4 l, MetaPO4 r)
		{
			return new MetaPO4(l.mValue % r.mValue);
		}
		/// <summary>
		/// Returns the lower of the two values
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The lower of the value</returns>
		public static MetaPO4 Min(MetaPO4 l, MetaPO4 r)
		{
			return (l.mValue > r.mValue) ? r : l;
		}
		/// <summary>
		/// Returns the higher of the two values
		/// </summary>
		/// <param name="l">Left value</param>
		/// <param name="r">Right value</param>
		/// <returns>The higher of the value</returns>
		public static MetaPO4 Max(MetaPO4 l, MetaPO4 r)
		{
			return (l.mValue >= r.mValue) ? l : r;
		}

		/// <summary>
		/// Conversions between the subunits of this species
		/// </summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager,
			Descriptions.ResourceManager,
			new double[]
			{
				1,
				1e-6,
				FORMULA_WEIGHT / NUM_P_IONS / Phosphorus.FORMULA_WEIGHT * 1e-6,
				FORMULA_WEIGHT / NUM_P_IONS / Orthophosphate.FORMULA_WEIGHT * 1e-6,
				1e-6,
				FORMULA_WEIGHT / NUM_P_IONS / Phosphorus.FORMULA_WEIGHT * 1e-6,
				EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6
			});

		private static readonly MolarMass mWeight = new MolarMass(78.97196, MolarMass.Subunit.gram_per_mole);

		/// <summary>
		/// Zero amount of the species
		/// </summary>
		public static readonly MetaPO4 Zero = new MetaPO4(0);

		/// <summary>
		/// Subunits supported by this species
		/// </summary>
		public enum Subunit
		{
			/// <summary>Mass fraction</summary>
			MassFraction = 0,
			/// <summary>Parts per million</summary>
			Ppm = 1,
			/// <summary>Parts per million as P</summary>
			PpmAsP = 2,
			/// <summary>Parts per million as PO4</summary>
			PpmAsPO4 = 3,
			/// <summary>Milligram per liter</summary>
			MilligramPerLiter = 4,
			/// <summary>Milligram per liter as P</summary>
			MilligramPerLiterAsP = 5,
			/// <summary>Parts per million as CaCO3</summary>
			PpmAsCaCO3 = 6,
		}
	}
}
