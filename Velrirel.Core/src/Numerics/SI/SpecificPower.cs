using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Resources;
using System.Diagnostics;
using System.Globalization;
using Velrirel.Core;
using System.CodeDom.Compiler;

namespace Velrirel.Numerics.SI
{
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [Serializable]
    [DataContract]
    [DebuggerDisplay( "{mValue} si unit abbreviation" )]
    public partial struct SpecificPower :
        IComparable,
        IComparable<SpecificPower>,
        IScalar<SpecificPower.Subunit>,
        IFormattable
    {
        #region Unit declarations

        public enum Subunit
        {

            watt_per_kilogram,

            kilowatt_per_ton_metric,

        }
        private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

        #endregion
        #region dimensions and conversion

        /// <summary>
        /// the dimensions of this unit.
        /// </summary>
        public static readonly Dimensions Dimensions
            = new Dimensions( 
				lengthInSiBaseUnits: 2,
				massInSiBaseUnits: 0,
				timeInSiBaseUnits: -3,
				electricalCurrentInSiBaseUnits: 0,
				thermodynamicTemperatureInSiBaseUnits: 0,
				luminousIntensityInSiBaseUnits: 0,
				amountOfSubstanceInSiBaseUnits: 0
				);

        /// <summary>
        /// the instance of the conversion structure.  Used to do unit conversions.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions
            = new ProportionalConversion<Subunit>(
                abbreviations: Abbreviations.ResourceManager, 
				descriptions: Descriptions.ResourceManager, 
				factors: new double[] 
				{
					1, 
					1, 
				}
                );

        #endregion
        #region Static Scalar instance access

        /// <summary>
        /// <see cref="SpecificPower" /> equal to zero.
        /// </summary>
        public static readonly SpecificPower Zero 
            = new SpecificPower( 0 );

        #endregion
        #region Meta information

        /// <summary>
        /// The name of this <see cref="SpecificPower" /> structure.
        /// </summary>
        public string Name
        {
            get { return Names.SpecificPower; }
        }

        /// <summary>
        /// The abbreviation for this unit expressed in the unit of the specified <paramref name="subunit" />.
        /// </summary>
        /// <param name="subunit">the <see cref="Subunit">subunit</see> of this unit.</param>
        /// <returns>an abbreviation of the <paramref name="subunit" />.</returns>
        public string Abbreviation( Subunit subunit )
        {
            return Conversions.Abbreviation( (int)subunit );
        }

        /// <summary>
        /// The description for this unit expressed in the specified <paramref name="subunit" /> unit(s).
        /// </summary>
        /// <param name="subunit">the <see cref="Subunit">subunit</see> of this unit.</param>
        /// <returns>a description of the <paramref name="subunit" />.</returns>
        public string Description( Subunit subunit )
        {
            return Conversions.Description( (int)subunit );
        }

        #endregion
        #region Member variable and constructors

        /// <summary>
        /// the value of this <see cref="SpecificPower">unit</see> (in SI base units).
        /// </summary>
        [DataMember]
        internal readonly double mValue;

        internal SpecificPower(double value)
        {
            this.mValue = value;
        }

        /// <summary>
        /// Constructs a <see cref="SpecificPower" /> structure in terms of the specified <see cref="Subunit" />.
        /// </summary>
        /// <param name="value">the value of this unit.</param>
        /// <param name="subunit">the <see cref="Subunit">subunit</see> of this unit.</param>
        public SpecificPower(double value, Subunit subunit) : this(Conversions.ToBase(value, (int)subunit)) { }

        /// <summary>
        /// Gets the value of this unit expressed in the specified <paramref name="subunit" />.
        /// </summary>
        /// <param name="subunit">the <see cref="Subunit">subunit</see> in which to express this unit.</param>
        /// <value>the value of this <see cref="SpecificPower">unit</see> in terms of the specified <paramref name="subunit" />.</value>
        public double this[Subunit subunit]
        {
            get { return Conversions.FromBase(mValue, (int)subunit); }
        }

        #endregion
        #region String methods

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

        public static SpecificPower Parse(string s)
        {
            return Parse(s, null, null, INVALID_SUBUNIT);
        }

        public static SpecificPower Parse(string s, IFormatProvider provider)
        {
            return Parse(s, null, provider, INVALID_SUBUNIT);
        }

        public static SpecificPower Parse(string s, string format, IFormatProvider provider)
        {
            return Parse(s, format, provider, INVALID_SUBUNIT);
        }

        public static SpecificPower Parse(string s, string format, IFormatProvider provider, Subunit subunit)
        {
            return new SpecificPower(Conversions.Parse(s, format, provider, subunit));
        }

        public static bool TryParse(string s, out SpecificPower result)
        {
            return TryParse(s, null, null, INVALID_SUBUNIT, out result);
        }

        public static bool TryParse(string s, IFormatProvider provider, out SpecificPower result)
        {
            return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
        }

        public static bool TryParse(string s, string format, IFormatProvider provider, out SpecificPower result)
        {
            return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
        }

        public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out SpecificPower result)
        {
            double result0;
            if ( Conversions.TryParse( s, format, provider, subunit, out result0 ) )
            {
                result = new SpecificPower( result0 ); 
                return true;
            }
            result = Zero;
            return false;
        }

        #endregion
        #region IComparable implementation

        public int CompareTo(object obj)
        {
            if (obj is SpecificPower)
                return mValue.CompareTo(((SpecificPower)obj).mValue);
            else
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "SpecificPower"));
        }

        public int CompareTo(SpecificPower other)
        {
            return mValue.CompareTo(other.mValue);
        }

        #endregion
        #region object override member functions

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(Object obj)
        {
            return obj is SpecificPower && this == (SpecificPower)obj;
        }

        #endregion
        #region static utility functions and derivitives

        public static SpecificPower Abs(SpecificPower value)
        {
            return new SpecificPower( Math.Abs(value.mValue) );
        }

        public static SpecificPower Round(SpecificPower value, SpecificPower interval)
        {
            return new SpecificPower(MathExt.Round(value.mValue, interval.mValue));
        }

        public static SpecificPower Round(SpecificPower value, SpecificPower interval, MidpointRounding mode)
        {
            return new SpecificPower( MathExt.Round( value.mValue, interval.mValue, mode) );
        }

        public static SpecificPower Floor(SpecificPower value, SpecificPower interval)
        {
            return new SpecificPower(MathExt.Floor(value.mValue, interval.mValue));
        }

        public static SpecificPower Ceiling(SpecificPower value, SpecificPower interval)
        {
            return new SpecificPower(MathExt.Ceiling(value.mValue, interval.mValue));
        }

        #endregion
        #region comparision operators

        public static bool operator ==(SpecificPower l, SpecificPower r)
        {
            return l.mValue == r.mValue;
        }

        public static bool operator !=(SpecificPower l, SpecificPower r)
        {
            return l.mValue != r.mValue;
        }

        public static bool operator <(SpecificPower l, SpecificPower r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(SpecificPower l, SpecificPower r)
        {
            return l.mValue <= r.mValue;
        }

        public static bool operator >=(SpecificPower l, SpecificPower r)
        {
            return l.mValue >= r.mValue;
        }

        public static bool operator >(SpecificPower l, SpecificPower r)
        {
            return l.mValue > r.mValue;
        }

        #endregion
        #region combination operators

        public static SpecificPower operator +(SpecificPower l, SpecificPower r)
        {
            return new SpecificPower(l.mValue + r.mValue);
        }

        public static SpecificPower operator -(SpecificPower l)
        {
            return new SpecificPower(-l.mValue);
        }

        public static SpecificPower operator -(SpecificPower l, SpecificPower r)
        {
            return new SpecificPower(l.mValue - r.mValue);
        }

        public static SpecificPower operator *(SpecificPower l, double r)
        {
            return new SpecificPower(l.mValue * r);
        }

        public static SpecificPower operator *( double l, SpecificPower r)
        {
            return new SpecificPower(l * r.mValue);
        }

        public static SpecificPower operator /(SpecificPower l, double r)
        {
            return new SpecificPower(l.mValue / r);
        }

        public static double operator /(SpecificPower l, SpecificPower r)
        {
            return l.mValue / r.mValue;
        }

        public static SpecificPower operator %(SpecificPower l, SpecificPower r)
        {
            return new SpecificPower(l.mValue % r.mValue);
        }

        #endregion
        #region cast operators

        public static explicit operator Scalar(SpecificPower l)
        {
            return new Scalar(l.mValue, Dimensions);
        }

        public static explicit operator SpecificPower(Scalar s)
        {
            if (Dimensions != s.Dimensions)
                throw new ArgumentException(Velrirel.Properties.Resources.DimensionalMismatch);
            return new SpecificPower(s.Value);
        }

        #endregion
    }
}
