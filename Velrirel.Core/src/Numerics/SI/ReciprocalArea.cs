namespace Velrirel.Numerics.SI {

  using System;
  using System.CodeDom.Compiler;
  using System.Diagnostics;
  using System.Globalization;
  using System.Runtime.Serialization;

  /// <summary>
  /// Represents a reciprocal area value; in 1/m^2. May be specified in various <see cref="Subunit"/>s.
  /// </summary>
  [DebuggerDisplay("{mValue} 1/m^2")]
  [GeneratedCode("Velrirel.Numerics.SI", "2.0")]
  [DataContract]
  public struct ReciprocalArea : IComparable, IComparable<ReciprocalArea>, IScalar<ReciprocalArea.Subunit>, IFormattable {
    [DataMember]
    internal readonly double mValue;
    internal ReciprocalArea(double value) { mValue = value; }
    /// <summary>Initializes a new instance of <see cref="ReciprocalArea"/> using the specified value and subunit.</summary>
    public ReciprocalArea(double value, Subunit subunit) : this(Conversions.ToBase(value, (Int32)subunit)) { }
    /// <summary>The value of <see cref="ReciprocalArea"/> expressed in the specified subunit.</summary>
    public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (Int32)subunit); } }
    /// <summary>The name of this scalar.</summary>
    public string Name { get { return Names.ReciprocalArea; } }
    /// <summary>Returns the canonical abbreviation for the specified <see cref="Subunit"/>.</summary>
    public string Abbreviation(Subunit subunit) { return Conversions.Abbreviation((Int32)subunit); }
    /// <summary>Returns the canonical description for the specified <see cref="Subunit"/>.</summary>
    public string Description(Subunit subunit) { return Conversions.Description((Int32)subunit); }

    #region Static

    private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

    /// <summary>Dimensions of 1/m^2.</summary>
    public readonly static Dimensions Dimensions = new Dimensions(-2d, 0d, 0d, 0d, 0d, 0d, 0d);

    /// <summary>Conversions for SI subunits.</summary>
    public readonly static Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new[] { 1d, 100d, 10000d });

    #endregion

    #region Conversion

    /// <summary><see cref="Subunit"/> values for <see cref="ReciprocalArea"/>.</summary>
    [GeneratedCode("Velrirel.Numerics.SI", "2.0")]
    public enum Subunit {
      /// <summary>1/m² (canonical)</summary>
      reciprocal_square_meter = 0,

      /// <summary>1/(100 cm²)</summary>
      reciprocal_100_square_centimeter = 1,

      /// <summary>1/cm²</summary>
      reciprocal_square_centimeter = 2,
    }

    #endregion

    #region Formatting

    /// <summary>Returns the canonical string representation of this <see cref="ReciprocalArea"/>.</summary>
    public override string ToString() { return Conversions.ToString(mValue, null, null); }

    /// <summary>Returns the string representation of this <see cref="ReciprocalArea"/>.</summary>
    public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

    /// <summary>Returns the string representation of this <see cref="ReciprocalArea"/> using the specified format, provider, and subunit.</summary>
    public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); }

    /// <summary>Returns the <see cref="ReciprocalArea"/> represented by the specified string.</summary>
    public static ReciprocalArea Parse(string s) { return Parse(s, null, null, INVALID_SUBUNIT); }

    /// <summary>Returns the <see cref="ReciprocalArea"/> represented by the specified string and format provider.</summary>
    public static ReciprocalArea Parse(string s, IFormatProvider provider) { return Parse(s, null, provider, INVALID_SUBUNIT); }

    /// <summary>Returns the <see cref="ReciprocalArea"/> represented by the specified string, format, and format provider.</summary>
    public static ReciprocalArea Parse(string s, string format, IFormatProvider provider) { return Parse(s, format, provider, INVALID_SUBUNIT); }

    /// <summary>Returns the <see cref="ReciprocalArea"/> represented by the specified string, format, format provider, and subunit.</summary>
    public static ReciprocalArea Parse(string s, string format, IFormatProvider provider, Subunit subunit) { return new ReciprocalArea(Conversions.Parse(s, format, provider, subunit)); }

    /// <summary>Converts the specified string to its <see cref="ReciprocalArea"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, out ReciprocalArea result) { return TryParse(s, null, null, INVALID_SUBUNIT, out result); }

    /// <summary>Converts the specified string to its <see cref="ReciprocalArea"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, IFormatProvider provider, out ReciprocalArea result) { return TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

    /// <summary>Converts the specified string to its <see cref="ReciprocalArea"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, string format, IFormatProvider provider, out ReciprocalArea result) { return TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

    /// <summary>Converts the specified string to its <see cref="ReciprocalArea"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out ReciprocalArea result) {
      double value;
      if (Conversions.TryParse(s, format, provider, subunit, out value)) { result = new ReciprocalArea(value); return true; }
      result = ReciprocalArea.Zero; return false;
    }

    #endregion

    #region Comparison

    /// <summary>Compares this <see cref="ReciprocalArea"/> to a specified <see cref="object"/> and returns an integer that indicates weather the value of this <see cref="ReciprocalArea"/> is less than, equal to, or greater than the value of the specifed <see cref="object"/>.</summary>
    public int CompareTo(object obj) {
      if (obj is ReciprocalArea) return this.mValue.CompareTo(((ReciprocalArea)obj).mValue);
      throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.MustBeOfType, "ReciprocalArea"));
    }

    /// <summary>Compares this <see cref="ReciprocalArea"/> to a specified <see cref="ReciprocalArea"/> and returns an integer that indicates weather the value of this <see cref="ReciprocalArea"/> is less than, equal to, or greater than the value of the specifed <see cref="ReciprocalArea"/>.</summary>
    public int CompareTo(ReciprocalArea other) { return this.mValue.CompareTo(other.mValue); }

    /// <summary>Returns the hash code for this <see cref="ReciprocalArea"/>.</summary>
    public override int GetHashCode() { return this.mValue.GetHashCode(); }

    /// <summary>Returns a value indicating whether this instance is equal to the specified <see cref="object"/> instance.</summary>
    public override bool Equals(object obj) { return (obj is ReciprocalArea) && (this == (ReciprocalArea)obj); }
    #endregion

    #region Conversion

    /// <summary>A zero valued <see cref="ReciprocalArea"/>.</summary>
    public static readonly ReciprocalArea Zero = new ReciprocalArea(0);

    #endregion

    #region Rounding

    /// <summary>Returns the absolute value of a <see cref="ReciprocalArea"/>.</summary>
    public static ReciprocalArea Abs(ReciprocalArea value) { return new ReciprocalArea(Math.Abs(value.mValue)); }

    /// <summary>Rounds a value to the nearest specified interval.</summary>
    public static ReciprocalArea Round(ReciprocalArea value, ReciprocalArea interval) { return new ReciprocalArea(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue)); }

    /// <summary>Rounds a value to the nearest specified interval.</summary>
    public static ReciprocalArea Round(ReciprocalArea value, ReciprocalArea interval, MidpointRounding mode) { return new ReciprocalArea(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode)); }

    /// <summary>Rounds down to the nearest specified interval.</summary>
    public static ReciprocalArea Floor(ReciprocalArea value, ReciprocalArea interval) { return new ReciprocalArea(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue)); }

    /// <summary>Rounds up to the nearest specified interval.</summary>
    public static ReciprocalArea Ceiling(ReciprocalArea value, ReciprocalArea interval) { return new ReciprocalArea(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue)); }
    #endregion

    #region Binary

    /// <summary><see cref="OperatorOverloadExtensions.op_Equal(ReciprocalArea,ReciprocalArea)"/></summary>
    public static bool operator ==(ReciprocalArea l, ReciprocalArea r) { return l.mValue == r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_NotEqual(ReciprocalArea,ReciprocalArea)"/></summary>
    public static bool operator !=(ReciprocalArea l, ReciprocalArea r) { return l.mValue != r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_LessThan(ReciprocalArea,ReciprocalArea)"/></summary>
    public static bool operator <(ReciprocalArea l, ReciprocalArea r) { return l.mValue < r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_LessThanOrEqual(ReciprocalArea,ReciprocalArea)"/></summary>
    public static bool operator <=(ReciprocalArea l, ReciprocalArea r) { return l.mValue <= r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_GreaterThanOrEqual(ReciprocalArea,ReciprocalArea)"/></summary>
    public static bool operator >=(ReciprocalArea l, ReciprocalArea r) { return l.mValue >= r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_GreaterThan(ReciprocalArea,ReciprocalArea)"/></summary>
    public static bool operator >(ReciprocalArea l, ReciprocalArea r) { return l.mValue > r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_Add(ReciprocalArea,ReciprocalArea)"/></summary>
    public static ReciprocalArea operator +(ReciprocalArea l, ReciprocalArea r) { return new ReciprocalArea(l.mValue + r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Negate(ReciprocalArea)"/></summary>
    public static ReciprocalArea operator -(ReciprocalArea l) { return new ReciprocalArea(-l.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Subtract(ReciprocalArea,ReciprocalArea)"/></summary>
    public static ReciprocalArea operator -(ReciprocalArea l, ReciprocalArea r) { return new ReciprocalArea(l.mValue - r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Multiply(ReciprocalArea,Double)"/></summary>
    public static ReciprocalArea operator *(ReciprocalArea l, double r) { return new ReciprocalArea(l.mValue * r); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Multiply(Double,ReciprocalArea)"/></summary>
    public static ReciprocalArea operator *(double l, ReciprocalArea r) { return new ReciprocalArea(l * r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Divide(ReciprocalArea,Double)"/></summary>
    public static ReciprocalArea operator /(ReciprocalArea l, double r) { return new ReciprocalArea(l.mValue / r); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Divide(Scalar,Scalar)"/></summary>
    public static double operator /(ReciprocalArea l, ReciprocalArea r) { return l.mValue / r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_Modulus(ReciprocalArea,ReciprocalArea)"/></summary>
    public static ReciprocalArea operator %(ReciprocalArea l, ReciprocalArea r) { return new ReciprocalArea(l.mValue % r.mValue); }

    #endregion

    #region Cast
    /// <summary><see cref="CastExtensions.cast(Scalar,Scalar)"/></summary>
    public static explicit operator Scalar(ReciprocalArea l) { return new Scalar(l.mValue, ReciprocalArea.Dimensions); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Explicit(Scalar,ScalarDimensions)"/></summary>
    public static explicit operator ReciprocalArea(Scalar s) { if (ReciprocalArea.Dimensions != s.Dimensions) throw new ArgumentException(Properties.Resources.DimensionalMismatch); return new ReciprocalArea(s.Value); }
    #endregion
  }
}
