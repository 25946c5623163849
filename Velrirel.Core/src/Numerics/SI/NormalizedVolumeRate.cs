#pragma warning disable 1591

namespace Velrirel.Numerics.SI
{
	using System;
	using System.Runtime.Serialization;
	using System.Diagnostics;
	using System.CodeDom.Compiler;
	
	/// <summary>
	/// Nm3/s (20 °C and 1 atm, dry)
	/// </summary>
	[DebuggerDisplay("{mValue} Nm^3/s (20 °C 1 atm, dry)")]
	[GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
	[DataContractAttribute]
	public struct NormalizedVolumeRate: IComparable, IComparable<NormalizedVolumeRate>, IScalar<NormalizedVolumeRate.Subunit>, IFormattable
	{
		public static readonly Dimensions Dimensions = new Dimensions(3, 0, -1, 0, 0, 0, 0);
		
		public static readonly Conversion<Subunit> Conversions
			= new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 1.0, 0.000471947443836996, 0.00000022273358047441, 0.00000786577984719116, 0.00000000786577984719116, 7.86577984719116e-12, 0.000000000188778716332588, 2.22733580474412e-10, 3599997.44, 0.00000786577984719116, 0.000277777916666667, 0.00000786577984719116, 0.00000000786577984719116, 7.86577984719116e-12, 0.000000000188778716332588, 2.22733580474412e-10, 1.15740741e-05);

		/// <summary>
		/// Invalid subunit; do not pass as a real subunit
		/// </summary>
		const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		public enum Subunit
		{
			/// <summary>
			/// SI
			/// </summary>
			normal_cubic_meter_per_second_20C_1atm_dry = 0,

			/// <summary>
			/// SCFM
			/// </summary>
			standard_cubic_feet_per_minute_68F_1atm_dry = 1,

			/// <summary>
			/// Nm3/h
			/// </summary>
			[ObsoleteAttribute] normal_cubic_meter_per_hour = 2,

			/// <summary>
			/// SCFH
			/// </summary>
			[ObsoleteAttribute] standard_cubic_feet_per_hour = 3,

			/// <summary>
			/// kSCFH
			/// </summary>
			[ObsoleteAttribute] thousand_standard_cubic_feet_per_hour = 4,

			/// <summary>
			/// MSCFH
			/// </summary>
			[ObsoleteAttribute] million_standard_cubic_feet_per_hour = 5,

			/// <summary>
			/// MSCFD
			/// </summary>
			[ObsoleteAttribute] million_standard_cubic_feet_per_day = 6,

			/// <summary>
			/// kNm3/h
			/// </summary>
			[ObsoleteAttribute] kilo_normal_cubic_meter_per_hour = 7,

			/// <summary>
			/// Ndam³/h
			/// </summary>
			normal_cubic_decameter_per_hour_20C_1atm_dry = 8,

			/// <summary>
			/// ft3/h (68°F and 1atm)
			/// </summary>
			cubic_foot_per_hour_68F_1atm = 9,

			/// <summary>
			/// Nm³/h (20°C and 1atm)
			/// </summary>
			normal_cubic_meter_per_hour_20C_1atm = 10,

			/// <summary>
			/// SCFH (68°F and 1atm)
			/// </summary>
			standard_cubic_foot_per_hour_68F_1atm = 11,

			/// <summary>
			/// kSCFH (68°F and 1atm)
			/// </summary>
			thousand_standard_cubic_foot_per_hour_68F_1atm = 12,

			/// <summary>
			/// MMSCFH (68°F and 1atm)
			/// </summary>
			million_standard_cubic_foot_per_hour_68F_1atm = 13,

			/// <summary>
			/// MSCFD (68°F and 1atm)
			/// </summary>
			million_standard_cubic_foot_per_day_68F_1atm = 14,

			/// <summary>
			/// kNm³/h (20°C and 1atm)
			/// </summary>
			kilo_normal_cubic_meter_per_hour_20C_1atm = 15,

			/// <summary>
			/// Nm3/d (20 °C and 1 atm, dry)
			/// </summary>
			normal_cubic_meter_per_day_20C_1atm_dry = 16
		}
		
		[DataMemberAttribute]
		internal readonly double mValue;
		
		internal NormalizedVolumeRate(double value)
		{
			mValue = value;
		}
		
		public NormalizedVolumeRate(double value, Subunit subunit)
			: this(Conversions.ToBase(value, (int)subunit))
		{
		}
		
		public double this[Subunit subunit]
		{
			get { return Conversions.FromBase(mValue, (int)subunit); }
		}

		public string Name
		{
			get { return Names.NormalizedVolumeRate; }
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

		public static NormalizedVolumeRate Parse(string s)
		{
			return Parse(s, null, null, INVALID_SUBUNIT);
		}
		
		public static NormalizedVolumeRate Parse( string s, IFormatProvider provider )
		{
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}
		
		public static NormalizedVolumeRate Parse(string s, string format, IFormatProvider provider)
		{
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}
		
		public static NormalizedVolumeRate Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new NormalizedVolumeRate(Conversions.Parse(s, format, provider, subunit));
		}

		public static bool TryParse(string s, out NormalizedVolumeRate result)
		{
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}
		
		public static bool TryParse( string s, IFormatProvider provider, out NormalizedVolumeRate result )
		{
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}
		
		public static bool TryParse(string s, string format, IFormatProvider provider, out NormalizedVolumeRate result)
		{
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}
		
		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out NormalizedVolumeRate result)
		{
			double value;
			
			if (Conversions.TryParse(s, format, provider, subunit, out value))
			{
				result = new NormalizedVolumeRate(value);
				return true;
			}
			else
			{
				result = NormalizedVolumeRate.Zero;
				return false;
			}
		}

		public int CompareTo(object obj)
		{
			if (obj is NormalizedVolumeRate)
				return mValue.CompareTo((obj as NormalizedVolumeRate?).Value.mValue);
			else
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "NormalizedVolumeRate"));
		}

		public int CompareTo(NormalizedVolumeRate other)
		{
			return mValue.CompareTo(other.mValue);
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return obj is NormalizedVolumeRate && this == (NormalizedVolumeRate)obj;
		}

		public static NormalizedVolumeRate Abs(NormalizedVolumeRate value)
		{
			return new NormalizedVolumeRate(Math.Abs(value.mValue));
		}

		public static NormalizedVolumeRate Round(NormalizedVolumeRate value, NormalizedVolumeRate interval)
		{
			return new NormalizedVolumeRate(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue));
		}

		public static NormalizedVolumeRate Round(NormalizedVolumeRate value, NormalizedVolumeRate interval, MidpointRounding mode)
		{
			return new NormalizedVolumeRate(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode));
		}

		public static NormalizedVolumeRate Floor(NormalizedVolumeRate value, NormalizedVolumeRate interval)
		{
			return new NormalizedVolumeRate(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue));
		}

		public static NormalizedVolumeRate Ceiling(NormalizedVolumeRate value, NormalizedVolumeRate interval)
		{
			return new NormalizedVolumeRate(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue));
		}
		
		public static readonly NormalizedVolumeRate Zero = new NormalizedVolumeRate(0);

		public static bool operator==( NormalizedVolumeRate l, NormalizedVolumeRate r )
		{
			return l.mValue == r.mValue;
		}
		
		public static bool operator!=( NormalizedVolumeRate l, NormalizedVolumeRate r )
		{
			return l.mValue != r.mValue;
		}
		
		public static bool operator<( NormalizedVolumeRate l, NormalizedVolumeRate r )
		{
			return l.mValue < r.mValue;
		}
		
		public static bool operator<=( NormalizedVolumeRate l, NormalizedVolumeRate r )
		{
			return l.mValue <= r.mValue;
		}
		
		public static bool operator>=( NormalizedVolumeRate l, NormalizedVolumeRate r )
		{
			return l.mValue >= r.mValue;
		}
		
		public static bool operator>( NormalizedVolumeRate l, NormalizedVolumeRate r )
		{
			return l.mValue > r.mValue;
		}
		
		public static NormalizedVolumeRate operator+( NormalizedVolumeRate l, NormalizedVolumeRate r )
		{
			return new NormalizedVolumeRate(l.mValue + r.mValue);
		}
		
		public static NormalizedVolumeRate operator-( NormalizedVolumeRate l )
		{
			return new NormalizedVolumeRate(-l.mValue);
		}
		
		public static NormalizedVolumeRate operator-( NormalizedVolumeRate l, NormalizedVolumeRate r )
		{
			return new NormalizedVolumeRate(l.mValue - r.mValue);
		}
		
		public static NormalizedVolumeRate operator*( NormalizedVolumeRate l, double r )
		{
			return new NormalizedVolumeRate(l.mValue * r);
		}
		
		public static NormalizedVolumeRate operator*( double l, NormalizedVolumeRate r )
		{
			return new NormalizedVolumeRate(l * r.mValue);
		}
		
		public static NormalizedVolumeRate operator/( NormalizedVolumeRate l, double r )
		{
			return new NormalizedVolumeRate(l.mValue / r);
		}
		
		public static double operator/( NormalizedVolumeRate l, NormalizedVolumeRate r )
		{
			return l.mValue / r.mValue;
		}
		
		public static NormalizedVolumeRate operator%( NormalizedVolumeRate l, NormalizedVolumeRate r )
		{
			return new NormalizedVolumeRate(l.mValue % r.mValue);
		}
		
		public static explicit operator Scalar( NormalizedVolumeRate l )
		{
			return new Scalar(l.mValue, Dimensions);
		}
		
		public static explicit operator NormalizedVolumeRate( Scalar s )
		{
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Velrirel.Properties.Resources.DimensionalMismatch);
			
			return new NormalizedVolumeRate(s.Value);
		}
	}
}

#pragma warning restore 1591
