namespace Velrirel.Numerics.SI;

[System.Diagnostics.DebuggerDisplayAttribute("{mValue} kg/kg")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
[System.Runtime.Serialization.DataContractAttribute]
public struct SpecificHumidity : System.IComparable, System.IComparable<SpecificHumidity>, IScalar<SpecificHumidity.Subunit>, System.IFormattable
{
	public enum Subunit
	{
		kilogram_per_kilogram,
		gram_per_kilogram,
		grain_per_pound,
		pound_per_pound,
	}

	public static readonly Velrirel.Numerics.Dimensions Dimensions = new Velrirel.Numerics.Dimensions(0,0,0,0,0,0,0);
	public static readonly Velrirel.Numerics.Conversion<SpecificHumidity.Subunit> Conversions = new Velrirel.Numerics.ProportionalConversion<SpecificHumidity.Subunit>(Velrirel.Numerics.SI.Abbreviations.ResourceManager, Velrirel.Numerics.SI.Descriptions.ResourceManager, new double[] { 1, 1e-3, 1.428571e-4, 1 });
	public static readonly SpecificHumidity Zero = new SpecificHumidity(0);
	private const SpecificHumidity.Subunit INVALID_SUBUNIT = (SpecificHumidity.Subunit)(-1);
	[System.Runtime.Serialization.DataMemberAttribute]
	internal readonly double mValue;
	internal SpecificHumidity(double value)
	{
		this.mValue = value;
	}
	public static Velrirel.Numerics.SI.MassRate operator *(SpecificHumidity l, Velrirel.Numerics.SI.MassRate r)
	{
		return new Velrirel.Numerics.SI.MassRate(l.mValue*r.mValue);
	}
	public SpecificHumidity(double value, SpecificHumidity.Subunit subunit) : this(SpecificHumidity.Conversions.ToBase(value, (int)subunit))
	{
	}
	public double this[SpecificHumidity.Subunit subunit]
	{
		get
		{
			return SpecificHumidity.Conversions.FromBase(mValue, (int)subunit);
		}
	}
	public string Name
	{
		get
		{
			return Velrirel.Numerics.SI.Names.SpecificHumidity;
		}
	}
	public string Abbreviation(SpecificHumidity.Subunit subunit)
	{
		return SpecificHumidity.Conversions.Abbreviation((int)subunit);
	}
	public string Description(SpecificHumidity.Subunit subunit)
	{
		return SpecificHumidity.Conversions.Description((int)subunit);
	}
	public override string ToString()
	{
		return SpecificHumidity.Conversions.ToString(mValue, null, null);
	}
	public string ToString(string format, System.IFormatProvider provider)
	{
		return SpecificHumidity.Conversions.ToString(mValue, format, provider);
	}
	public string ToString(string format, System.IFormatProvider provider, SpecificHumidity.Subunit subunit)
	{
		return SpecificHumidity.Conversions.ToString(mValue, format, provider, subunit);
	}
	public static SpecificHumidity Parse(string s)
	{
		return SpecificHumidity.Parse(s, null, null, INVALID_SUBUNIT);
	}
	public static SpecificHumidity Parse(string s, System.IFormatProvider provider)
	{
		return SpecificHumidity.Parse(s, null, provider, INVALID_SUBUNIT);
	}
	public static SpecificHumidity Parse(string s, string format, System.IFormatProvider provider)
	{
		return SpecificHumidity.Parse(s, format, provider, INVALID_SUBUNIT);
	}
	public static SpecificHumidity Parse(string s, string format, System.IFormatProvider provider, SpecificHumidity.Subunit subunit)
	{
		return new SpecificHumidity(SpecificHumidity.Conversions.Parse(s, format, provider, subunit));
	}
	public static bool TryParse(string s, out SpecificHumidity result)
	{
		return SpecificHumidity.TryParse(s, null, null, INVALID_SUBUNIT, out result);
	}
	public static bool TryParse(string s, System.IFormatProvider provider, out SpecificHumidity result)
	{
		return SpecificHumidity.TryParse(s, null, provider, INVALID_SUBUNIT, out result);
	}
	public static bool TryParse(string s, string format, System.IFormatProvider provider, out SpecificHumidity result)
	{
		return SpecificHumidity.TryParse(s, format, provider, INVALID_SUBUNIT, out result);
	}
	public static bool TryParse(string s, string format, System.IFormatProvider provider, SpecificHumidity.Subunit subunit, out SpecificHumidity result)
	{
		double value;
		if (SpecificHumidity.Conversions.TryParse(s, format, provider, subunit, out value))
		{
			result = new SpecificHumidity(value);
			return true;
		}
		result = SpecificHumidity.Zero;
		return false;
	}
	public int CompareTo(object obj)
	{
		if (obj is SpecificHumidity)
			return mValue.CompareTo(((SpecificHumidity)obj).mValue);
		throw new System.ArgumentException(System.String.Format(System.Globalization.CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "SpecificHumidity"));
	}
	public int CompareTo(SpecificHumidity other)
	{
		return this.mValue.CompareTo(other.mValue);
	}
	public override int GetHashCode()
	{
		return mValue.GetHashCode();
	}
	public override bool Equals(object obj)
	{
		return obj is SpecificHumidity && this==(SpecificHumidity)obj;
	}
	public static SpecificHumidity Abs(SpecificHumidity value)
	{
		return new SpecificHumidity(System.Math.Abs(value.mValue));
	}
	public static SpecificHumidity Round(SpecificHumidity value, SpecificHumidity interval)
	{
		return new SpecificHumidity(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue));
	}
	public static SpecificHumidity Round(SpecificHumidity value, SpecificHumidity interval, System.MidpointRounding mode)
	{
		return new SpecificHumidity(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode));
	}
	public static SpecificHumidity Floor(SpecificHumidity value, SpecificHumidity interval)
	{
		return new SpecificHumidity(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue));
	}
	public static SpecificHumidity Ceiling(SpecificHumidity value, SpecificHumidity interval)
	{
		return new SpecificHumidity(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue));
	}
	public static bool operator==(SpecificHumidity l, SpecificHumidity r)
	{
		return l.mValue==r.mValue;
	}
	public static bool operator!=(SpecificHumidity l, SpecificHumidity r)
	{
		return l.mValue!=r.mValue;
	}
	public static bool operator<(SpecificHumidity l, SpecificHumidity r)
	{
		return l.mValue<r.mValue;
	}
	public static bool operator<=(SpecificHumidity l, SpecificHumidity r)
	{
		return l.mValue<=r.mValue;
	}
	public static bool operator>=(SpecificHumidity l, SpecificHumidity r)
	{
		return l.mValue>=r.mValue;
	}
	public static bool operator>(SpecificHumidity l, SpecificHumidity r)
	{
		return l.mValue>r.mValue;
	}
	public static SpecificHumidity operator +(SpecificHumidity l, SpecificHumidity r)
	{
		return new SpecificHumidity(l.mValue+r.mValue);
	}
	public static SpecificHumidity operator -(SpecificHumidity l)
	{
		return new SpecificHumidity(-l.mValue);
	}
	public static SpecificHumidity operator -(SpecificHumidity l, SpecificHumidity r)
	{
		return new SpecificHumidity(l.mValue-r.mValue);
	}
	public static SpecificHumidity operator *(SpecificHumidity l, double r)
	{
		return new SpecificHumidity(l.mValue*r);
	}
	public static SpecificHumidity operator *(double l, SpecificHumidity r)
	{
		return new SpecificHumidity(l*r.mValue);
	}
	public static SpecificHumidity operator /(SpecificHumidity l, double r)
	{
		return new SpecificHumidity(l.mValue/r);
	}
	public static double operator /(SpecificHumidity l, SpecificHumidity r)
	{
		return l.mValue/r.mValue;
	}
	public static SpecificHumidity operator %(SpecificHumidity l, SpecificHumidity r)
	{
		return new SpecificHumidity(l.mValue%r.mValue);
	}
	public static explicit operator Velrirel.Numerics.Scalar(SpecificHumidity l)
	{
		return new Velrirel.Numerics.Scalar(l.mValue, SpecificHumidity.Dimensions);
	}
	public static explicit operator SpecificHumidity(Velrirel.Numerics.Scalar s)
	{
		if (SpecificHumidity.Dimensions!=s.Dimensions) throw new System.ArgumentException(Velrirel.Properties.Resources.DimensionalMismatch);
		return new SpecificHumidity(s.Value);
	}
}
