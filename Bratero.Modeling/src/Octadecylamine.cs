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
	/// Octadecylamine
	/// </summary>
	[DataContract]
	[GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	public struct Octadecylamine : ISpecies, IFormattable, IComparable, IComparable<Octadecylamine>, IScalar<SpeciesSubunit>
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

		public const string SHORT_NAME = "ODA";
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

			internal Octadecylamine(double value)
			{
				mValue = value;
			}

			private static readonly MolarMass mWeight = FORMULA_WEIGHT;

			internal static MolarMass EQUIVALENT_WEIGHT
			{
				get { return new MolarMass(269.5128, MolarMass.Subunit.gram_per_mole); }
			}

			internal static MolarMass FORMULA_WEIGHT
			{
				get { return new MolarMass(269.5128, MolarMass.Subunit.gram_per_mole); }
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
				get { return 1; }
			}

			public string Name
			{
				get { return Names.Octadecylamine; }
			}

			public string ShortName
			{
				get { return SHORT_NAME; }
			}

			public SpeciesType Type
			{
				get { return SpeciesType.Other; }
			}

			public static readonly Octadecylamine Zero = new Octadecylamine(0d);

			public SpeciesSubunit AvailableSubunits
			{
				get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
			}

			#region Constructor(s)

			/// <summary>
			/// Octadecylamine
			/// </summary>
			/// <param name="value"></param>
			/// <param name="subunit"></param>
			public Octadecylamine(double value, SpeciesSubunit subunit)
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
			/// Converts this Octadecylamine concentration-ness to a pure MolarConcentration, given a solvent with a defined Density. 
			/// </summary>
			public MolarConcentration ToMolarConcentration(Density solvent)
			{
				return mValue * solvent / Weight;
			}

			/// <summary>
			/// Converts a MolarConcentration to Octadecylamine, given a solvent with a defined Density.
			/// </summary>
			public static Octadecylamine FromMolarConcentration(MolarConcentration concentration, Density solvent)
			{
				return new Octadecylamine(concentration * mWeight / solvent);
			}

			ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
			{
				return FromMolarConcentration(concentration, solvent);
			}


			#endregion	

			#region Density-ness

			/// <summary>
			/// Converts this Octadecylamine concentration-ness to a Density, given a substance with a Density.
			/// </summary>
			public Density ToDensity(Density substanceDensity)
			{
				return mValue * substanceDensity;
			}

			/// <summary>
			/// Converts a density to a Octadecylamine, given a substance with a given Density.
			/// </summary>
			public static Octadecylamine FromDensity(Density speciesDensity, Density substanceDensity)
			{
				return new Octadecylamine(speciesDensity / substanceDensity);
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
				if (obj is Octadecylamine)
					return mValue.CompareTo(((Octadecylamine)obj).mValue);

				throw new ArgumentException(
					string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Octadecylamine")
				);
			}

			public int CompareTo(Octadecylamine other)
			{
				return mValue.CompareTo(other.mValue);
			}

			public override int GetHashCode()
			{
				return mValue.GetHashCode();
			}

			public override bool Equals(object obj)
			{
				return (obj is Octadecylamine && this == (Octadecylamine)obj);
			}

			#endregion Object Methods

			#region Mathematical operators

			#region relational operators

			public static bool operator ==(Octadecylamine l, Octadecylamine r) { return Math.Abs(l.mValue - r.mValue) == 0; }

			public static bool operator !=(Octadecylamine l, Octadecylamine r) { return Math.Abs(l.mValue - r.mValue) > 0; }

			public static bool operator <(Octadecylamine l, Octadecylamine r) { return l.mValue < r.mValue; }

			public static bool operator <=(Octadecylamine l, Octadecylamine r) { return l.mValue <= r.mValue || l == r; }

			public static bool operator >=(Octadecylamine l, Octadecylamine r) { return l.mValue >= r.mValue || l == r; }

			public static bool operator >(Octadecylamine l, Octadecylamine r) { return l.mValue > r.mValue; }

			#endregion relational operators


			public static Octadecylamine operator +(Octadecylamine l, Octadecylamine r) { return new Octadecylamine(l.mValue + r.mValue); }

			public static Octadecylamine operator -(Octadecylamine l) { return new Octadecylamine(-l.mValue); }

			public static Octadecylamine operator -(Octadecylamine l, Octadecylamine r) { return new Octadecylamine(l.mValue - r.mValue); }



			#region scalars

			public static Octadecylamine operator *(Octadecylamine l, double r) { return new Octadecylamine(l.mValue * r); }

			public static Octadecylamine operator *(double l, Octadecylamine r) { return new Octadecylamine(l * r.mValue); }

			#endregion scalars

			#region Weight-ness

			public static MassRate operator *(Octadecylamine l, MassRate r) { return l.mValue * r; }
			
			public static MassRate operator *(MassRate l, Octadecylamine r) { return l * r.mValue; }


			#endregion

			public static Octadecylamine operator /(Octadecylamine l, double r) { return new Octadecylamine(l.mValue / r); }

			public static double operator /(Octadecylamine l, Octadecylamine r) { return l.mValue / r.mValue; }

			public static Octadecylamine operator %(Octadecylamine l, Octadecylamine r) { return new Octadecylamine(l.mValue % r.mValue); }

			#endregion Mathematical operators

			public static Octadecylamine Min(Octadecylamine l, Octadecylamine r) { return l.mValue > r.mValue ? r : l; }

			public static Octadecylamine Max(Octadecylamine l, Octadecylamine r) { return l.mValue >= r.mValue ? l : r; }
		}
}
