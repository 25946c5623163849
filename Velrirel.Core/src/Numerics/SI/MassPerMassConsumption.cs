namespace Velrirel.Numerics.SI {

  using System;
  using System.CodeDom.Compiler;
  using System.Diagnostics;
  using System.Globalization;
  using System.Runtime.Serialization;

  /// <summary>
  /// Represents a mass per mass consumption value; dimensionless. May be specified in various <see cref="Subunit"/>s.
  /// </summary>
  [DebuggerDisplay("{mValue} kg/kg")]
  [GeneratedCode("Velrirel.Numerics.SI", "2.0")]
  [DataContract]
  public struct MassPerMassConsumption : IComparable, IComparable<MassPerMassConsumption>, IScalar<MassPerMassConsumption.Subunit>, IFormattable {
    [DataMember]
    internal readonly double mValue;
    internal MassPerMassConsumption(double value) { mValue = value; }
    /// <summary>Initializes a new instance of <see cref="MassPerMassConsumption"/> using the specified value and subunit.</summary>
    public MassPerMassConsumption(double value, Subunit subunit) : this(Conversions.ToBase(value, (Int32)subunit)) { }
    /// <summary>The value of <see cref="MassPerMassConsumption"/> expressed in the specified subunit.</summary>
    public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (Int32)subunit); } }
    /// <summary>The name of this scalar.</summary>
    public string Name { get { return Names.MassPerMassConsumption; } }
    /// <summary>Returns the canonical abbreviation for the specified <see cref="Subunit"/>.</summary>
    public string Abbreviation(Subunit subunit) { return Conversions.Abbreviation((Int32)subunit); }
    /// <summary>Returns the canonical description for the specified <see cref="Subunit"/>.</summary>
    public string Description(Subunit subunit) { return Conversions.Description((Int32)subunit); }

    #region Static

    private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

    /// <summary>Dimensions of kg/kg.</summary>
    public readonly static Dimensions Dimensions = new Dimensions(0d, 0d, 0d, 0d, 0d, 0d, 0d);

    /// <summary>Conversions for SI subunits.</summary>
    public readonly static Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new[] { 1d, 1E-3 });

    #endregion

    #region Conversion

    /// <summary><see cref="Subunit"/> values for <see cref="MassPerMassConsumption"/>.</summary>
    [GeneratedCode("Velrirel.Numerics.SI", "2.0")]
    public enum Subunit {
      /// <summary>kg/kg (canonical)</summary>
      kilogram_per_kilogram = 0,

      /// <summary>kg/t</summary>
      kilogram_per_dry_ton_metric = 1,
    }

    #endregion

    #region Formatting

    /// <summary>Returns the canonical string representation of this <see cref="MassPerMassConsumption"/>.</summary>
    public override string ToString() { return Conversions.ToString(mValue, null, null); }

    /// <summary>Returns the string representation of this <see cref="MassPerMassConsumption"/>.</summary>
    public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

    /// <summary>Returns the string representation of this <see cref="MassPerMassConsumption"/> using the specified format, provider, and subunit.</summary>
    public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); }

    /// <summary>Returns the <see cref="MassPerMassConsumption"/> represented by the specified string.</summary>
    public static MassPerMassConsumption Parse(string s) { return Parse(s, null, null, INVALID_SUBUNIT); }

    /// <summary>Returns the <see cref="MassPerMassConsumption"/> represented by the specified string and format provider.</summary>
    public static MassPerMassConsumption Parse(string s, IFormatProvider provider) { return Parse(s, null, provider, INVALID_SUBUNIT); }

    /// <summary>Returns the <see cref="MassPerMassConsumption"/> represented by the specified string, format, and format provider.</summary>
    public static MassPerMassConsumption Parse(string s, string format, IFormatProvider provider) { return Parse(s, format, provider, INVALID_SUBUNIT); }

    /// <summary>Returns the <see cref="MassPerMassConsumption"/> represented by the specified string, format, format provider, and subunit.</summary>
    public static MassPerMassConsumption Parse(string s, string format, IFormatProvider provider, Subunit subunit) { return new MassPerMassConsumption(Conversions.Parse(s, format, provider, subunit)); }

    /// <summary>Converts the specified string to its <see cref="MassPerMassConsumption"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, out MassPerMassConsumption result) { return TryParse(s, null, null, INVALID_SUBUNIT, out result); }

    /// <summary>Converts the specified string to its <see cref="MassPerMassConsumption"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, IFormatProvider provider, out MassPerMassConsumption result) { return TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

    /// <summary>Converts the specified string to its <see cref="MassPerMassConsumption"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, string format, IFormatProvider provider, out MassPerMassConsumption result) { return TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

    /// <summary>Converts the specified string to its <see cref="MassPerMassConsumption"/> equivalent. A return value indicates whether the conversion succeeded or failed.</summary>
    public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out MassPerMassConsumption result) {
      double value;
      if (Conversions.TryParse(s, format, provider, subunit, out value)) { result = new MassPerMassConsumption(value); return true; }
      result = MassPerMassConsumption.Zero; return false;
    }

    #endregion

    #region Comparison

    /// <summary>Compares this <see cref="MassPerMassConsumption"/> to a specified <see cref="object"/> and returns an integer that indicates weather the value of this <see cref="MassPerMassConsumption"/> is less than, equal to, or greater than the value of the specifed <see cref="object"/>.</summary>
    public int CompareTo(object obj) {
      if (obj is MassPerMassConsumption) return this.mValue.CompareTo(((MassPerMassConsumption)obj).mValue);
      throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.MustBeOfType, "MassPerMassConsumption"));
    }

    /// <summary>Compares this <see cref="MassPerMassConsumption"/> to a specified <see cref="MassPerMassConsumption"/> and returns an integer that indicates weather the value of this <see cref="MassPerMassConsumption"/> is less than, equal to, or greater than the value of the specifed <see cref="MassPerMassConsumption"/>.</summary>
    public int CompareTo(MassPerMassConsumption other) { return this.mValue.CompareTo(other.mValue); }

    /// <summary>Returns the hash code for this <see cref="MassPerMassConsumption"/>.</summary>
    public override int GetHashCode() { return this.mValue.GetHashCode(); }

    /// <summary>Returns a value indicating whether this instance is equal to the specified <see cref="object"/> instance.</summary>
    public override bool Equals(object obj) { return (obj is MassPerMassConsumption) && (this == (MassPerMassConsumption)obj); }
    #endregion

    #region Conversion

    /// <summary>A zero valued <see cref="MassPerMassConsumption"/>.</summary>
    public static readonly MassPerMassConsumption Zero = new MassPerMassConsumption(0);

    #endregion

    #region Rounding

    /// <summary>Returns the absolute value of a <see cref="MassPerMassConsumption"/>.</summary>
    public static MassPerMassConsumption Abs(MassPerMassConsumption value) { return new MassPerMassConsumption(Math.Abs(value.mValue)); }

    /// <summary>Rounds a value to the nearest specified interval.</summary>
    public static MassPerMassConsumption Round(MassPerMassConsumption value, MassPerMassConsumption interval) { return new MassPerMassConsumption(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue)); }

    /// <summary>Rounds a value to the nearest specified interval.</summary>
    public static MassPerMassConsumption Round(MassPerMassConsumption value, MassPerMassConsumption interval, MidpointRounding mode) { return new MassPerMassConsumption(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode)); }

    /// <summary>Rounds down to the nearest specified interval.</summary>
    public static MassPerMassConsumption Floor(MassPerMassConsumption value, MassPerMassConsumption interval) { return new MassPerMassConsumption(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue)); }

    /// <summary>Rounds up to the nearest specified interval.</summary>
    public static MassPerMassConsumption Ceiling(MassPerMassConsumption value, MassPerMassConsumption interval) { return new MassPerMassConsumption(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue)); }
    #endregion

    #region Binary

    /// <summary><see cref="OperatorOverloadExtensions.op_Equal(MassPerMassConsumption,MassPerMassConsumption)"/></summary>
    public static bool operator ==(MassPerMassConsumption l, MassPerMassConsumption r) { return l.mValue == r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_NotEqual(MassPerMassConsumption,MassPerMassConsumption)"/></summary>
    public static bool operator !=(MassPerMassConsumption l, MassPerMassConsumption r) { return l.mValue != r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_LessThan(MassPerMassConsumption,MassPerMassConsumption)"/></summary>
    public static bool operator <(MassPerMassConsumption l, MassPerMassConsumption r) { return l.mValue < r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_LessThanOrEqual(MassPerMassConsumption,MassPerMassConsumption)"/></summary>
    public static bool operator <=(MassPerMassConsumption l, MassPerMassConsumption r) { return l.mValue <= r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_GreaterThanOrEqual(MassPerMassConsumption,MassPerMassConsumption)"/></summary>
    public static bool operator >=(MassPerMassConsumption l, MassPerMassConsumption r) { return l.mValue >= r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_GreaterThan(MassPerMassConsumption,MassPerMassConsumption)"/></summary>
    public static bool operator >(MassPerMassConsumption l, MassPerMassConsumption r) { return l.mValue > r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_Add(MassPerMassConsumption,MassPerMassConsumption)"/></summary>
    public static MassPerMassConsumption operator +(MassPerMassConsumption l, MassPerMassConsumption r) { return new MassPerMassConsumption(l.mValue + r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Negate(MassPerMassConsumption)"/></summary>
    public static MassPerMassConsumption operator -(MassPerMassConsumption l) { return new MassPerMassConsumption(-l.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Subtract(MassPerMassConsumption,MassPerMassConsumption)"/></summary>
    public static MassPerMassConsumption operator -(MassPerMassConsumption l, MassPerMassConsumption r) { return new MassPerMassConsumption(l.mValue - r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Multiply(MassPerMassConsumption,Double)"/></summary>
    public static MassPerMassConsumption operator *(MassPerMassConsumption l, double r) { return new MassPerMassConsumption(l.mValue * r); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Multiply(Double,MassPerMassConsumption)"/></summary>
    public static MassPerMassConsumption operator *(double l, MassPerMassConsumption r) { return new MassPerMassConsumption(l * r.mValue); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Divide(MassPerMassConsumption,Double)"/></summary>
    public static MassPerMassConsumption operator /(MassPerMassConsumption l, double r) { return new MassPerMassConsumption(l.mValue / r); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Divide(Scalar,Scalar)"/></summary>
    public static double operator /(MassPerMassConsumption l, MassPerMassConsumption r) { return l.mValue / r.mValue; }

    /// <summary><see cref="OperatorOverloadExtensions.op_Modulus(MassPerMassConsumption,MassPerMassConsumption)"/></summary>
    public static MassPerMassConsumption operator %(MassPerMassConsumption l, MassPerMassConsumption r) { return new MassPerMassConsumption(l.mValue % r.mValue); }

    #endregion

    #region Cast
    /// <summary><see cref="CastExtensions.cast(Scalar,Scalar)"/></summary>
    public static explicit operator Scalar(MassPerMassConsumption l) { return new Scalar(l.mValue, MassPerMassConsumption.Dimensions); }

    /// <summary><see cref="OperatorOverloadExtensions.op_Explicit(Scalar,ScalarDimensions)"/></summary>
    public static explicit operator MassPerMassConsumption(Scalar s) { if (MassPerMassConsumption.Dimensions != s.Dimensions) throw new ArgumentException(Properties.Resources.DimensionalMismatch); return new MassPerMassConsumption(s.Value); }
    #endregion
  }
}
