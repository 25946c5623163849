namespace Velrirel.Numerics.SI;

[System.Diagnostics.DebuggerDisplayAttribute("{mValue} N")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
[System.Runtime.Serialization.DataContractAttribute]
public struct Force : System.IComparable, System.IComparable<Force>, IScalar<Force.Subunit>, System.IFormattable
{
	public enum Subunit
	{
		newton,
		yottanewton,
		zettanewton,
		exanewton,
		petanewton,
		teranewton,
		giganewton,
		meganewton,
		kilonewton,
		hectonewton,
		decanewton,
		decinewton,
		centinewton,
		millinewton,
		micronewton,
		nanonewton,
		piconewton,
		femtonewton,
		attonewton,
		zeptonewton,
		yoctonewton,
		dyne,
		kilogram_force,
		kilopond,
		kip,
		ounce_force,
		poundal,
		pound_force,
		ton_force,
	}

	public static readonly Velrirel.Numerics.Dimensions Dimensions = new Velrirel.Numerics.Dimensions(1,1,-2,0,0,0,0);
	public static readonly Velrirel.Numerics.Conversion<Force.Subunit> Conversions = new Velrirel.Numerics.ProportionalConversion<Force.Subunit>(Velrirel.Numerics.SI.Abbreviations.ResourceManager, Velrirel.Numerics.SI.Descriptions.ResourceManager, new double[] { 1, 1e24, 1e21, 1e18, 1e15, 1e12, 1e9, 1e6, 1e3, 1e2, 1e1, 1e-1, 1e-2, 1e-3, 1e-6, 1e-9, 1e-12, 1e-15, 1e-18, 1e-21, 1e-24, 1e-5, 9.80665, 9.80665, 4448.222, 0.2780139, 0.138255, 4.448222, 8.896443 });
	public static readonly Force Zero = new Force(0);
	private const Force.Subunit INVALID_SUBUNIT = (Force.Subunit)(-1);
	[System.Runtime.Serialization.DataMemberAttribute]
	internal readonly double mValue;
	internal Force(double value)
	{
		this.mValue = value;
	}
	public static Acceleration operator /(Force l, Mass r)
	{
		return new Acceleration(l.mValue/r.mValue);
	}
	public static Velrirel.Numerics.SI.TemperatureLapseRate operator /(Force l, Velrirel.Numerics.SI.Entropy r)
	{
		return new Velrirel.Numerics.SI.TemperatureLapseRate(l.mValue/r.mValue);
	}
	public static Mass operator /(Force l, Acceleration r)
	{
		return new Mass(l.mValue/r.mValue);
	}
	public static Velrirel.Numerics.SI.Entropy operator /(Force l, Velrirel.Numerics.SI.TemperatureLapseRate r)
	{
		return new Velrirel.Numerics.SI.Entropy(l.mValue/r.mValue);
	}
	public Force(double value, Force.Subunit subunit) : this(Force.Conversions.ToBase(value, (int)subunit))
	{
	}
	public double this[Force.Subunit subunit]
	{
		get
		{
			return Force.Conversions.FromBase(mValue, (int)subunit);
		}
	}
	public string Name
	{
		get
		{
			return Velrirel.Numerics.SI.Names.Force;
		}
	}
	public string Abbreviation(Force.Subunit subunit)
	{
		return Force.Conversions.Abbreviation((int)subunit);
	}
	public string Description(Force.Subunit subunit)
	{
		return Force.Conversions.Description((int)subunit);
	}
	public override string ToString()
	{
		return Force.Conversions.ToString(mValue, null, null);
	}
	public string ToString(string format, System.IFormatProvider provider)
	{
		return Force.Conversions.ToString(mValue, format, provider);
	}
	public string ToString(string format, System.IFormatProvider provider, Force.Subunit subunit)
	{
		return Force.Conversions.ToString(mValue, format, provider, subunit);
	}
	public static Force Parse(string s)
	{
		return Force.Parse(s, null, null, INVALID_SUBUNIT);
	}
	public static Force Parse(string s, System.IFormatProvider provider)
	{
		return Force.Parse(s, null, provider, INVALID_SUBUNIT);
	}
	public static Force Parse(string s, string format, System.IFormatProvider provider)
	{
		return Force.Parse(s, format, provider, INVALID_SUBUNIT);
	}
	public static Force Parse(string s, string format, System.IFormatProvider provider, Force.Subunit subunit)
	{
		return new Force(Force.Conversions.Parse(s, format, provider, subunit));
	}
	public static bool TryParse(string s, out Force result)
	{
		return Force.TryParse(s, null, null, INVALID_SUBUNIT, out result);
	}
	public static bool TryParse(string s, System.IFormatProvider provider, out Force result)
	{
		return Force.TryParse(s, null, provider, INVALID_SUBUNIT, out result);
	}
	public static bool TryParse(string s, string format, System.IFormatProvider provider, out Force result)
	{
		return Force.TryParse(s, format, provider, INVALID_SUBUNIT, out result);
	}
	public static bool TryParse(string s, string format, System.IFormatProvider provider, Force.Subunit subunit, out Force result)
	{
		double value;
		if (Force.Conversions.TryParse(s, format, provider, subunit, out value))
		{
			result = new Force(value);
			return true;
		}
		result = Force.Zero;
		return false;
	}
	public int CompareTo(object obj)
	{
		if (obj is Force)
			return mValue.CompareTo(((Force)obj).mValue);
		throw new System.ArgumentException(System.String.Format(System.Globalization.CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "Force"));
	}
	public int CompareTo(Force other)
	{
		return this.mValue.CompareTo(other.mValue);
	}
	public override int GetHashCode()
	{
		return mValue.GetHashCode();
	}
	public override bool Equals(object obj)
	{
		return obj is Force && this==(Force)obj;
	}
	public static Force Abs(Force value)
	{
		return new Force(System.Math.Abs(value.mValue));
	}
	public static Force Round(Force value, Force interval)
	{
		return new Force(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue));
	}
	public static Force Round(Force value, Force interval, System.MidpointRounding mode)
	{
		return new Force(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode));
	}
	public static Force Floor(Force value, Force interval)
	{
		return new Force(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue));
	}
	public static Force Ceiling(Force value, Force interval)
	{
		return new Force(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue));
	}
	public static bool operator==(Force l, Force r)
	{
		return l.mValue==r.mValue;
	}
	public static bool operator!=(Force l, Force r)
	{
		return l.mValue!=r.mValue;
	}
	public static bool operator<(Force l, Force r)
	{
		return l.mValue<r.mValue;
	}
	public static bool operator<=(Force l, Force r)
	{
		return l.mValue<=r.mValue;
	}
	public static bool operator>=(Force l, Force r)
	{
		return l.mValue>=r.mValue;
	}
	public static bool operator>(Force l, Force r)
	{
		return l.mValue>r.mValue;
	}
	public static Force operator +(Force l, Force r)
	{
		return new Force(l.mValue+r.mValue);
	}
	public static Force operator -(Force l)
	{
		return new Force(-l.mValue);
	}
	public static Force operator -(Force l, Force r)
	{
		return new Force(l.mValue-r.mValue);
	}
	public static Force operator *(Force l, double r)
	{
		return new Force(l.mValue*r);
	}
	public static Force operator *(double l, Force r)
	{
		return new Force(l*r.mValue);
	}
	public static Force operator /(Force l, double r)
	{
		return new Force(l.mValue/r);
	}
	public static double operator /(Force l, Force r)
	{
		return l.mValue/r.mValue;
	}
	public static Force operator %(Force l, Force r)
	{
		return new Force(l.mValue%r.mValue);
	}
	public static explicit operator Velrirel.Numerics.Scalar(Force l)
	{
		return new Velrirel.Numerics.Scalar(l.mValue, Force.Dimensions);
	}
	public static explicit operator Force(Velrirel.Numerics.Scalar s)
	{
		if (Force.Dimensions!=s.Dimensions) throw new System.ArgumentException(Velrirel.Properties.Resources.DimensionalMismatch);
		return new Force(s.Value);
	}
}
