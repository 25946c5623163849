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
    [DebuggerDisplay( "{mValue} gpm/√psig" )]
    public partial struct HeatExchangerFouling_CFactor :
        IComparable,
        IComparable<HeatExchangerFouling_CFactor>,
        IScalar<HeatExchangerFouling_CFactor.Subunit>,
        IFormattable
    {
        #region Unit declarations

        public enum Subunit
        {

            cubic_meter_per_second_per_sqrt_pascal,

            gallon_per_minute_per_sqrt_psig,

            cubic_meter_per_hour_per_sqrt_kilopascal,

        }
        private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

        #endregion
        #region dimensions and conversion

        /// <summary>
        /// the dimensions of this unit.
        /// </summary>
        public static readonly Dimensions Dimensions
            = new Dimensions( 
				lengthInSiBaseUnits: 3.5,
				massInSiBaseUnits: -0.5,
				timeInSiBaseUnits: 0,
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
					7.59805E-07, 
					8.78410461157888E-06, 
				}
                );

        #endregion
        #region Meta information

        /// <summary>
        /// The name of this <see cref="HeatExchangerFouling_CFactor" /> structure.
        /// </summary>
        public string Name
        {
            get { return Names.HeatExchangerFouling_CFactor; }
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
        /// the value of this <see cref="HeatExchangerFouling_CFactor">unit</see> (in SI base units).
        /// </summary>
        [DataMember]
        internal readonly double mValue;

        internal HeatExchangerFouling_CFactor(double value)
        {
            this.mValue = value;
        }

        public HeatExchangerFouling_CFactor(VolumeRate volumeRate, DifferentialPressure differentialPressure)
        {
            mValue = volumeRate[VolumeRate.Subunit.cubic_meter_per_second] / Math.Pow( differentialPressure[DifferentialPressure.Subunit.pascal], 0.5 );
        }

        /// <summary>
        /// Constructs a <see cref="HeatExchangerFouling_CFactor" /> structure in terms of the specified <see cref="Subunit" />.
        /// </summary>
        /// <param name="value">the value of this unit.</param>
        /// <param name="subunit">the <see cref="Subunit">subunit</see> of this unit.</param>
        public HeatExchangerFouling_CFactor(double value, Subunit subunit) : this(Conversions.ToBase(value, (int)subunit)) { }

        /// <summary>
        /// Gets the value of this unit expressed in the specified <paramref name="subunit" />.
        /// </summary>
        /// <param name="subunit">the <see cref="Subunit">subunit</see> in which to express this unit.</param>
        /// <value>the value of this <see cref="HeatExchangerFouling_CFactor">unit</see> in terms of the specified <paramref name="subunit" />.</value>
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

        public static HeatExchangerFouling_CFactor Parse(string s)
        {
            return Parse(s, null, null, INVALID_SUBUNIT);
        }

        public static HeatExchangerFouling_CFactor Parse(string s, IFormatProvider provider)
        {
            return Parse(s, null, provider, INVALID_SUBUNIT);
        }

        public static HeatExchangerFouling_CFactor Parse(string s, string format, IFormatProvider provider)
        {
            return Parse(s, format, provider, INVALID_SUBUNIT);
        }

        public static HeatExchangerFouling_CFactor Parse(string s, string format, IFormatProvider provider, Subunit subunit)
        {
            return new HeatExchangerFouling_CFactor(Conversions.Parse(s, format, provider, subunit));
        }

        public static bool TryParse(string s, out HeatExchangerFouling_CFactor result)
        {
            return TryParse(s, null, null, INVALID_SUBUNIT, out result);
        }

        public static bool TryParse(string s, IFormatProvider provider, out HeatExchangerFouling_CFactor result)
        {
            return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
        }

        public static bool TryParse(string s, string format, IFormatProvider provider, out HeatExchangerFouling_CFactor result)
        {
            return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
        }

        public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out HeatExchangerFouling_CFactor result)
        {
            double result0;
            if ( Conversions.TryParse( s, format, provider, subunit, out result0 ) )
            {
                result = new HeatExchangerFouling_CFactor( result0 ); 
                return true;
            }
            result = new HeatExchangerFouling_CFactor(0);
            return false;
        }

        #endregion
        #region IComparable implementation

        public int CompareTo(object obj)
        {
            if (obj is HeatExchangerFouling_CFactor)
                return mValue.CompareTo(((HeatExchangerFouling_CFactor)obj).mValue);
            else
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "HeatExchangerFouling_CFactor"));
        }

        public int CompareTo(HeatExchangerFouling_CFactor other)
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
            return obj is HeatExchangerFouling_CFactor && this == (HeatExchangerFouling_CFactor)obj;
        }

        #endregion
        #region static utility functions and derivitives

        public static HeatExchangerFouling_CFactor Abs(HeatExchangerFouling_CFactor value)
        {
            return new HeatExchangerFouling_CFactor( Math.Abs(value.mValue) );
        }

        public static HeatExchangerFouling_CFactor Round(HeatExchangerFouling_CFactor value, HeatExchangerFouling_CFactor interval)
        {
            return new HeatExchangerFouling_CFactor(MathExt.Round(value.mValue, interval.mValue));
        }

        public static HeatExchangerFouling_CFactor Round(HeatExchangerFouling_CFactor value, HeatExchangerFouling_CFactor interval, MidpointRounding mode)
        {
            return new HeatExchangerFouling_CFactor( MathExt.Round( value.mValue, interval.mValue, mode) );
        }

        public static HeatExchangerFouling_CFactor Floor(HeatExchangerFouling_CFactor value, HeatExchangerFouling_CFactor interval)
        {
            return new HeatExchangerFouling_CFactor(MathExt.Floor(value.mValue, interval.mValue));
        }

        public static HeatExchangerFouling_CFactor Ceiling(HeatExchangerFouling_CFactor value, HeatExchangerFouling_CFactor interval)
        {
            return new HeatExchangerFouling_CFactor(MathExt.Ceiling(value.mValue, interval.mValue));
        }

        #endregion
        #region comparision operators

        public static bool operator ==(HeatExchangerFouling_CFactor l, HeatExchangerFouling_CFactor r)
        {
            return l.mValue == r.mValue;
        }

        public static bool operator !=(HeatExchangerFouling_CFactor l, HeatExchangerFouling_CFactor r)
        {
            return l.mValue != r.mValue;
        }

        public static bool operator <(HeatExchangerFouling_CFactor l, HeatExchangerFouling_CFactor r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(HeatExchangerFouling_CFactor l, HeatExchangerFouling_CFactor r)
        {
            return l.mValue <= r.mValue;
        }

        public static bool operator >=(HeatExchangerFouling_CFactor l, HeatExchangerFouling_CFactor r)
        {
            return l.mValue >= r.mValue;
        }

        public static bool operator >(HeatExchangerFouling_CFactor l, HeatExchangerFouling_CFactor r)
        {
            return l.mValue > r.mValue;
        }

        #endregion
        #region cast operators

        public static explicit operator Scalar(HeatExchangerFouling_CFactor l)
        {
            return new Scalar(l.mValue, Dimensions);
        }

        public static explicit operator HeatExchangerFouling_CFactor(Scalar s)
        {
            if (Dimensions != s.Dimensions)
                throw new ArgumentException(Velrirel.Properties.Resources.DimensionalMismatch);
            return new HeatExchangerFouling_CFactor(s.Value);
        }

        #endregion
    }
}
