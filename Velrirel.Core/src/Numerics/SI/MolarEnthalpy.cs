namespace Velrirel.Numerics.SI {

  using System;
  using System.CodeDom.Compiler;
  using System.Diagnostics;
  using System.Globalization;
  using System.Runtime.Serialization;

  /// <summary>
  /// Represents a molar enthalpy value; in J/mol. May be specified in various <see cref="Subunit"/>s.
  /// </summary>
  [DebuggerDisplay("{mValue} J/mol")]
  [GeneratedCode("Velrirel.Numerics.SI", "2.0")]
  [DataContract]
  public struct MolarEnthalpy : IComparable, IComparable<MolarEnthalpy>, IScalar<MolarEnthalpy.Subunit>, IFormattable {
    [DataMember]
    internal readonly double mValue;
    internal MolarEnthalpy(double value) { mValue = value; }
    /// <summary>Initializes a new instance of <see cref="MolarEnthalpy"/> using the specified value and subunit.</summary>
    public MolarEnthalpy(double value, Subunit subunit) : this(Conversions.ToBase(value, (Int32)subunit)) { }
    /// <summary>The value of <see cref="MolarEnthalpy"/> expressed in the specified subunit.</summary>
    public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (Int32)subunit); } }
    /// <summary>The name of this scalar.</summary>
    public string Name { get { return Names.MolarEnthalpy; } }
    /// <summary>Returns the canonical abbreviation for the specified <see cref="Subunit"/>.</summary>
    public string Abbreviation(Subunit subunit) { return Conversions.Abbreviation((Int32)subunit); }
    /// <summary>Returns the canonical description for the specified <see cref="Subunit"/>.</summary>
    public string Description(Subunit subunit) { return Conversions.Description((Int32)subunit); }

    #region Static

    private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

    /// <summary>Dimensions of J/mol.</summary>
    public readonly static Dimensions Dimensions = new Dimensions(2d, 1d, -2d, 0d, 0d, -1d, 0d);

    /// <summary>Conversions for SI subunits.</summary>
    public readonly static Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new[] { 1d });

    #endregion

    #region Conversion

    /// <summary><see cref="Subunit"/> values for <see cref="MolarEnthalpy"/>.</summary>
    [GeneratedCode("Velrirel.Numerics.SI", "2.0")]
    public enum Subunit {
      /// <summary>J/mol (canonical)</summary>
      joule_per_moles = 0,
    }

    #endregion

    #region Formatting

    /// <summary>Returns the canonical string representation of this <see cref="MolarEnthalpy"/>.</summary>
    public override string ToString() { return Conversions.ToString(mValue, null, null); }

    /// <summary>Returns the string representation of this <see cref="MolarEnthalpy"/>.</summary>
    public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

    /// <summary>Returns the string representation of this <see cref="MolarEnthalpy"/> using the specified format, provider, and subunit.</summary>
    public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); }

    /// <summary>Returns the <see cref="MolarEnthalpy"/> represented by the specified string.</summary>
    public static MolarEnthalpy Parse(string s) { return Parse(s, null, null, INVALID_SUBUNIT); }

    /// <summary>Returns the <see cref="MolarEnthalpy"/> represented by the specified string and format provider.</summary>
    public static MolarEnthalpy Parse(string s, IFormatProvider provider) { return Parse(s, null, provider, INVALID_SUBUNIT); }

    /// <summary>Returns the <see cref="MolarEnthalpy"/> represented by the specified string, format, and format provider.</summary>
    public static MolarEnthalpy Parse(string s, string format, IFormatProvider provider) { return Parse(s, format, provider, INVALID_SUBUNIT); }

    /// <summary>Returns the <see cref="MolarEnthalpy"/> represented by the specified string, format, format provider, and subunit.</summary>
    public static MolarEnthalpy Parse(string s, string format, IFormatProvider provider, Subunit subunit) { return new MolarEnthalpy(Conversions.Parse(s, format, provider, subunit)); }

    /// <summary>Converts the specified string to its <see cref="MolarEnthalpy"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, out MolarEnthalpy result) { return TryParse(s, null, null, INVALID_SUBUNIT, out result); }

    /// <summary>Converts the specified string to its <see cref="MolarEnthalpy"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, IFormatProvider provider, out MolarEnthalpy result) { return TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

    /// <summary>Converts the specified string to its <see cref="MolarEnthalpy"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, string format, IFormatProvider provider, out MolarEnthalpy result) { return TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

    /// <summary>Converts the specified string to its <see cref="MolarEnthalpy"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out MolarEnthalpy result) {
      double value;
      if (Conversions.TryParse(s, format, provider, subunit, out value)) { result = new MolarEnthalpy(value); return true; }
      result = MolarEnthalpy.Zero; return false;
    }

    #endregion

    #region Comparison

    /// <summary>Compares this <see cref="MolarEnthalpy"/> to a specified <see cref="object"/> and returns an integer that indicates weather the value of this <see cref="MolarEnthalpy"/> is less than, equal to, or greater than the value of the specifed <see cref="object"/>.</summary>
    public int CompareTo(object obj) {
      if (obj is MolarEnthalpy) return this.mValue.CompareTo(((MolarEnthalpy)obj).mValue);
      throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.MustBeOfType, "MolarEnthalpy"));
    }

    /// <summary>Compares this <see cref="MolarEnthalpy"/> to a specified <see cref="MolarEnthalpy"/> and returns an integer that indicates weather the value of this <see cref="MolarEnthalpy"/> is less than, equal to, or greater than the value of the specifed <see cref="MolarEnthalpy"/>.</summary>
    public int CompareTo(MolarEnthalpy other) { return this.mValue.CompareTo(other.mValue); }

    /// <summary>Returns the hash code for this <see cref="MolarEnthalpy"/>.</summary>
    public override int GetHashCode() { return this.mValue.GetHashCode(); }

    /// <summary>Returns a value indicating whether this instance is equal to the specified <see cref="object"/> instance.</summary>
    public override bool Equals(object obj) { return (obj is MolarEnthalpy) && (this == (MolarEnthalpy)obj); }
    #endregion

    #region Conversion

    /// <summary>A zero valued <see cref="MolarEnthalpy"/>.</summary>
    public static readonly MolarEnthalpy Zero = new MolarEnthalpy(0);

    #endregion

    #region Rounding

    /// <summary>Returns the absolute value of a <see cref="MolarEnthalpy"/>.</summary>
    public static MolarEnthalpy Abs(MolarEnthalpy value) { return new MolarEnthalpy(Math.Abs(value.mValue)); }

    /// <summary>Rounds a value to the nearest specified interval.</summary>
    public static MolarEnthalpy Round(MolarEnthalpy value, MolarEnthalpy interval) { return new MolarEnthalpy(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue)); }

    /// <summary>Rounds a value to the nearest specified interval.</summary>
    public static MolarEnthalpy Round(MolarEnthalpy value, MolarEnthalpy interval, MidpointRounding mode) { return new MolarEnthalpy(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode)); }

    /// <summary>Rounds down to the nearest specified interval.</summary>
    public static MolarEnthalpy Floor(MolarEnthalpy value, MolarEnthalpy interval) { return new MolarEnthalpy(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue)); }

    /// <summary>Rounds up to the nearest specified interval.</summary>
    public static MolarEnthalpy Ceiling(MolarEnthalpy value, MolarEnthalpy interval) { return new MolarEnthalpy(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue)); }
    #endregion

    #region Binary

    /// <summary>J/mol over kg/mol is J/kg.</summary>
    public static SpecificEnthalpy operator /(MolarEnthalpy l, MolarMass r) { return new SpecificEnthalpy(l.mValue / r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Equal(MolarEnthalpy,MolarEnthalpy)"/></summary>
    public static bool operator ==(MolarEnthalpy l, MolarEnthalpy r) { return l.mValue == r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_NotEqual(MolarEnthalpy,MolarEnthalpy)"/></summary>
    public static bool operator !=(MolarEnthalpy l, MolarEnthalpy r) { return l.mValue != r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_LessThan(MolarEnthalpy,MolarEnthalpy)"/></summary>
    public static bool operator <(MolarEnthalpy l, MolarEnthalpy r) { return l.mValue < r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_LessThanOrEqual(MolarEnthalpy,MolarEnthalpy)"/></summary>
    public static bool operator <=(MolarEnthalpy l, MolarEnthalpy r) { return l.mValue <= r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_GreaterThanOrEqual(MolarEnthalpy,MolarEnthalpy)"/></summary>
    public static bool operator >=(MolarEnthalpy l, MolarEnthalpy r) { return l.mValue >= r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_GreaterThan(MolarEnthalpy,MolarEnthalpy)"/></summary>
    public static bool operator >(MolarEnthalpy l, MolarEnthalpy r) { return l.mValue > r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_Add(MolarEnthalpy,MolarEnthalpy)"/></summary>
    public static MolarEnthalpy operator +(MolarEnthalpy l, MolarEnthalpy r) { return new MolarEnthalpy(l.mValue + r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Negate(MolarEnthalpy)"/></summary>
    public static MolarEnthalpy operator -(MolarEnthalpy l) { return new MolarEnthalpy(-l.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Subtract(MolarEnthalpy,MolarEnthalpy)"/></summary>
    public static MolarEnthalpy operator -(MolarEnthalpy l, MolarEnthalpy r) { return new MolarEnthalpy(l.mValue - r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Multiply(MolarEnthalpy,Double)"/></summary>
    public static MolarEnthalpy operator *(MolarEnthalpy l, double r) { return new MolarEnthalpy(l.mValue * r); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Multiply(Double,MolarEnthalpy)"/></summary>
    public static MolarEnthalpy operator *(double l, MolarEnthalpy r) { return new MolarEnthalpy(l * r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Divide(MolarEnthalpy,Double)"/></summary>
    public static MolarEnthalpy operator /(MolarEnthalpy l, double r) { return new MolarEnthalpy(l.mValue / r); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Divide(Scalar,Scalar)"/></summary>
    public static double operator /(MolarEnthalpy l, MolarEnthalpy r) { return l.mValue / r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_Modulus(MolarEnthalpy,MolarEnthalpy)"/></summary>
    public static MolarEnthalpy operator %(MolarEnthalpy l, MolarEnthalpy r) { return new MolarEnthalpy(l.mValue % r.mValue); }

    #endregion

    #region Cast
    /// <summary><see cref="CastExtensions.cast(Scalar,Scalar)"/></summary>
    public static explicit operator Scalar(MolarEnthalpy l) { return new Scalar(l.mValue, MolarEnthalpy.Dimensions); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Explicit(Scalar,ScalarDimensions)"/></summary>
    public static explicit operator MolarEnthalpy(Scalar s) { if (MolarEnthalpy.Dimensions != s.Dimensions) throw new ArgumentException(Properties.Resources.DimensionalMismatch); return new MolarEnthalpy(s.Value); }
    #endregion
  }
}
