namespace Velrirel.Numerics.SI;

[System.Diagnostics.DebuggerDisplayAttribute("{mValue} m^3/kg")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
[System.Runtime.Serialization.DataContractAttribute]
public struct SpecificVolume : System.IComparable, System.IComparable<SpecificVolume>, IScalar<SpecificVolume.Subunit>, System.IFormattable
{
	public enum Subunit
	{
		cubic_meter_per_kilogram,
		cubic_meter_per_gram,
		gallon_per_grain,
		cubic_centimeter_per_gram,
		cubic_inch_per_ounce,
		gallon_imperial_per_ounce,
		gallon_per_ounce,
		cubic_foot_per_pound,
		cubic_inch_per_pound,
		cubic_yard_per_pound,
		gallon_imperial_per_pound,
		gallon_per_pound,
		cubic_foot_per_slug,
		cubic_yard_per_ton,
		liter_per_gram,
		liter_per_milligram,
		cubic_foot_per_grain,
		milliliter_per_gram,
	}

	public static readonly Velrirel.Numerics.Dimensions Dimensions = new Velrirel.Numerics.Dimensions(3,-1,0,0,0,0,0);
	public static readonly Velrirel.Numerics.Conversion<SpecificVolume.Subunit> Conversions = new Velrirel.Numerics.ProportionalConversion<SpecificVolume.Subunit>(Velrirel.Numerics.SI.Abbreviations.ResourceManager, Velrirel.Numerics.SI.Descriptions.ResourceManager, new double[] { 1, 1000, 58.41783473127212, 1e-3, 5.780366734673837e-4, 0.1603586131738129, 0.1335264660137757, 0.0624279604746608, 3.612729814775342e-5, 1.685554995951297, 0.0100224131224658, 0.0083454063545262, 0.0019403204012272, 8.427773559208902e-4, 1, 1000, 436.9957069541749, 1e-3 });
	public static readonly SpecificVolume Zero = new SpecificVolume(0);
	private const SpecificVolume.Subunit INVALID_SUBUNIT = (SpecificVolume.Subunit)(-1);
	[System.Runtime.Serialization.DataMemberAttribute]
	internal readonly double mValue;
	internal SpecificVolume(double value)
	{
		this.mValue = value;
	}
	public static Velrirel.Numerics.SI.MolalConcentration operator *(SpecificVolume l, Velrirel.Numerics.SI.MolarConcentration r)
	{
		return new Velrirel.Numerics.SI.MolalConcentration(l.mValue*r.mValue);
	}
	public static Velrirel.Numerics.SI.VolumeRate operator *(SpecificVolume l, Velrirel.Numerics.SI.MassRate r)
	{
		return new Velrirel.Numerics.SI.VolumeRate(l.mValue*r.mValue);
	}
	public static explicit operator SpecificVolume(Velrirel.Numerics.SI.Density l)
	{
		return new SpecificVolume(1/l.mValue);
	}
	public static SpecificEnthalpy operator *(SpecificVolume l, Velrirel.Numerics.SI.Pressure r)
	{
		return new SpecificEnthalpy(l.mValue*r.mValue);
	}
	public SpecificVolume(double value, SpecificVolume.Subunit subunit) : this(SpecificVolume.Conversions.ToBase(value, (int)subunit))
	{
	}
	public double this[SpecificVolume.Subunit subunit]
	{
		get
		{
			return SpecificVolume.Conversions.FromBase(mValue, (int)subunit);
		}
	}
	public string Name
	{
		get
		{
			return Velrirel.Numerics.SI.Names.SpecificVolume;
		}
	}
	public string Abbreviation(SpecificVolume.Subunit subunit)
	{
		return SpecificVolume.Conversions.Abbreviation((int)subunit);
	}
	public string Description(SpecificVolume.Subunit subunit)
	{
		return SpecificVolume.Conversions.Description((int)subunit);
	}
	public override string ToString()
	{
		return SpecificVolume.Conversions.ToString(mValue, null, null);
	}
	public string ToString(string format, System.IFormatProvider provider)
	{
		return SpecificVolume.Conversions.ToString(mValue, format, provider);
	}
	public string ToString(string format, System.IFormatProvider provider, SpecificVolume.Subunit subunit)
	{
		return SpecificVolume.Conversions.ToString(mValue, format, provider, subunit);
	}
	public static SpecificVolume Parse(string s)
	{
		return SpecificVolume.Parse(s, null, null, INVALID_SUBUNIT);
	}
	public static SpecificVolume Parse(string s, System.IFormatProvider provider)
	{
		return SpecificVolume.Parse(s, null, provider, INVALID_SUBUNIT);
	}
	public static SpecificVolume Parse(string s, string format, System.IFormatProvider provider)
	{
		return SpecificVolume.Parse(s, format, provider, INVALID_SUBUNIT);
	}
	public static SpecificVolume Parse(string s, string format, System.IFormatProvider provider, SpecificVolume.Subunit subunit)
	{
		return new SpecificVolume(SpecificVolume.Conversions.Parse(s, format, provider, subunit));
	}
	public static bool TryParse(string s, out SpecificVolume result)
	{
		return SpecificVolume.TryParse(s, null, null, INVALID_SUBUNIT, out result);
	}
	public static bool TryParse(string s, System.IFormatProvider provider, out SpecificVolume result)
	{
		return SpecificVolume.TryParse(s, null, provider, INVALID_SUBUNIT, out result);
	}
	public static bool TryParse(string s, string format, System.IFormatProvider provider, out SpecificVolume result)
	{
		return SpecificVolume.TryParse(s, format, provider, INVALID_SUBUNIT, out result);
	}
	public static bool TryParse(string s, string format, System.IFormatProvider provider, SpecificVolume.Subunit subunit, out SpecificVolume result)
	{
		double value;
		if (SpecificVolume.Conversions.TryParse(s, format, provider, subunit, out value))
		{
			result = new SpecificVolume(value);
			return true;
		}
		result = SpecificVolume.Zero;
		return false;
	}
	public int CompareTo(object obj)
	{
		if (obj is SpecificVolume)
			return mValue.CompareTo(((SpecificVolume)obj).mValue);
		throw new System.ArgumentException(System.String.Format(System.Globalization.CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "SpecificVolume"));
	}
	public int CompareTo(SpecificVolume other)
	{
		return this.mValue.CompareTo(other.mValue);
	}
	public override int GetHashCode()
	{
		return mValue.GetHashCode();
	}
	public override bool Equals(object obj)
	{
		return obj is SpecificVolume && this==(SpecificVolume)obj;
	}
	public static SpecificVolume Abs(SpecificVolume value)
	{
		return new SpecificVolume(System.Math.Abs(value.mValue));
	}
	public static SpecificVolume Round(SpecificVolume value, SpecificVolume interval)
	{
		return new SpecificVolume(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue));
	}
	public static SpecificVolume Round(SpecificVolume value, SpecificVolume interval, System.MidpointRounding mode)
	{
		return new SpecificVolume(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode));
	}
	public static SpecificVolume Floor(SpecificVolume value, SpecificVolume interval)
	{
		return new SpecificVolume(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue));
	}
	public static SpecificVolume Ceiling(SpecificVolume value, SpecificVolume interval)
	{
		return new SpecificVolume(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue));
	}
	public static bool operator==(SpecificVolume l, SpecificVolume r)
	{
		return l.mValue==r.mValue;
	}
	public static bool operator!=(SpecificVolume l, SpecificVolume r)
	{
		return l.mValue!=r.mValue;
	}
	public static bool operator<(SpecificVolume l, SpecificVolume r)
	{
		return l.mValue<r.mValue;
	}
	public static bool operator<=(SpecificVolume l, SpecificVolume r)
	{
		return l.mValue<=r.mValue;
	}
	public static bool operator>=(SpecificVolume l, SpecificVolume r)
	{
		return l.mValue>=r.mValue;
	}
	public static bool operator>(SpecificVolume l, SpecificVolume r)
	{
		return l.mValue>r.mValue;
	}
	public static SpecificVolume operator +(SpecificVolume l, SpecificVolume r)
	{
		return new SpecificVolume(l.mValue+r.mValue);
	}
	public static SpecificVolume operator -(SpecificVolume l)
	{
		return new SpecificVolume(-l.mValue);
	}
	public static SpecificVolume operator -(SpecificVolume l, SpecificVolume r)
	{
		return new SpecificVolume(l.mValue-r.mValue);
	}
	public static SpecificVolume operator *(SpecificVolume l, double r)
	{
		return new SpecificVolume(l.mValue*r);
	}
	public static SpecificVolume operator *(double l, SpecificVolume r)
	{
		return new SpecificVolume(l*r.mValue);
	}
	public static SpecificVolume operator /(SpecificVolume l, double r)
	{
		return new SpecificVolume(l.mValue/r);
	}
	public static double operator /(SpecificVolume l, SpecificVolume r)
	{
		return l.mValue/r.mValue;
	}
	public static SpecificVolume operator %(SpecificVolume l, SpecificVolume r)
	{
		return new SpecificVolume(l.mValue%r.mValue);
	}
	public static explicit operator Velrirel.Numerics.Scalar(SpecificVolume l)
	{
		return new Velrirel.Numerics.Scalar(l.mValue, SpecificVolume.Dimensions);
	}
	public static explicit operator SpecificVolume(Velrirel.Numerics.Scalar s)
	{
		if (SpecificVolume.Dimensions!=s.Dimensions) throw new System.ArgumentException(Velrirel.Properties.Resources.DimensionalMismatch);
		return new SpecificVolume(s.Value);
	}
}
