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
    [DebuggerDisplay( "{mValue} Pa" )]
    public partial struct DifferentialPressure :
        IComparable,
        IComparable<DifferentialPressure>,
        IScalar<DifferentialPressure.Subunit>,
        IFormattable
    {
        #region Unit declarations

        public enum Subunit
        {

            pascal,

            yottapascal,

            zettapascal,

            exapascal,

            petapascal,

            terapascal,

            gigapascal,

            megapascal,

            kilopascal,

            hectopascal,

            decapascal,

            decipascal,

            centipascal,

            millipascal,

            micropascal,

            nanopascal,

            picopascal,

            femtopascal,

            attopascal,

            zeptopascal,

            yoctopascal,

            atmosphere,

            bar,

            gigabar,

            inch_of_mercury,

            inch_of_water_20C,

            foot_of_water_20C,

            pound_per_square_inch,

            pound_per_square_inch_g,

            pound_per_square_inch_a,

            kilogram_force_per_square_centimeter,

            millimeter_of_mercury,

            millibar,

            kilopascal_g,

            bar_g,

            kilogram_per_square_centimeter_g,

            inch_of_water_25C,

        }
        private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

        #endregion
        #region dimensions and conversion

        /// <summary>
        /// the dimensions of this unit.
        /// </summary>
        public static readonly Dimensions Dimensions
            = new Dimensions( 
				lengthInSiBaseUnits: -1,
				massInSiBaseUnits: 1,
				timeInSiBaseUnits: -2,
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
					1.0e24, 
					1.0e21, 
					1.0e18, 
					1.0e15, 
					1.0e12, 
					1.0e9, 
					1.0e6, 
					1.0e3, 
					1.0e2, 
					1.0e1, 
					1.0e-1,
					1.0e-2,
					1.0e-3,
					1.0e-6,
					1.0e-9,
					1.0e-12,
					1.0e-15,
					1.0e-18,
					1.0e-21,
					1.0e-24,
					101325, 
					100000, 
					1.0e14, 
					3386.389,
					248.641,
					2983.692,
					6894.757,
					6894.757, 
					6894.757, 
					98066.50 ,
					133.3224,
					100, 
					1000, 
					100000, 
					98066.50 ,
					248.641
				}
                );

        #endregion
        #region Static Scalar instance access

        /// <summary>
        /// <see cref="DifferentialPressure" /> equal to zero.
        /// </summary>
        public static readonly DifferentialPressure Zero 
            = new DifferentialPressure( 0 );

        #endregion
        #region Meta information

        /// <summary>
        /// The name of this <see cref="DifferentialPressure" /> structure.
        /// </summary>
        public string Name
        {
            get { return Names.DifferentialPressure; }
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
        /// the value of this <see cref="DifferentialPressure">unit</see> (in SI base units).
        /// </summary>
        [DataMember]
        internal readonly double mValue;

        internal DifferentialPressure(double value)
        {
            this.mValue = value;
        }

        /// <summary>
        /// Constructs a <see cref="DifferentialPressure" /> structure in terms of the specified <see cref="Subunit" />.
        /// </summary>
        /// <param name="value">the value of this unit.</param>
        /// <param name="subunit">the <see cref="Subunit">subunit</see> of this unit.</param>
        public DifferentialPressure(double value, Subunit subunit) : this(Conversions.ToBase(value, (int)subunit)) { }

        /// <summary>
        /// Gets the value of this unit expressed in the specified <paramref name="subunit" />.
        /// </summary>
        /// <param name="subunit">the <see cref="Subunit">subunit</see> in which to express this unit.</param>
        /// <value>the value of this <see cref="DifferentialPressure">unit</see> in terms of the specified <paramref name="subunit" />.</value>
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

        public static DifferentialPressure Parse(string s)
        {
            return Parse(s, null, null, INVALID_SUBUNIT);
        }

        public static DifferentialPressure Parse(string s, IFormatProvider provider)
        {
            return Parse(s, null, provider, INVALID_SUBUNIT);
        }

        public static DifferentialPressure Parse(string s, string format, IFormatProvider provider)
        {
            return Parse(s, format, provider, INVALID_SUBUNIT);
        }

        public static DifferentialPressure Parse(string s, string format, IFormatProvider provider, Subunit subunit)
        {
            return new DifferentialPressure(Conversions.Parse(s, format, provider, subunit));
        }

        public static bool TryParse(string s, out DifferentialPressure result)
        {
            return TryParse(s, null, null, INVALID_SUBUNIT, out result);
        }

        public static bool TryParse(string s, IFormatProvider provider, out DifferentialPressure result)
        {
            return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
        }

        public static bool TryParse(string s, string format, IFormatProvider provider, out DifferentialPressure result)
        {
            return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
        }

        public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out DifferentialPressure result)
        {
            double result0;
            if ( Conversions.TryParse( s, format, provider, subunit, out result0 ) )
            {
                result = new DifferentialPressure( result0 ); 
                return true;
            }
            result = Zero;
            return false;
        }

        #endregion
        #region IComparable implementation

        public int CompareTo(object obj)
        {
            if (obj is DifferentialPressure)
                return mValue.CompareTo(((DifferentialPressure)obj).mValue);
            else
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "DifferentialPressure"));
        }

        public int CompareTo(DifferentialPressure other)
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
            return obj is DifferentialPressure && this == (DifferentialPressure)obj;
        }

        #endregion
        #region static utility functions and derivitives

        public static DifferentialPressure Abs(DifferentialPressure value)
        {
            return new DifferentialPressure( Math.Abs(value.mValue) );
        }

        public static DifferentialPressure Round(DifferentialPressure value, DifferentialPressure interval)
        {
            return new DifferentialPressure(MathExt.Round(value.mValue, interval.mValue));
        }

        public static DifferentialPressure Round(DifferentialPressure value, DifferentialPressure interval, MidpointRounding mode)
        {
            return new DifferentialPressure( MathExt.Round( value.mValue, interval.mValue, mode) );
        }

        public static DifferentialPressure Floor(DifferentialPressure value, DifferentialPressure interval)
        {
            return new DifferentialPressure(MathExt.Floor(value.mValue, interval.mValue));
        }

        public static DifferentialPressure Ceiling(DifferentialPressure value, DifferentialPressure interval)
        {
            return new DifferentialPressure(MathExt.Ceiling(value.mValue, interval.mValue));
        }

        #endregion
        #region comparision operators

        public static bool operator ==(DifferentialPressure l, DifferentialPressure r)
        {
            return l.mValue == r.mValue;
        }

        public static bool operator !=(DifferentialPressure l, DifferentialPressure r)
        {
            return l.mValue != r.mValue;
        }

        public static bool operator <(DifferentialPressure l, DifferentialPressure r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(DifferentialPressure l, DifferentialPressure r)
        {
            return l.mValue <= r.mValue;
        }

        public static bool operator >=(DifferentialPressure l, DifferentialPressure r)
        {
            return l.mValue >= r.mValue;
        }

        public static bool operator >(DifferentialPressure l, DifferentialPressure r)
        {
            return l.mValue > r.mValue;
        }

        #endregion
        #region combination operators

        public static DifferentialPressure operator +(DifferentialPressure l, DifferentialPressure r)
        {
            return new DifferentialPressure(l.mValue + r.mValue);
        }

        public static DifferentialPressure operator -(DifferentialPressure l)
        {
            return new DifferentialPressure(-l.mValue);
        }

        public static DifferentialPressure operator -(DifferentialPressure l, DifferentialPressure r)
        {
            return new DifferentialPressure(l.mValue - r.mValue);
        }

        public static DifferentialPressure operator *(DifferentialPressure l, double r)
        {
            return new DifferentialPressure(l.mValue * r);
        }

        public static DifferentialPressure operator *( double l, DifferentialPressure r)
        {
            return new DifferentialPressure(l * r.mValue);
        }

        public static DifferentialPressure operator /(DifferentialPressure l, double r)
        {
            return new DifferentialPressure(l.mValue / r);
        }

        public static double operator /(DifferentialPressure l, DifferentialPressure r)
        {
            return l.mValue / r.mValue;
        }

        public static DifferentialPressure operator %(DifferentialPressure l, DifferentialPressure r)
        {
            return new DifferentialPressure(l.mValue % r.mValue);
        }

        #endregion
        #region cast operators

        public static explicit operator Scalar(DifferentialPressure l)
        {
            return new Scalar(l.mValue, Dimensions);
        }

        public static explicit operator DifferentialPressure(Scalar s)
        {
            if (Dimensions != s.Dimensions)
                throw new ArgumentException(Velrirel.Properties.Resources.DimensionalMismatch);
            return new DifferentialPressure(s.Value);
        }

        #endregion
    }
}
