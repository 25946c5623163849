#region Using directives
using System;
using System.Globalization;
using System.Resources;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using SD = System.Diagnostics;
using System.CodeDom.Compiler;
using Velrirel.Core;
using Velrirel.Properties; 
#endregion
namespace Velrirel.Numerics.SI
{
    [GeneratedCode("Velrirel.Numerics.SI","2.0")]
    [DebuggerDisplay("{mValue} W/W")] [DataContract] public struct PowerEfficiency : System.IComparable, System.IComparable<PowerEfficiency>, IScalar<PowerEfficiency.Subunit>, System.IFormattable 
    {   
        public static readonly Dimensions Dimensions = new Dimensions(0, 0, 0, 0, 0, 0, 0);
        [DataMember] internal readonly double mValue;
        #region Constructors
        internal PowerEfficiency(double value) { mValue = value; }
        public static Power operator *(PowerEfficiency l, Power r) { return new Power(l.mValue * r.mValue); }

		public PowerEfficiency(double value, Subunit subunit)
            : this(Conversions.ToBase(value, (int)subunit)) { } 

        /// <summary>The ratio of two powers in W/W, e.g. the electrical input over the heat moved.</summary>
        public PowerEfficiency(Power numerator, Power denominator)
            : this(numerator.mValue / denominator.mValue) { }
        #endregion

        /// <summary>The inverse ratio in W/W, e.g. a coefficient of performance from a kW/kW figure.</summary>
        public PowerEfficiency Reciprocal() { return new PowerEfficiency(1.0 / mValue); }
        #region Properties
        [SuppressMessage("Microsoft.Design","CA1024:UsePropertiesWhereAppropriate")]
        public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (int)subunit); } }
        public string Name { get { return Names.PowerEfficiency; } }

        #endregion
        #region Subunits
        public enum Subunit { 
        /// <summary>W/W</summary>
        watt_per_watt, 
        /// <summary>W/ton refrig.</summary>
        watt_per_ton_of_refrigeration, 
        /// <summary>kW/ton refrig.</summary>
        kilowatt_per_ton_of_refrigeration, 
        /// <summary>MW/ton refrig.</summary>
        megawatt_per_ton_of_refrigeration, 
        /// <summary>hp/ton refrig.</summary>
        horsepower_per_ton_of_refrigeration, 
        /// <summary>MBtu<sub>IT</sub>/hr/ton refrig. (1 kcal<sub>15°</sub>/kg = 1.8 Btu<sub>IT</sub>/lb)</summary>
        MillionBtu_IT_per_hour_per_ton_of_refrigeration, 
        /// <summary>MBtu<sub>th</sub>/hr/ton refrig. (1 kcal<sub>15°</sub>/kg = 1.8 Btu<sub>th</sub>/lb)</summary>
        MillionBtu_th_per_hour_per_ton_of_refrigeration, 
        /// <summary>Btu<sub>IT</sub>/s/ton refrig. (1 kcal<sub>15°</sub>/kg = 1.8 Btu<sub>IT</sub>/lb)</summary>
        Btu_IT_per_second_per_ton_of_refrigeration, 
        /// <summary>Btu<sub>th</sub>/s/ton refrig. (1 kcal<sub>15°</sub>/kg = 1.8 Btu<sub>th</sub>/lb)</summary>
        Btu_th_per_second_per_ton_of_refrigeration, 
        /// <summary>Btu<sub>IT</sub>/hr/ton refrig. (1 kcal<sub>15°</sub>/kg = 1.8 Btu<sub>IT</sub>/lb)</summary>
        Btu_IT_per_hour_per_ton_of_refrigeration, 
        /// <summary>Btu<sub>th</sub>/hr/ton refrig. (1 kcal<sub>15°</sub>/kg = 1.8 Btu<sub>th</sub>/lb)</summary>
        Btu_th_per_hour_per_ton_of_refrigeration, 
        /// <summary>kcal<sub>th</sub>/s/ton refrig.</summary>
        kilocalorie_th_per_second_per_ton_of_refrigeration, 
        /// <summary>kcal<sub>th</sub>/hr/ton refrig.</summary>
        kilocalorie_th_per_hour_per_ton_of_refrigeration, 
        /// <summary>kW/kW</summary>
        kilowatt_per_kilowatt, 
         } 

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 
            1, // W/W
            3516.853, // W/ton refrig.
            3516853, // kW/ton refrig.
            3.516853e+09, // MW/ton refrig.
            2622517, // hp/ton refrig.
            1.030688e+09, // MBtu<sub>IT</sub>/hr/ton refrig. (1 kcal<sub>15°</sub>/kg = 1.8 Btu<sub>IT</sub>/lb)
            1.029999e+09, // MBtu<sub>th</sub>/hr/ton refrig. (1 kcal<sub>15°</sub>/kg = 1.8 Btu<sub>th</sub>/lb)
            3710477, // Btu<sub>IT</sub>/s/ton refrig. (1 kcal<sub>15°</sub>/kg = 1.8 Btu<sub>IT</sub>/lb)
            3707994, // Btu<sub>th</sub>/s/ton refrig. (1 kcal<sub>15°</sub>/kg = 1.8 Btu<sub>th</sub>/lb)
            1030.688, // Btu<sub>IT</sub>/hr/ton refrig. (1 kcal<sub>15°</sub>/kg = 1.8 Btu<sub>IT</sub>/lb)
            1029.999, // Btu<sub>th</sub>/hr/ton refrig. (1 kcal<sub>15°</sub>/kg = 1.8 Btu<sub>th</sub>/lb)
            1.471451e+07, // kcal<sub>th</sub>/s/ton refrig.
            4087.365, // kcal<sub>th</sub>/hr/ton refrig.
            1); // kW/kW
        
        private const PowerEfficiency.Subunit INVALID_SUBUNIT = (PowerEfficiency.Subunit)(-1);
        public string Abbreviation(Subunit subunit)
         { return Conversions.Abbreviation((int)subunit); }

		public string Description(Subunit subunit)
         { return Conversions.Description((int)subunit); }
         #endregion // Subunits 
        #region String conversion
        public override string ToString() { return Conversions.ToString(mValue); } 
        
		public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }
        
		public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); } 

        public static PowerEfficiency Parse(string s)
         { return PowerEfficiency.Parse(s, null, null, INVALID_SUBUNIT); }

		public static PowerEfficiency Parse(string s, IFormatProvider provider)
         { return PowerEfficiency.Parse(s, null, provider, INVALID_SUBUNIT); }

		public static PowerEfficiency Parse(string s, string format, IFormatProvider provider)
         { return Parse(s, format, provider, INVALID_SUBUNIT); }

		public static PowerEfficiency Parse(string s, string format, IFormatProvider provider, Subunit subunit)
         { return new PowerEfficiency(Conversions.Parse(s, format, provider, subunit)); } 

        public static bool TryParse(string s, out PowerEfficiency result)
         { return TryParse(s, null, null, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, IFormatProvider provider, out PowerEfficiency result)
         { return TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, out PowerEfficiency result)
         { return TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out PowerEfficiency result)
         {  
            double v; 
            if (Conversions.TryParse(s, format, provider, subunit, out v)) 
            { 
                result = new PowerEfficiency(v); 
                return true; 
            } 
            result = Zero; 
            return false; 
        } 
        #endregion
        #region IComparisons
        public int CompareTo(object obj) 
        { 
            if (obj is PowerEfficiency) 
            {
				return mValue.CompareTo(((PowerEfficiency)obj).mValue);
			}
			throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, Resources.MustBeOfType, "PowerEfficiency"));
        }

		public int CompareTo(PowerEfficiency other)
		{
			return mValue.CompareTo(other.mValue);
		}
        #endregion
        #region MemberwiseEquals

        public override int GetHashCode()
        {
			return mValue.GetHashCode();
		}

		public override bool Equals(object obj)
        {
			return obj is PowerEfficiency && this == (PowerEfficiency)obj;
		}

		public static PowerEfficiency Abs(PowerEfficiency value)
        { 
            return new PowerEfficiency(Math.Abs(value.mValue)); 
        }

		public static PowerEfficiency Round(PowerEfficiency value, PowerEfficiency interval)
        { 
            return new PowerEfficiency(MathExt.Round(value.mValue, interval.mValue)); 
        }

		public static PowerEfficiency Round(PowerEfficiency value, PowerEfficiency interval, System.MidpointRounding mode)
        { 
            return new PowerEfficiency(MathExt.Round(value.mValue, interval.mValue, mode)); 
        }
				
		public static PowerEfficiency Floor(PowerEfficiency value, PowerEfficiency interval)
        { 
            return new PowerEfficiency(MathExt.Floor(value.mValue, interval.mValue)); 
        }

		public static PowerEfficiency Ceiling(PowerEfficiency value, PowerEfficiency interval)
        { 
            return new PowerEfficiency(MathExt.Ceiling(value.mValue, interval.mValue)); 
        }
        #endregion
        #region Operators
        public static bool operator ==(PowerEfficiency l, PowerEfficiency r) { return l.mValue == r.mValue; }

		public static bool operator !=(PowerEfficiency l, PowerEfficiency r) { return l.mValue != r.mValue; }

		public static bool operator <(PowerEfficiency l, PowerEfficiency r) { return l.mValue < r.mValue; }

		public static bool operator <=(PowerEfficiency l, PowerEfficiency r) { return l.mValue <= r.mValue; }

		public static bool operator >=(PowerEfficiency l, PowerEfficiency r) { return l.mValue >= r.mValue; }

		public static bool operator >(PowerEfficiency l, PowerEfficiency r) { return l.mValue > r.mValue; }

		public static PowerEfficiency operator +(PowerEfficiency l, PowerEfficiency r) { return new PowerEfficiency(l.mValue + r.mValue); } 
#pragma warning disable 675
		public static PowerEfficiency operator -(PowerEfficiency l) { return new PowerEfficiency(-l.mValue); } 

		public static PowerEfficiency operator -(PowerEfficiency l, PowerEfficiency r) { return new PowerEfficiency(l.mValue - r.mValue); } 

		public static PowerEfficiency operator *(PowerEfficiency l, double r){ return new PowerEfficiency(l.mValue * r); } 

		public static PowerEfficiency operator *(double l, PowerEfficiency r) { return new PowerEfficiency(l * r.mValue); } 

		public static PowerEfficiency operator /(PowerEfficiency l, double r) { return new PowerEfficiency(l.mValue / r); } 

		public static double operator /(PowerEfficiency l, PowerEfficiency r) { return l.mValue / r.mValue; } 

		public static PowerEfficiency operator %(PowerEfficiency l, PowerEfficiency r) { return new PowerEfficiency(l.mValue % r.mValue); } 

		public static explicit operator Scalar(PowerEfficiency l) { return new Scalar(l.mValue, Dimensions); } 

		public static explicit operator PowerEfficiency(Scalar s) 
        { 
            if (Dimensions != s.Dimensions)
            {
                throw new ArgumentException(Resources.DimensionalMismatch);
            }
            return new PowerEfficiency(s.Value); 
        } 

        #endregion
        public static readonly PowerEfficiency Zero = new PowerEfficiency(0.0);
	}
}
