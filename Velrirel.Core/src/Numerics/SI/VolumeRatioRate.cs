using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;

using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
  [GeneratedCode("Velrirel.Numerics.SI", "2.0")]
  [DataContract]
  [DebuggerDisplay("{mValue} m^3/s/m^3")]
  public struct VolumeRatioRate : IComparable, IComparable<VolumeRatioRate>, IScalar<VolumeRatioRate.Subunit>, IFormattable
  {
    #region Constants

    public static readonly VolumeRatioRate Zero = new VolumeRatioRate(0);

    #endregion Constants

    #region Dimensionality

    public static readonly Dimensions Dimensions =
      new Dimensions(0, 0, -1, 0, 0, 0, 0);

    #endregion Dimensionality

    #region Units and Unit Conversion

    public enum Subunit
    {
      cubic_meter_per_second_per_cubic_meter,
      cubic_meter_per_hour_per_cubic_meter,
      gallon_per_minute_per_cubic_foot,
    };

    public static readonly Conversion<Subunit>
      Conversions = new ProportionalConversion<Subunit>
        (
           Abbreviations.ResourceManager,
           Descriptions.ResourceManager,
                              1,
             0.0002777777777777778,
                            0.0022280091182459
        );

    private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

    #endregion Units and Unit Conversion

    #region Construction

    public VolumeRatioRate(Double value, Subunit subunit)
      : this(Conversions.ToBase(value, (Int32)subunit))
    { }

    public Double this[Subunit subunit]
    {
      get { return Conversions.FromBase(mValue, (Int32)subunit); }
    }

    #endregion Construction

    #region Properties

    public String Name
    {
      get { return Names.VolumeRatioRate; }
    }

    public String Abbreviation(Subunit subunit)
    {
      return Conversions.Abbreviation((Int32)subunit);
    }

    public String Description(Subunit subunit)
    {
      return Conversions.Description((Int32)subunit);
    }

    #endregion Properties

    #region Formatting and Parsing

    public override String ToString()
    {
      return Conversions.ToString(mValue, null, null);
    }

    public String ToString(String format, IFormatProvider provider)
    {
      return Conversions.ToString(mValue, format, provider);
    }

    public String ToString(String format, IFormatProvider provider, Subunit subunit)
    {
      return Conversions.ToString(mValue, format, provider, subunit);
    }

    public static VolumeRatioRate Parse(String s)
    {
      return VolumeRatioRate.Parse(s, null, null, INVALID_SUBUNIT);
    }

    public static VolumeRatioRate Parse(String s, IFormatProvider provider)
    {
      return VolumeRatioRate.Parse(s, null, provider, INVALID_SUBUNIT);
    }

    public static VolumeRatioRate Parse(String s, String format, IFormatProvider provider)
    {
      return VolumeRatioRate.Parse(s, format, provider, INVALID_SUBUNIT);
    }

    public static VolumeRatioRate Parse(String s, String format, IFormatProvider provider, Subunit subunit)
    {
      return new VolumeRatioRate(Conversions.Parse(s, format, provider, subunit));
    }

    public static Boolean TryParse(String s, out VolumeRatioRate result)
    {
      return TryParse(s, null, null, INVALID_SUBUNIT, out result);
    }

    public static Boolean TryParse(String s, IFormatProvider provider, out VolumeRatioRate result)
    {
      return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
    }

    public static Boolean TryParse(String s, String format, IFormatProvider provider, out VolumeRatioRate result)
    {
      return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
    }

    public static Boolean TryParse(String s, String format, IFormatProvider provider, Subunit subunit, out VolumeRatioRate result)
    {
      Double value;

      if (Conversions.TryParse(s, format, provider, subunit, out value))
      {
        result = new VolumeRatioRate(value);
        return true;
      }
      else
      {
        result = VolumeRatioRate.Zero;
        return false;
      }
    }

    #endregion Formatting and Parsing

    #region IComparable

    public Int32 CompareTo(Object obj)
    {
      if (obj is VolumeRatioRate)
        return mValue.CompareTo(((VolumeRatioRate)obj).mValue);
      else
        throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Resources.MustBeOfType, "VolumeRatioRate"));
    }

    public Int32 CompareTo(VolumeRatioRate other)
    {
      return this.mValue.CompareTo(other.mValue);
    }

    #endregion IComparable

    #region Equality

    public override Int32 GetHashCode()
    {
      return mValue.GetHashCode();
    }

    public override Boolean Equals(object obj)
    {
      return (obj is VolumeRatioRate && this == (VolumeRatioRate)obj);
    }

    #endregion Equality

    #region Math Static Methods

    public static VolumeRatioRate Abs(VolumeRatioRate value)
    {
      return new VolumeRatioRate(Math.Abs(value.mValue));
    }

    public static VolumeRatioRate Round(VolumeRatioRate value, VolumeRatioRate interval)
    {
      return new VolumeRatioRate(MathExt.Round(value.mValue, interval.mValue));
    }

    public static VolumeRatioRate Round(VolumeRatioRate value, VolumeRatioRate interval, MidpointRounding mode)
    {
      return new VolumeRatioRate(MathExt.Round(value.mValue, interval.mValue, mode));
    }

    public static VolumeRatioRate Floor(VolumeRatioRate value, VolumeRatioRate interval)
    {
      return new VolumeRatioRate(MathExt.Floor(value.mValue, interval.mValue));
    }

    public static VolumeRatioRate Ceiling(VolumeRatioRate value, VolumeRatioRate interval)
    {
      return new VolumeRatioRate(MathExt.Ceiling(value.mValue, interval.mValue));
    }

    #endregion Math Static Methods

    #region Operators

    public static Boolean operator ==(VolumeRatioRate l, VolumeRatioRate r)
    {
      return (l.mValue == r.mValue);
    }

    public static Boolean operator !=(VolumeRatioRate l, VolumeRatioRate r)
    {
      return !(l.mValue == r.mValue);
    }

    public static Boolean operator <(VolumeRatioRate l, VolumeRatioRate r)
    {
      return (l.mValue < r.mValue);
    }

    public static Boolean operator <=(VolumeRatioRate l, VolumeRatioRate r)
    {
      return (l.mValue <= r.mValue);
    }

    public static Boolean operator >=(VolumeRatioRate l, VolumeRatioRate r)
    {
      return (l.mValue >= r.mValue);
    }

    public static Boolean operator >(VolumeRatioRate l, VolumeRatioRate r)
    {
      return (l.mValue > r.mValue);
    }

    public static VolumeRatioRate operator +(VolumeRatioRate l, VolumeRatioRate r)
    {
      return new VolumeRatioRate(l.mValue + r.mValue);
    }

    public static VolumeRatioRate operator -(VolumeRatioRate l)
    {
      return new VolumeRatioRate(-l.mValue);
    }

    public static VolumeRatioRate operator -(VolumeRatioRate l, VolumeRatioRate r)
    {
      return new VolumeRatioRate(l.mValue - r.mValue);
    }

    public static VolumeRatioRate operator *(VolumeRatioRate l, Double r)
    {
      return new VolumeRatioRate(l.mValue * r);
    }

    public static VolumeRatioRate operator *(Double l, VolumeRatioRate r)
    {
      return new VolumeRatioRate(l * r.mValue);
    }

    public static VolumeRatioRate operator /(VolumeRatioRate l, Double r)
    {
      return new VolumeRatioRate(l.mValue / r);
    }

    public static Double operator /(VolumeRatioRate l, VolumeRatioRate r)
    {
      return l.mValue / r.mValue;
    }

    public static VolumeRatioRate operator %(VolumeRatioRate l, VolumeRatioRate r)
    {
      return new VolumeRatioRate(l.mValue % r.mValue);
    }

    public static explicit operator Scalar(VolumeRatioRate l)
    {
      return new Scalar(l.mValue, VolumeRatioRate.Dimensions);
    }

    public static explicit operator VolumeRatioRate(Scalar s)
    {
      if (VolumeRatioRate.Dimensions != s.Dimensions)
        throw new ArgumentException(Resources.DimensionalMismatch);
      return new VolumeRatioRate(s.Value);
    }

    #endregion Operators

    #region Data Members

    [DataMember] internal readonly Double mValue;

    #endregion Data Members

    #region Internal Functions

    internal VolumeRatioRate(Double value)
    {
      mValue = value;
    }

    #endregion Internal Functions

    public static VolumeRate operator *(Volume l, VolumeRatioRate r)
    {
      return new VolumeRate(l.mValue * r.mValue);
    }
  }
}
