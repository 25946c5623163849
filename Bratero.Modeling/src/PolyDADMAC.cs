using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;

using Bratero.Modeling.Species;

using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[GeneratedCode("Bratero.Modeling.Species", "1.0")]
	[DataContract]
	public struct PolyDADMAC : ISpecies, IFormattable, IComparable, IComparable<PolyDADMAC>, IScalar<SpeciesSubunit>
	{
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 1.0, 0.01, 0.000001, 0.000000001, 0.000001, 0.000000001);

		public const string SHORT_NAME = "Polyquat";

		[DataMember]
		internal double mValue;

		internal PolyDADMAC(double value)
		{
			this.mValue = value;
		}

		// This table is for ionic species
		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get
			{
				return new MolarMass(161.6744, MolarMass.Subunit.gram_per_mole);
			}
		}

		// This table is for non-ionic species
		internal static MolarMass FORMULA_WEIGHT
		{
			get
			{
				return new MolarMass(161.6744, MolarMass.Subunit.gram_per_mole);
			}
		}

		private static readonly MolarMass mWeight = new MolarMass(161.6744, MolarMass.Subunit.gram_per_mole);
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

        // This is the charge of the equivalent weight as defined in the table above; so it acknowledges the effect of mixing weights and equivalent weights
		public int Charge
		{
			get
			{
				return 1;
			}
		}

		public string Name
		{
			get
			{
				return Names.PolyDADMAC;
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

		public PolyDADMAC(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) {}

		public double this [SpeciesSubunit subunit]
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
			return (ISpecies)(this * factor);
		}

		public string Description(SpeciesSubunit subunit)
		{
			return Conversions.Description(ToTypeSubunit(subunit));
		}

		// String output should ALWAYS use SpeciesProperties.ConcentrationFormat
		public override string ToString()
		{
			return Conversions.ToString(mValue, null, null);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return Conversions.ToString(mValue, format, provider);
		}

		/// <summary>
		/// Calculates this species molar concentration in a solvent.
		/// </summary>
		/// <param name="solvent">the density of the solvent</param>
		/// <returns>A molar concentration.</returns>
		public MolarConcentration ToMolarConcentration(Density solvent)
		{
			return (this.mValue * solvent) / Weight;
		}

		/// <summary>
		/// Calculates this species from a molar concentration in a solvent.
		/// </summary>
		/// <param name="concentration">A molar concentration</param>
		/// <param name="solvent">the density of the solvent</param>
		/// <returns>A species with an absolute concentration.</returns>
		public static PolyDADMAC FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new PolyDADMAC((concentration * mWeight) / solvent);
		}

		ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return FromMolarConcentration(concentration, solvent);
		}

		/// <summary>
		/// Calculates this species density, from this species concentration and the density of another substance, in which this species is dissolved.
		/// </summary>
		/// <param name="substanceDensity">the density of the substance, in which this species is dissolved</param>
		/// <returns>A density.</returns>
		public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity)
		{
			return this.mValue * substanceDensity;
		} // ToDensity

		/// <summary>
		/// Calculates this species from a density concentration and the density of another substance, in which this species is dissolved.
		/// </summary>
		/// <param name="speciesDensity">the density concentration of this species</param>
		/// <param name="substanceDensity">the density of the substance, in which this species is dissolved</param>
		/// <returns>A species.</returns>
		public static PolyDADMAC FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity)
		{
			return new PolyDADMAC(speciesDensity / substanceDensity);
		} // FromDensity

		ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity)
		{
			return FromDensity(speciesDensity, substanceDensity);
		} // ISpecies.FromDensity

		public enum Subunit
		{
			MassFraction = 0, Percent, Ppm, Ppb, MilligramPerLiter, MicrogramPerLiter
		}

		private static int ToTypeSubunit(SpeciesSubunit subunit)
		{
            // Horrible hack; I need a valid member from the corresponding enum from which I can get the numeric value
            // There seems to be no better way of doing it, unless I employ reflection; This is like breaking a fly on the wheel really
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
		}

		#region Implementation of IComparable
		public int CompareTo(object obj)
		{
			if(obj is PolyDADMAC)
			{
				return mValue.CompareTo(((PolyDADMAC)obj).mValue);
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "PolyDADMAC"));
		}

		#endregion // Implementation of IComparable

		#region Implementation of IComparable<PolyDADMAC>
		public int CompareTo(PolyDADMAC other)
		{
			return mValue.CompareTo(other.mValue);
		}

		#endregion // Implementation of IComparable<PolyDADMAC>

		#region Operator Support --> __hash__, __eq__, __ne__, __lt__, __gt__, __le__, __ge__
		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj != null && obj is PolyDADMAC)
			{
				return this == (PolyDADMAC)obj;
			}
			return false;
		}
		
		/// <summary>
		/// Equality test.
		/// </summary>
		/// <param name="l">Left operand of type PolyDADMAC</param>
		/// <param name="r">Right operand of type PolyDADMAC</param>
		/// <returns>
		/// <c>true</c> if both fractions are equal; <c>false</c> otherwise.
		/// </returns>
		public static bool operator == (PolyDADMAC l, PolyDADMAC r)
		{
			return Math.Abs(l.mValue - r.mValue) == 0d;
		}

		/// <summary>
		/// Inequality test.
		/// </summary>
		/// <param name="l">Left operand of type PolyDADMAC</param>
		/// <param name="r">Right operand of type PolyDADMAC</param>
		/// <returns>
		/// <c>true</c> if the fractions differ; <c>false</c> otherwise.
		/// </returns>
		public static bool operator != (PolyDADMAC l, PolyDADMAC r)
		{
			return Math.Abs(l.mValue - r.mValue) > 0d;
		}

		/// <summary>
		/// Less than operator.
		/// </summary>
		/// <param name="l">Left operand of type PolyDADMAC</param>
		/// <param name="r">Right operand of type PolyDADMAC</param>
		/// <returns>
		/// <c>true</c> if l is strictly less than r; <c>false</c> otherwise.
		/// </returns>
		public static bool operator < (PolyDADMAC l, PolyDADMAC r)
		{
			return l.mValue < r.mValue;
		}
		
		/// <summary>
		/// Less then or equal operator.
		/// </summary>
		/// <param name="l">Left operand of type PolyDADMAC</param>
		/// <param name="r">Right operand of type PolyDADMAC</param>
		/// <returns>
		/// <c>true</c> if l is less than or equal to r; <c>false</c> otherwise.
		/// </returns>
		public static bool operator <= (PolyDADMAC l, PolyDADMAC r)
		{
			return (l.mValue <= r.mValue) || (l == r);
		}
		
		/// <summary>
		/// Greater then or equal operator.
		/// </summary>
		/// <param name="l">Left operand of type PolyDADMAC</param>
		/// <param name="r">Right operand of type PolyDADMAC</param>
		/// <returns>
		/// <c>true</c> if l is greater than or equal to r; <c>false</c> otherwise.
		/// </returns>
		public static bool operator >= (PolyDADMAC l, PolyDADMAC r)
		{
			return (l.mValue >= r.mValue) || (l == r);
		}
		
		/// <summary>
		/// Greater than operator.
		/// </summary>
		/// <param name="l">Left operand of type PolyDADMAC</param>
		/// <param name="r">Right operand of type PolyDADMAC</param>
		/// <returns>
		/// <c>true</c> if l is strictly greater than r; <c>false</c> otherwise.
		/// </returns>
		public static bool operator > (PolyDADMAC l, PolyDADMAC r)
		{
			return l.mValue > r.mValue;
		}

		#endregion // Operator Support --> __hash__, __eq__, __ne__, __lt__, __gt__, __le__, __ge__

		#region Arithmetic Operator Support --> __add__, __sub__, __mul__, __div__, __mod__

		/// <summary>
		/// Addition operator
		/// </summary>
		/// <param name="l">Left PolyDADMAC operand</param>
		/// <param name="r">Right PolyDADMAC operand</param>
		/// <returns>Sum of the operands</returns>
		public static PolyDADMAC operator + (PolyDADMAC l, PolyDADMAC r)
		{
			return new PolyDADMAC(l.mValue + r.mValue);
		}

		/// <summary>
		/// Unary negation operator
		/// </summary>
		/// <param name="l">Left PolyDADMAC operand that is negated</param>
		/// <returns>The negated operand</returns>
		public static PolyDADMAC operator - (PolyDADMAC l)
		{
			return new PolyDADMAC(-l.mValue);
		}

		/// <summary>
		/// Subtraction operator
		/// </summary>
		/// <param name="l">Left PolyDADMAC operand</param>
		/// <param name="r">Right PolyDADMAC operand</param>
		/// <returns>Difference of the operands</returns>
		public static PolyDADMAC operator - (PolyDADMAC l, PolyDADMAC r)
		{
			return new PolyDADMAC(l.mValue - r.mValue);
		}

		/// <summary>
		/// Multiplication operator
		/// </summary>
		/// <param name="l">Left PolyDADMAC operand</param>
		/// <param name="r">Factor</param>
		/// <returns>Multiplication product of the PolyDADMAC operand and the factor</returns>
		public static PolyDADMAC operator * (PolyDADMAC l, double r)
		{
			return new PolyDADMAC(l.mValue * r);
		}

		/// <summary>
		/// Multiplication operator
		/// </summary>
		/// <param name="l">Factor</param>
		/// <param name="r">Right PolyDADMAC operand</param>
		/// <returns>Multiplication product of the PolyDADMAC operand and the factor</returns>
		public static PolyDADMAC operator * (double l, PolyDADMAC r)
		{
			return new PolyDADMAC(l * r.mValue);
		}

		/// <summary>
		/// Multiplication operator
		/// </summary>
		/// <param name="l">Left PolyDADMAC operand</param>
		/// <param name="r">Right MassRate operand</param>
		/// <returns>Multiplication product of the PolyDADMAC operand and the factor</returns>
		public static MassRate operator * (PolyDADMAC l, MassRate r)
		{
			return l.mValue * r;
		}

		/// <summary>
		/// Multiplication operator
		/// </summary>
		/// <param name="l">Left MassRate operand</param>
		/// <param name="r">Right PolyDADMAC operand</param>
		/// <returns>Multiplication product of the PolyDADMAC operand and the factor</returns>
		public static MassRate operator * (MassRate l, PolyDADMAC r)
		{
			return l * r.mValue;
		}

		/// <summary>
		/// Division operator
		/// </summary>
		/// <param name="l">Dividend</param>
		/// <param name="r">Divisor</param>
		/// <returns>Quotient of the PolyDADMAC operand and the divisor</returns>
		public static PolyDADMAC operator / (PolyDADMAC l, double r)
		{
			return new PolyDADMAC(l.mValue / r);
		}

		/// <summary>
		/// Division operator
		/// </summary>
		/// <param name="l">Dividend</param>
		/// <param name="r">Divisor</param>
		/// <returns>Ratio of the operands</returns>
		public static double operator / (PolyDADMAC l, PolyDADMAC r)
		{
			return l.mValue / r.mValue;
		}

		/// <summary>
		/// Modulus operator.
		/// </summary>
		/// <remarks>
		/// There is no built in function in SIUnit, and that looks like a hole!!???!!!
		/// </remarks>
		/// <param name="l">Dividend</param>
		/// <param name="r">Divisor</param>
		/// <returns>The remainder of the division PolyDADMAC with PolyDADMAC as operands</returns>
		public static PolyDADMAC operator % (PolyDADMAC l, PolyDADMAC r)
		{
			return new PolyDADMAC(l.mValue % r.mValue);
		}

		#endregion // Operator Support --> __add__, __sub__, __mul__, __div__, __mod__

		#region Member Fields

		/// <summary>Default initialization</summary>
		public static readonly PolyDADMAC Zero = new PolyDADMAC(0);

		#endregion // Member Fields

		#region Class-specific Methods
		/// <summary>
		/// Get the minimum of the operands
		/// </summary>
		public static PolyDADMAC Min(PolyDADMAC l, PolyDADMAC r)
		{
			return l.mValue > r.mValue ? r : l;
		}
		
		/// <summary>
		/// Get the maximum of the operands
		/// </summary>
		public static PolyDADMAC Max(PolyDADMAC l, PolyDADMAC r)
		{
			return l.mValue >= r.mValue ? l : r;
		}

		#endregion // Class-specific Methods
	}
}
