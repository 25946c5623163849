#pragma warning disable 1591

namespace Velrirel.Numerics.SI
{
	using System;
	using System.Runtime.Serialization;
	using System.Diagnostics;
	using System.CodeDom.Compiler;
	
	/// <summary>
	/// J/(mol * K)
	/// </summary>
	[DebuggerDisplay("{mValue} J/(mol · K)")]
	[GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
	[DataContractAttribute]
	public struct MolarHeatCapacity: IComparable, IComparable<MolarHeatCapacity>, IScalar<MolarHeatCapacity.Subunit>, IFormattable
	{
		public static readonly Dimensions Dimensions = new Dimensions(2, 1, -2, -1, 0, -1, 0);
		
		public static readonly MolarHeatCapacity UniversalGasConstant = new MolarHeatCapacity(8.3144598);
		
		public static readonly Conversion<Subunit> Conversions
			= new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 1.0);

		/// <summary>
		/// Invalid subunit; do not pass as a real subunit
		/// </summary>
		const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		public enum Subunit
		{
			/// <summary>
			/// molar heat capacity
			/// </summary>
			joule_per_mole_kelvin = 0
		}
		
		[DataMemberAttribute]
		internal readonly double mValue;
		
		internal MolarHeatCapacity(double value)
		{
			mValue = value;
		}
		
		public static SpecificHeatCapacity operator/( MolarHeatCapacity l, MolarMass r )
		{
			return new SpecificHeatCapacity(l.mValue / r.mValue);
		}
		
		public static MolarMass operator/( MolarHeatCapacity l, SpecificHeatCapacity r )
		{
			return new MolarMass(l.mValue / r.mValue);
		}
		
		public static Entropy operator*( MolarHeatCapacity l, ChemicalAmount r )
		{
			return new Entropy(l.mValue * r.mValue);
		}
		
		public MolarHeatCapacity(double value, Subunit subunit)
			: this(Conversions.ToBase(value, (int)subunit))
		{
		}
		
		public double this[Subunit subunit]
		{
			get { return Conversions.FromBase(mValue, (int)subunit); }
		}

		public string Name
		{
			get { return Names.MolarHeatCapacity; }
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

		public static MolarHeatCapacity Parse(string s)
		{
			return Parse(s, null, null, INVALID_SUBUNIT);
		}
		
		public static MolarHeatCapacity Parse( string s, IFormatProvider provider )
		{
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}
		
		public static MolarHeatCapacity Parse(string s, string format, IFormatProvider provider)
		{
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}
		
		public static MolarHeatCapacity Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new MolarHeatCapacity(Conversions.Parse(s, format, provider, subunit));
		}

		public static bool TryParse(string s, out MolarHeatCapacity result)
		{
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}
		
		public static bool TryParse( string s, IFormatProvider provider, out MolarHeatCapacity result )
		{
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}
		
		public static bool TryParse(string s, string format, IFormatProvider provider, out MolarHeatCapacity result)
		{
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}
		
		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out MolarHeatCapacity result)
		{
			double value;
			
			if (Conversions.TryParse(s, format, provider, subunit, out value))
			{
				result = new MolarHeatCapacity(value);
				return true;
			}
			else
			{
				result = MolarHeatCapacity.Zero;
				return false;
			}
		}

		public int CompareTo(object obj)
		{
			if (obj is MolarHeatCapacity)
				return mValue.CompareTo((obj as MolarHeatCapacity?).Value.mValue);
			else
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "MolarHeatCapacity"));
		}

		public int CompareTo(MolarHeatCapacity other)
		{
			return mValue.CompareTo(other.mValue);
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return obj is MolarHeatCapacity && this == (MolarHeatCapacity)obj;
		}

		public static MolarHeatCapacity Abs(MolarHeatCapacity value)
		{
			return new MolarHeatCapacity(Math.Abs(value.mValue));
		}

		public static MolarHeatCapacity Round(MolarHeatCapacity value, MolarHeatCapacity interval)
		{
			return new MolarHeatCapacity(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue));
		}

		public static MolarHeatCapacity Round(MolarHeatCapacity value, MolarHeatCapacity interval, MidpointRounding mode)
		{
			return new MolarHeatCapacity(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode));
		}

		public static MolarHeatCapacity Floor(MolarHeatCapacity value, MolarHeatCapacity interval)
		{
			return new MolarHeatCapacity(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue));
		}

		public static MolarHeatCapacity Ceiling(MolarHeatCapacity value, MolarHeatCapacity interval)
		{
			return new MolarHeatCapacity(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue));
		}
		
		public static readonly MolarHeatCapacity Zero = new MolarHeatCapacity(0);

		public static bool operator==( MolarHeatCapacity l, MolarHeatCapacity r )
		{
			return l.mValue == r.mValue;
		}
		
		public static bool operator!=( MolarHeatCapacity l, MolarHeatCapacity r )
		{
			return l.mValue != r.mValue;
		}
		
		public static bool operator<( MolarHeatCapacity l, MolarHeatCapacity r )
		{
			return l.mValue < r.mValue;
		}
		
		public static bool operator<=( MolarHeatCapacity l, MolarHeatCapacity r )
		{
			return l.mValue <= r.mValue;
		}
		
		public static bool operator>=( MolarHeatCapacity l, MolarHeatCapacity r )
		{
			return l.mValue >= r.mValue;
		}
		
		public static bool operator>( MolarHeatCapacity l, MolarHeatCapacity r )
		{
			return l.mValue > r.mValue;
		}
		
		public static MolarHeatCapacity operator+( MolarHeatCapacity l, MolarHeatCapacity r )
		{
			return new MolarHeatCapacity(l.mValue + r.mValue);
		}
		
		public static MolarHeatCapacity operator-( MolarHeatCapacity l )
		{
			return new MolarHeatCapacity(-l.mValue);
		}
		
		public static MolarHeatCapacity operator-( MolarHeatCapacity l, MolarHeatCapacity r )
		{
			return new MolarHeatCapacity(l.mValue - r.mValue);
		}
		
		public static MolarHeatCapacity operator*( MolarHeatCapacity l, double r )
		{
			return new MolarHeatCapacity(l.mValue * r);
		}
		
		public static MolarHeatCapacity operator*( double l, MolarHeatCapacity r )
		{
			return new MolarHeatCapacity(l * r.mValue);
		}
		
		public static MolarHeatCapacity operator/( MolarHeatCapacity l, double r )
		{
			return new MolarHeatCapacity(l.mValue / r);
		}
		
		public static double operator/( MolarHeatCapacity l, MolarHeatCapacity r )
		{
			return l.mValue / r.mValue;
		}
		
		public static MolarHeatCapacity operator%( MolarHeatCapacity l, MolarHeatCapacity r )
		{
			return new MolarHeatCapacity(l.mValue % r.mValue);
		}
		
		public static explicit operator Scalar( MolarHeatCapacity l )
		{
			return new Scalar(l.mValue, Dimensions);
		}
		
		public static explicit operator MolarHeatCapacity( Scalar s )
		{
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Velrirel.Properties.Resources.DimensionalMismatch);
			
			return new MolarHeatCapacity(s.Value);
		}
	}
}

#pragma warning restore 1591
