#pragma warning disable 1591

namespace Velrirel.Numerics.SI
{
	using System;
	using System.Runtime.Serialization;
	using System.Diagnostics;
	using System.CodeDom.Compiler;
	
	/// <summary>
	/// * mol/m3
	/// </summary>
	[DebuggerDisplay("{mValue} mol/m^3}")]
	[GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
	[DataContractAttribute]
	public struct MolarConcentration: IComparable, IComparable<MolarConcentration>, IScalar<MolarConcentration.Subunit>, IFormattable
	{
		public static readonly Dimensions Dimensions = new Dimensions(-3, 0, 0, 0, 0, 1, 0);
		
		public static readonly Conversion<Subunit> Conversions
			= new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 1.0, 1000.0, 1000.0, 1000.0);

		/// <summary>
		/// Invalid subunit; do not pass as a real subunit
		/// </summary>
		const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		public enum Subunit
		{
			/// <summary>
			/// mol/m3
			/// </summary>
			mole_per_cubic_meter = 0,

			/// <summary>
			/// mol/dm3
			/// </summary>
			mole_per_cubic_decimeter = 1,

			/// <summary>
			/// mol/l
			/// </summary>
			mole_per_liter = 2,

			/// <summary>
			/// M
			/// </summary>
			molar = 3
		}
		
		[DataMemberAttribute]
		internal readonly double mValue;
		
		internal MolarConcentration(double value)
		{
			mValue = value;
		}
		
		public static Density operator*( MolarConcentration l, MolarMass r )
		{
			return new Density(l.mValue * r.mValue);
		}
		
		public static MolalConcentration operator*( MolarConcentration l, SpecificVolume r )
		{
			return new MolalConcentration(l.mValue * r.mValue);
		}
		
		public static Density operator/( MolarConcentration l, MolalConcentration r )
		{
			return new Density(l.mValue / r.mValue);
		}
		
		public static MolalConcentration operator/( MolarConcentration l, Density r )
		{
			return new MolalConcentration(l.mValue / r.mValue);
		}
		
		public MolarConcentration(double value, Subunit subunit)
			: this(Conversions.ToBase(value, (int)subunit))
		{
		}
		
		public double this[Subunit subunit]
		{
			get { return Conversions.FromBase(mValue, (int)subunit); }
		}

		public string Name
		{
			get { return Names.MolarConcentration; }
		}
		
		public string Abbreviation(Subunit subunit)
		{
			return Conversions.Abbreviation((int)subunit);
		}
		
		public string Description(Subunit subunit)
		{
			return Conversions.Description((int)subunit);
		}
		
		public override string ToString()
		{
			return Conversions.ToString(mValue, null, null);
		}
		
		public string ToString(string format, IFormatProvider provider)
		{
			return Conversions.ToString(mValue, format, provider);
		}

		public string ToString(string format, IFormatProvider provider, Subunit subunit)
		{
			return Conversions.ToString(mValue, format, provider, subunit);
		}

		public static MolarConcentration Parse(string s)
		{
			return Parse(s, null, null, INVALID_SUBUNIT);
		}
		
		public static MolarConcentration Parse( string s, IFormatProvider provider )
		{
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}
		
		public static MolarConcentration Parse(string s, string format, IFormatProvider provider)
		{
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}
		
		public static MolarConcentration Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new MolarConcentration(Conversions.Parse(s, format, provider, subunit));
		}

		public static bool TryParse(string s, out MolarConcentration result)
		{
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}
		
		public static bool TryParse( string s, IFormatProvider provider, out MolarConcentration result )
		{
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}
		
		public static bool TryParse(string s, string format, IFormatProvider provider, out MolarConcentration result)
		{
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}
		
		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out MolarConcentration result)
		{
			double value;
			
			if (Conversions.TryParse(s, format, provider, subunit, out value))
			{
				result = new MolarConcentration(value);
				return true;
			}
			else
			{
				result = MolarConcentration.Zero;
				return false;
			}
		}

		public int CompareTo(object obj)
		{
			if (obj is MolarConcentration)
				return mValue.CompareTo((obj as MolarConcentration?).Value.mValue);
			else
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "MolarConcentration"));
		}

		public int CompareTo(MolarConcentration other)
		{
			return mValue.CompareTo(other.mValue);
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return obj is MolarConcentration && this == (MolarConcentration)obj;
		}

		public static MolarConcentration Abs(MolarConcentration value)
		{
			return new MolarConcentration(Math.Abs(value.mValue));
		}

		public static MolarConcentration Round(MolarConcentration value, MolarConcentration interval)
		{
			return new MolarConcentration(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue));
		}

		public static MolarConcentration Round(MolarConcentration value, MolarConcentration interval, MidpointRounding mode)
		{
			return new MolarConcentration(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode));
		}

		public static MolarConcentration Floor(MolarConcentration value, MolarConcentration interval)
		{
			return new MolarConcentration(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue));
		}

		public static MolarConcentration Ceiling(MolarConcentration value, MolarConcentration interval)
		{
			return new MolarConcentration(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue));
		}
		
		public static readonly MolarConcentration Zero = new MolarConcentration(0);

		public static bool operator==( MolarConcentration l, MolarConcentration r )
		{
			return l.mValue == r.mValue;
		}
		
		public static bool operator!=( MolarConcentration l, MolarConcentration r )
		{
			return l.mValue != r.mValue;
		}
		
		public static bool operator<( MolarConcentration l, MolarConcentration r )
		{
			return l.mValue < r.mValue;
		}
		
		public static bool operator<=( MolarConcentration l, MolarConcentration r )
		{
			return l.mValue <= r.mValue;
		}
		
		public static bool operator>=( MolarConcentration l, MolarConcentration r )
		{
			return l.mValue >= r.mValue;
		}
		
		public static bool operator>( MolarConcentration l, MolarConcentration r )
		{
			return l.mValue > r.mValue;
		}
		
		public static MolarConcentration operator+( MolarConcentration l, MolarConcentration r )
		{
			return new MolarConcentration(l.mValue + r.mValue);
		}
		
		public static MolarConcentration operator-( MolarConcentration l )
		{
			return new MolarConcentration(-l.mValue);
		}
		
		public static MolarConcentration operator-( MolarConcentration l, MolarConcentration r )
		{
			return new MolarConcentration(l.mValue - r.mValue);
		}
		
		public static MolarConcentration operator*( MolarConcentration l, double r )
		{
			return new MolarConcentration(l.mValue * r);
		}
		
		public static MolarConcentration operator*( double l, MolarConcentration r )
		{
			return new MolarConcentration(l * r.mValue);
		}
		
		public static MolarConcentration operator/( MolarConcentration l, double r )
		{
			return new MolarConcentration(l.mValue / r);
		}
		
		public static double operator/( MolarConcentration l, MolarConcentration r )
		{
			return l.mValue / r.mValue;
		}
		
		public static MolarConcentration operator%( MolarConcentration l, MolarConcentration r )
		{
			return new MolarConcentration(l.mValue % r.mValue);
		}
		
		public static explicit operator Scalar( MolarConcentration l )
		{
			return new Scalar(l.mValue, Dimensions);
		}
		
		public static explicit operator MolarConcentration( Scalar s )
		{
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Velrirel.Properties.Resources.DimensionalMismatch);
			
			return new MolarConcentration(s.Value);
		}
	}
}

#pragma warning restore 1591
