namespace Velrirel.Numerics.SI {

  using System;
  using System.CodeDom.Compiler;
  using System.Diagnostics;
  using System.Globalization;
  using System.Runtime.Serialization;

  /// <summary>
  /// Represents a reciprocal time value; in 1/s. May be specified in various <see cref="Subunit"/>s.
  /// </summary>
  [DebuggerDisplay("{mValue} 1/s")]
  [GeneratedCode("Velrirel.Numerics.SI", "2.0")]
  [DataContract]
  public struct ReciprocalTime : IComparable, IComparable<ReciprocalTime>, IScalar<ReciprocalTime.Subunit>, IFormattable {
    [DataMember]
    internal readonly double mValue;
    internal ReciprocalTime(double value) { mValue = value; }
    /// <summary>Initializes a new instance of <see cref="ReciprocalTime"/> using the specified value and subunit.</summary>
    public ReciprocalTime(double value, Subunit subunit) : this(Conversions.ToBase(value, (Int32)subunit)) { }
    /// <summary>The value of <see cref="ReciprocalTime"/> expressed in the specified subunit.</summary>
    public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (Int32)subunit); } }
    /// <summary>The name of this scalar.</summary>
    public string Name { get { return Names.ReciprocalTime; } }
    /// <summary>Returns the canonical abbreviation for the specified <see cref="Subunit"/>.</summary>
    public string Abbreviation(Subunit subunit) { return Conversions.Abbreviation((Int32)subunit); }
    /// <summary>Returns the canonical description for the specified <see cref="Subunit"/>.</summary>
    public string Description(Subunit subunit) { return Conversions.Description((Int32)subunit); }

    #region Static

    private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

    /// <summary>Dimensions of 1/s.</summary>
    public readonly static Dimensions Dimensions = new Dimensions(0d, 0d, -1d, 0d, 0d, 0d, 0d);

    /// <summary>Conversions for SI subunits.</summary>
    public readonly static Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new[] { 1d, 1.6534E-06, 3.8026E-07, 1.1574E-5, 3.17098E-08 });

    #endregion

    #region Conversion

    /// <summary><see cref="Subunit"/> values for <see cref="ReciprocalTime"/>.</summary>
    [GeneratedCode("Velrirel.Numerics.SI", "2.0")]
    public enum Subunit {
      /// <summary>1/s (canonical)</summary>
      reciprocal_second = 0,

      /// <summary>1/week</summary>
      reciprocal_week = 1,

      /// <summary>1/mo</summary>
      reciprocal_month = 2,

      /// <summary>1/d</summary>
      reciprocal_day = 3,

      /// <summary>1/yr</summary>
      reciprocal_year = 4,
    }

    #endregion

    #region Formatting

    /// <summary>Returns the canonical string representation of this <see cref="ReciprocalTime"/>.</summary>
    public override string ToString() { return Conversions.ToString(mValue, null, null); }

    /// <summary>Returns the string representation of this <see cref="ReciprocalTime"/>.</summary>
    public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

    /// <summary>Returns the string representation of this <see cref="ReciprocalTime"/> using the specified format, provider, and subunit.</summary>
    public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); }

    /// <summary>Returns the <see cref="ReciprocalTime"/> represented by the specified string.</summary>
    public static ReciprocalTime Parse(string s) { return Parse(s, null, null, INVALID_SUBUNIT); }

    /// <summary>Returns the <see cref="ReciprocalTime"/> represented by the specified string and format provider.</summary>
    public static ReciprocalTime Parse(string s, IFormatProvider provider) { return Parse(s, null, provider, INVALID_SUBUNIT); }

    /// <summary>Returns the <see cref="ReciprocalTime"/> represented by the specified string, format, and format provider.</summary>
    public static ReciprocalTime Parse(string s, string format, IFormatProvider provider) { return Parse(s, format, provider, INVALID_SUBUNIT); }

    /// <summary>Returns the <see cref="ReciprocalTime"/> represented by the specified string, format, format provider, and subunit.</summary>
    public static ReciprocalTime Parse(string s, string format, IFormatProvider provider, Subunit subunit) { return new ReciprocalTime(Conversions.Parse(s, format, provider, subunit)); }

    /// <summary>Converts the specified string to its <see cref="ReciprocalTime"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, out ReciprocalTime result) { return TryParse(s, null, null, INVALID_SUBUNIT, out result); }

    /// <summary>Converts the specified string to its <see cref="ReciprocalTime"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, IFormatProvider provider, out ReciprocalTime result) { return TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

    /// <summary>Converts the specified string to its <see cref="ReciprocalTime"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, string format, IFormatProvider provider, out ReciprocalTime result) { return TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

    /// <summary>Converts the specified string to its <see cref="ReciprocalTime"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out ReciprocalTime result) {
      double value;
      if (Conversions.TryParse(s, format, provider, subunit, out value)) { result = new ReciprocalTime(value); return true; }
      result = ReciprocalTime.Zero; return false;
    }

    #endregion

    #region Comparison

    /// <summary>Compares this <see cref="ReciprocalTime"/> to a specified <see cref="object"/> and returns an integer that indicates weather the value of this <see cref="ReciprocalTime"/> is less than, equal to, or greater than the value of the specifed <see cref="object"/>.</summary>
    public int CompareTo(object obj) {
      if (obj is ReciprocalTime) return this.mValue.CompareTo(((ReciprocalTime)obj).mValue);
      throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.MustBeOfType, "ReciprocalTime"));
    }

    /// <summary>Compares this <see cref="ReciprocalTime"/> to a specified <see cref="ReciprocalTime"/> and returns an integer that indicates weather the value of this <see cref="ReciprocalTime"/> is less than, equal to, or greater than the value of the specifed <see cref="ReciprocalTime"/>.</summary>
    public int CompareTo(ReciprocalTime other) { return this.mValue.CompareTo(other.mValue); }

    /// <summary>Returns the hash code for this <see cref="ReciprocalTime"/>.</summary>
    public override int GetHashCode() { return this.mValue.GetHashCode(); }

    /// <summary>Returns a value indicating whether this instance is equal to the specified <see cref="object"/> instance.</summary>
    public override bool Equals(object obj) { return (obj is ReciprocalTime) && (this == (ReciprocalTime)obj); }
    #endregion

    #region Conversion

    /// <summary>A zero valued <see cref="ReciprocalTime"/>.</summary>
    public static readonly ReciprocalTime Zero = new ReciprocalTime(0);

    #endregion

    #region Rounding

    /// <summary>Returns the absolute value of a <see cref="ReciprocalTime"/>.</summary>
    public static ReciprocalTime Abs(ReciprocalTime value) { return new ReciprocalTime(Math.Abs(value.mValue)); }

    /// <summary>Rounds a value to the nearest specified interval.</summary>
    public static ReciprocalTime Round(ReciprocalTime value, ReciprocalTime interval) { return new ReciprocalTime(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue)); }

    /// <summary>Rounds a value to the nearest specified interval.</summary>
    public static ReciprocalTime Round(ReciprocalTime value, ReciprocalTime interval, MidpointRounding mode) { return new ReciprocalTime(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode)); }

    /// <summary>Rounds down to the nearest specified interval.</summary>
    public static ReciprocalTime Floor(ReciprocalTime value, ReciprocalTime interval) { return new ReciprocalTime(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue)); }

    /// <summary>Rounds up to the nearest specified interval.</summary>
    public static ReciprocalTime Ceiling(ReciprocalTime value, ReciprocalTime interval) { return new ReciprocalTime(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue)); }
    #endregion

    #region Binary

    /// <summary><see cref="OperatorOverloadExtensions.op_Equal(ReciprocalTime,ReciprocalTime)"/></summary>
    public static bool operator ==(ReciprocalTime l, ReciprocalTime r) { return l.mValue == r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_NotEqual(ReciprocalTime,ReciprocalTime)"/></summary>
    public static bool operator !=(ReciprocalTime l, ReciprocalTime r) { return l.mValue != r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_LessThan(ReciprocalTime,ReciprocalTime)"/></summary>
    public static bool operator <(ReciprocalTime l, ReciprocalTime r) { return l.mValue < r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_LessThanOrEqual(ReciprocalTime,ReciprocalTime)"/></summary>
    public static bool operator <=(ReciprocalTime l, ReciprocalTime r) { return l.mValue <= r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_GreaterThanOrEqual(ReciprocalTime,ReciprocalTime)"/></summary>
    public static bool operator >=(ReciprocalTime l, ReciprocalTime r) { return l.mValue >= r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_GreaterThan(ReciprocalTime,ReciprocalTime)"/></summary>
    public static bool operator >(ReciprocalTime l, ReciprocalTime r) { return l.mValue > r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_Add(ReciprocalTime,ReciprocalTime)"/></summary>
    public static ReciprocalTime operator +(ReciprocalTime l, ReciprocalTime r) { return new ReciprocalTime(l.mValue + r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Negate(ReciprocalTime)"/></summary>
    public static ReciprocalTime operator -(ReciprocalTime l) { return new ReciprocalTime(-l.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Subtract(ReciprocalTime,ReciprocalTime)"/></summary>
    public static ReciprocalTime operator -(ReciprocalTime l, ReciprocalTime r) { return new ReciprocalTime(l.mValue - r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Multiply(ReciprocalTime,Double)"/></summary>
    public static ReciprocalTime operator *(ReciprocalTime l, double r) { return new ReciprocalTime(l.mValue * r); }

    /// <summary>A count over a rate is the time it takes, e.g. 3 / (1/day) = 3 days.</summary>
    public static Time operator /(double l, ReciprocalTime r) { return new Time(l / r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Multiply(Double,ReciprocalTime)"/></summary>
    public static ReciprocalTime operator *(double l, ReciprocalTime r) { return new ReciprocalTime(l * r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Divide(ReciprocalTime,Double)"/></summary>
    public static ReciprocalTime operator /(ReciprocalTime l, double r) { return new ReciprocalTime(l.mValue / r); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Divide(Scalar,Scalar)"/></summary>
    public static double operator /(ReciprocalTime l, ReciprocalTime r) { return l.mValue / r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_Modulus(ReciprocalTime,ReciprocalTime)"/></summary>
    public static ReciprocalTime operator %(ReciprocalTime l, ReciprocalTime r) { return new ReciprocalTime(l.mValue % r.mValue); }

    #endregion

    #region Cast
    /// <summary><see cref="CastExtensions.cast(Scalar,Scalar)"/></summary>
    public static explicit operator Scalar(ReciprocalTime l) { return new Scalar(l.mValue, ReciprocalTime.Dimensions); }

    /// <summary>A volume per volume per time is a rate per time.</summary>
    public static explicit operator ReciprocalTime(VolumeRatioRate l) { return new ReciprocalTime(l.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Explicit(Scalar,ScalarDimensions)"/></summary>
    public static explicit operator ReciprocalTime(Scalar s) { if (ReciprocalTime.Dimensions != s.Dimensions) throw new ArgumentException(Properties.Resources.DimensionalMismatch); return new ReciprocalTime(s.Value); }
    #endregion
  }
}
