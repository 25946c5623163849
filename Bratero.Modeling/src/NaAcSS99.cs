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
	/// NaAcSS99
	/// </summary>
	[DataContract]
	[GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	public struct NaAcSS99 : ISpecies, IFormattable, IComparable, IComparable<NaAcSS99>, IScalar<SpeciesSubunit>
	{
		public enum Subunit
		{
			MassFraction,
			Percent,
			Ppm,
			Ppb,
			MilligramPerLiter,
			MicrogramPerLiter
		}

		public const string SHORT_NAME = "NaAcSS99";
			public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
				Abbreviations.ResourceManager,
				Descriptions.ResourceManager,
				new[]
				{
					1d, // massFraction
					1.0E-2, // percent
					1.0E-6, // ppm
					1.0E-9, // ppb
					1.0E-6, // milligramPerLiter
					1.0E-9, // microgramPerLiter
				}
			);

			[DataMember]
			internal double mValue;

			internal NaAcSS99(double value)
			{
				mValue = value;
			}

			private static readonly MolarMass mWeight = FORMULA_WEIGHT;

			internal static MolarMass EQUIVALENT_WEIGHT
			{
				get { return new MolarMass(95.16676, MolarMass.Subunit.gram_per_mole); }
			}

			internal static MolarMass FORMULA_WEIGHT
			{
				get { return new MolarMass(95.16676, MolarMass.Subunit.gram_per_mole); }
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
				get { return 0; }
			}

			public string Name
			{
				get { return Names.NaAcSS99; }
			}

			public string ShortName
			{
				get { return SHORT_NAME; }
			}

			public SpeciesType Type
			{
				get { return SpeciesType.Other; }
			}

			public static readonly NaAcSS99 Zero = new NaAcSS99(0d);

			public SpeciesSubunit AvailableSubunits
			{
				get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
			}

			#region Constructor(s)

			/// <summary>
			/// NaAcSS99
			/// </summary>
			/// <param name="value"></param>
			/// <param name="subunit"></param>
			public NaAcSS99(double value, SpeciesSubunit subunit)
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
			/// Converts this NaAcSS99 concentration-ness to a pure MolarConcentration, given a solvent with a defined Density. 
			/// </summary>
			public MolarConcentration ToMolarConcentration(Density solvent)
			{
				return mValue * solvent / Weight;
			}

			/// <summary>
			/// Converts a MolarConcentration to NaAcSS99, given a solvent with a defined Density.
			/// </summary>
			public static NaAcSS99 FromMolarConcentration(MolarConcentration concentration, Density solvent)
			{
				return new NaAcSS99(concentration * mWeight / solvent);
			}

			ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
			{
				return FromMolarConcentration(concentration, solvent);
			}


			#endregion	

			#region Density-ness

			/// <summary>
			/// Converts this NaAcSS99 concentration-ness to a Density, given a substance with a Density.
			/// </summary>
			public Density ToDensity(Density substanceDensity)
			{
				return mValue * substanceDensity;
			}

			/// <summary>
			/// Converts a density to a NaAcSS99, given a substance with a given Density.
			/// </summary>
			public static NaAcSS99 FromDensity(Density speciesDensity, Density substanceDensity)
			{
				return new NaAcSS99(speciesDensity / substanceDensity);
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
				if (obj is NaAcSS99)
					return mValue.CompareTo(((NaAcSS99)obj).mValue);

				throw new ArgumentException(
					string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME)
				);
			}

			public int CompareTo(NaAcSS99 other)
			{
				return mValue.CompareTo(other.mValue);
			}

			public override int GetHashCode()
			{
				return mValue.GetHashCode();
			}

			public override bool Equals(object obj)
			{
				return (obj is NaAcSS99 && this == (NaAcSS99)obj);
			}

			#endregion Object Methods

			#region Mathematical operators

			#region relational operators

			public static bool operator ==(NaAcSS99 l, NaAcSS99 r) { return Math.Abs(l.mValue - r.mValue) == 0; }

			public static bool operator !=(NaAcSS99 l, NaAcSS99 r) { return Math.Abs(l.mValue - r.mValue) > 0; }

			public static bool operator <(NaAcSS99 l, NaAcSS99 r) { return l.mValue < r.mValue; }

			public static bool operator <=(NaAcSS99 l, NaAcSS99 r) { return l.mValue <= r.mValue || l == r; }

			public static bool operator >=(NaAcSS99 l, NaAcSS99 r) { return l.mValue >= r.mValue || l == r; }

			public static bool operator >(NaAcSS99 l, NaAcSS99 r) { return l.mValue > r.mValue; }

			#endregion relational operators


			public static NaAcSS99 operator +(NaAcSS99 l, NaAcSS99 r) { return new NaAcSS99(l.mValue + r.mValue); }

			public static NaAcSS99 operator -(NaAcSS99 l) { return new NaAcSS99(-l.mValue); }

			public static NaAcSS99 operator -(NaAcSS99 l, NaAcSS99 r) { return new NaAcSS99(l.mValue - r.mValue); }



			#region scalars

			public static NaAcSS99 operator *(NaAcSS99 l, double r) { return new NaAcSS99(l.mValue * r); }

			public static NaAcSS99 operator *(double l, NaAcSS99 r) { return new NaAcSS99(l * r.mValue); }

			#endregion scalars

			#region Weight-ness

			public static MassRate operator *(NaAcSS99 l, MassRate r) { return l.mValue * r; }
			
			public static MassRate operator *(MassRate l, NaAcSS99 r) { return l * r.mValue; }


			#endregion

			public static NaAcSS99 operator /(NaAcSS99 l, double r) { return new NaAcSS99(l.mValue / r); }

			public static double operator /(NaAcSS99 l, NaAcSS99 r) { return l.mValue / r.mValue; }

			public static NaAcSS99 operator %(NaAcSS99 l, NaAcSS99 r) { return new NaAcSS99(l.mValue % r.mValue); }

			#endregion Mathematical operators

			public static NaAcSS99 Min(NaAcSS99 l, NaAcSS99 r) { return l.mValue > r.mValue ? r : l; }

			public static NaAcSS99 Max(NaAcSS99 l, NaAcSS99 r) { return l.mValue >= r.mValue ? l : r; }
		}
}
