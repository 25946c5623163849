using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System.Globalization;

namespace Bratero.Modeling.Species
{
	/// <summary>
	/// Nitrite
	/// </summary>
	[DataContract]
	[GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	public struct Nitrite : ISpecies, IFormattable, IComparable, IComparable<Nitrite>, IScalar<SpeciesSubunit>
	{
		public enum Subunit
		{
			MassFraction,
			Percent,
			Ppm,
			Ppb,
			PpmAsCaCO3,
			PpbAsCaCO3,
			MilligramPerLiter,
			MicrogramPerLiter,
			MilligramPerLiterAsCaCO3,
			MicrogramPerLiterAsCaCO3,
			PpmAsN,
			MilligramPerLiterAsN
		}

		public const string SHORT_NAME = "NO2";
			public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
				Abbreviations.ResourceManager,
				Descriptions.ResourceManager,
				new[]
				{
					1d, // massFraction
					1.0E-2, // percent
					1.0E-6, // ppm
					1.0E-9, // ppb
					EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0E-6, // ppmAsCaCO3
					EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0E-9, // ppbAsCaCO3
					1.0E-6, // milligramPerLiter
					1.0E-9, // microgramPerLiter
					EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0E-6, // milligramPerLiterAsCaCO3
					EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0E-9, // microgramPerLiterAsCaCO3
					FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1.0E-6, // ppmAsN
					FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1.0E-6, // milligramPerLiterAsN
				}
			);

			[DataMember]
			internal double mValue;

			internal Nitrite(double value)
			{
				mValue = value;
			}

			private static readonly MolarMass mWeight = FORMULA_WEIGHT;

			internal static MolarMass EQUIVALENT_WEIGHT
			{
				get { return new MolarMass(46.0055, MolarMass.Subunit.gram_per_mole); }
			}

			internal static MolarMass FORMULA_WEIGHT
			{
				get { return new MolarMass(46.0055, MolarMass.Subunit.gram_per_mole); }
			}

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
				get { return Names.Nitrite; }
			}

			public string ShortName
			{
				get { return SHORT_NAME; }
			}

			public SpeciesType Type
			{
				get { return SpeciesType.Anion; }
			}

			public static readonly Nitrite Zero = new Nitrite(0d);

			public SpeciesSubunit AvailableSubunits
			{
				get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpmAsN | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilligramPerLiterAsN; }
			}

			#region Constructor(s)

			/// <summary>
			/// Nitrite
			/// </summary>
			/// <param name="value"></param>
			/// <param name="subunit"></param>
			public Nitrite(double value, SpeciesSubunit subunit)
				: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
			{ }

			#endregion Constructor(s)

			#region Properties

			public double this[SpeciesSubunit subunit]
			{
				get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
			}

			#endregion Properties

			#region Public Methods

			public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }

			ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; }

			public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }

			#region ToString

			public override string ToString() { return Conversions.ToString(mValue, null, null); }

			public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

			#endregion ToString

			#region Concentration-ness

			/// <summary>
			/// Converts this Nitrite concentration-ness to a pure MolarConcentration, given a solvent with a defined Density. 
			/// </summary>
			public MolarConcentration ToMolarConcentration(Density solvent)
			{
				return mValue * solvent / Weight;
			}

			/// <summary>
			/// Converts a MolarConcentration to Nitrite, given a solvent with a defined Density.
			/// </summary>
			public static Nitrite FromMolarConcentration(MolarConcentration concentration, Density solvent)
			{
				return new Nitrite(concentration * mWeight / solvent);
			}

			ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
			{
				return FromMolarConcentration(concentration, solvent);
			}


			#endregion	

			#region Density-ness

			/// <summary>
			/// Converts this Nitrite concentration-ness to a Density, given a substance with a Density.
			/// </summary>
			public Density ToDensity(Density substanceDensity)
			{
				return mValue * substanceDensity;
			}

			/// <summary>
			/// Converts a density to a Nitrite, given a substance with a given Density.
			/// </summary>
			public static Nitrite FromDensity(Density speciesDensity, Density substanceDensity)
			{
				return new Nitrite(speciesDensity / substanceDensity);
			}

			ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
			{
				return FromDensity(speciesDensity, substanceDensity);
			}
			#endregion	

			#endregion Public Methods

			private static int ToTypeSubunit(SpeciesSubunit subunit)
			{
				return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
			}

			#region Object/IComparable methods

			public int CompareTo(object obj)
			{
				if (obj is Nitrite)
					return mValue.CompareTo(((Nitrite)obj).mValue);

				throw new ArgumentException(
					string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Nitrite")
				);
			}

			public int CompareTo(Nitrite other)
			{
				return mValue.CompareTo(other.mValue);
			}

			public override int GetHashCode()
			{
				return mValue.GetHashCode();
			}

			public override bool Equals(object obj)
			{
				return (obj is Nitrite && this == (Nitrite)obj);
			}

			#endregion Object Methods

			#region Mathematical operators

			#region relational operators

			public static bool operator ==(Nitrite l, Nitrite r) { return Math.Abs(l.mValue - r.mValue) == 0; }

			public static bool operator !=(Nitrite l, Nitrite r) { return Math.Abs(l.mValue - r.mValue) > 0; }

			public static bool operator <(Nitrite l, Nitrite r) { return l.mValue < r.mValue; }

			public static bool operator <=(Nitrite l, Nitrite r) { return l.mValue <= r.mValue || l == r; }

			public static bool operator >=(Nitrite l, Nitrite r) { return l.mValue >= r.mValue || l == r; }

			public static bool operator >(Nitrite l, Nitrite r) { return l.mValue > r.mValue; }

			#endregion relational operators


			public static Nitrite operator +(Nitrite l, Nitrite r) { return new Nitrite(l.mValue + r.mValue); }

			public static Nitrite operator -(Nitrite l) { return new Nitrite(-l.mValue); }

			public static Nitrite operator -(Nitrite l, Nitrite r) { return new Nitrite(l.mValue - r.mValue); }



			#region scalars

			public static Nitrite operator *(Nitrite l, double r) { return new Nitrite(l.mValue * r); }

			public static Nitrite operator *(double l, Nitrite r) { return new Nitrite(l * r.mValue); }

			#endregion scalars

			#region Weight-ness

			public static MassRate operator *(Nitrite l, MassRate r) { return l.mValue * r; }
			
			public static MassRate operator *(MassRate l, Nitrite r) { return l * r.mValue; }


			#endregion

			public static Nitrite operator /(Nitrite l, double r) { return new Nitrite(l.mValue / r); }

			public static double operator /(Nitrite l, Nitrite r) { return l.mValue / r.mValue; }

			public static Nitrite operator %(Nitrite l, Nitrite r) { return new Nitrite(l.mValue % r.mValue); }

			#endregion Mathematical operators

			public static Nitrite Min(Nitrite l, Nitrite r) { return l.mValue > r.mValue ? r : l; }

			public static Nitrite Max(Nitrite l, Nitrite r) { return l.mValue >= r.mValue ? l : r; }
		}
}
