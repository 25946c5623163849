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
    [DebuggerDisplay("{mValue} 1/N m³ (20 °C 1 atm, dry)")] [DataContract] public struct ReciprocalNormalizedVolume : System.IComparable, System.IComparable<ReciprocalNormalizedVolume>, IScalar<ReciprocalNormalizedVolume.Subunit>, System.IFormattable 
    {   
        public static readonly Dimensions Dimensions = new Dimensions(-3, 0, 0, 0, 0, 0, 0);
        [DataMember] internal readonly double mValue;
        #region Constructors
        internal ReciprocalNormalizedVolume(double value) { mValue = value; }
        
		public ReciprocalNormalizedVolume(double value, Subunit subunit)
            : this(Conversions.ToBase(value, (int)subunit)) { } 
        #endregion
        #region Properties
        [SuppressMessage("Microsoft.Design","CA1024:UsePropertiesWhereAppropriate")]
        public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (int)subunit); } }
        public string Name { get { return Names.ReciprocalNormalizedVolume; } }

        #endregion
        #region Subunits
        public enum Subunit { 
        /// <summary>1/N m³ (20 °C 1 atm, dry)</summary>
        reciprocal_normal_cubic_meter_20C_1atm_dry, 
        /// <summary>1/MMscf (68 °F 1 atm, dry)</summary>
        reciprocal_million_standard_cubic_foot_68F_1atm_dry, 
        /// <summary>1/MMN m³ (20 °C 1 atm, dry)</summary>
        reciprocal_million_normal_cubic_meter_20C_1atm_dry, 
        /// <summary>1/Mscf (68 °F 1 atm, dry)</summary>
        reciprocal_thousand_standard_cubic_foot_68F_1atm_dry,
         } 

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 
            1, // 1/N m³ (20 °C 1 atm, dry)
            3.531466e-05, // 1/MMscf (68 °F 1 atm, dry)
            1e-06, // 1/MMN m³ (20 °C 1 atm, dry)
            3.531466e-02); // 1/Mscf (68 °F 1 atm, dry)
        
        private const ReciprocalNormalizedVolume.Subunit INVALID_SUBUNIT = (ReciprocalNormalizedVolume.Subunit)(-1);
        public string Abbreviation(Subunit subunit)
         { return Conversions.Abbreviation((int)subunit); }

		public string Description(Subunit subunit)
         { return Conversions.Description((int)subunit); }
         #endregion // Subunits 
        #region String conversion
        public override string ToString() { return Conversions.ToString(mValue); } 
        
		public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }
        
		public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); } 

        public static ReciprocalNormalizedVolume Parse(string s)
         { return ReciprocalNormalizedVolume.Parse(s, null, null, INVALID_SUBUNIT); }

		public static ReciprocalNormalizedVolume Parse(string s, IFormatProvider provider)
         { return ReciprocalNormalizedVolume.Parse(s, null, provider, INVALID_SUBUNIT); }

		public static ReciprocalNormalizedVolume Parse(string s, string format, IFormatProvider provider)
         { return Parse(s, format, provider, INVALID_SUBUNIT); }

		public static ReciprocalNormalizedVolume Parse(string s, string format, IFormatProvider provider, Subunit subunit)
         { return new ReciprocalNormalizedVolume(Conversions.Parse(s, format, provider, subunit)); } 

        public static bool TryParse(string s, out ReciprocalNormalizedVolume result)
         { return TryParse(s, null, null, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, IFormatProvider provider, out ReciprocalNormalizedVolume result)
         { return TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, out ReciprocalNormalizedVolume result)
         { return TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out ReciprocalNormalizedVolume result)
         {  
            double v; 
            if (Conversions.TryParse(s, format, provider, subunit, out v)) 
            { 
                result = new ReciprocalNormalizedVolume(v); 
                return true; 
            } 
            result = Zero; 
            return false; 
        } 
        #endregion
        #region IComparisons
        public int CompareTo(object obj) 
        { 
            if (obj is ReciprocalNormalizedVolume) 
            {
				return mValue.CompareTo(((ReciprocalNormalizedVolume)obj).mValue);
			}
			throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, Resources.MustBeOfType, "ReciprocalNormalizedVolume"));
        }

		public int CompareTo(ReciprocalNormalizedVolume other)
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
			return obj is ReciprocalNormalizedVolume && this == (ReciprocalNormalizedVolume)obj;
		}

		public static ReciprocalNormalizedVolume Abs(ReciprocalNormalizedVolume value)
        { 
            return new ReciprocalNormalizedVolume(Math.Abs(value.mValue)); 
        }

		public static ReciprocalNormalizedVolume Round(ReciprocalNormalizedVolume value, ReciprocalNormalizedVolume interval)
        { 
            return new ReciprocalNormalizedVolume(MathExt.Round(value.mValue, interval.mValue)); 
        }

		public static ReciprocalNormalizedVolume Round(ReciprocalNormalizedVolume value, ReciprocalNormalizedVolume interval, System.MidpointRounding mode)
        { 
            return new ReciprocalNormalizedVolume(MathExt.Round(value.mValue, interval.mValue, mode)); 
        }
				
		public static ReciprocalNormalizedVolume Floor(ReciprocalNormalizedVolume value, ReciprocalNormalizedVolume interval)
        { 
            return new ReciprocalNormalizedVolume(MathExt.Floor(value.mValue, interval.mValue)); 
        }

		public static ReciprocalNormalizedVolume Ceiling(ReciprocalNormalizedVolume value, ReciprocalNormalizedVolume interval)
        { 
            return new ReciprocalNormalizedVolume(MathExt.Ceiling(value.mValue, interval.mValue)); 
        }
        #endregion
        #region Operators
        public static bool operator ==(ReciprocalNormalizedVolume l, ReciprocalNormalizedVolume r) { return l.mValue == r.mValue; }

		public static bool operator !=(ReciprocalNormalizedVolume l, ReciprocalNormalizedVolume r) { return l.mValue != r.mValue; }

		public static bool operator <(ReciprocalNormalizedVolume l, ReciprocalNormalizedVolume r) { return l.mValue < r.mValue; }

		public static bool operator <=(ReciprocalNormalizedVolume l, ReciprocalNormalizedVolume r) { return l.mValue <= r.mValue; }

		public static bool operator >=(ReciprocalNormalizedVolume l, ReciprocalNormalizedVolume r) { return l.mValue >= r.mValue; }

		public static bool operator >(ReciprocalNormalizedVolume l, ReciprocalNormalizedVolume r) { return l.mValue > r.mValue; }

		public static ReciprocalNormalizedVolume operator +(ReciprocalNormalizedVolume l, ReciprocalNormalizedVolume r) { return new ReciprocalNormalizedVolume(l.mValue + r.mValue); } 
#pragma warning disable 675
		public static ReciprocalNormalizedVolume operator -(ReciprocalNormalizedVolume l) { return new ReciprocalNormalizedVolume(-l.mValue); } 

		public static ReciprocalNormalizedVolume operator -(ReciprocalNormalizedVolume l, ReciprocalNormalizedVolume r) { return new ReciprocalNormalizedVolume(l.mValue - r.mValue); } 

		public static ReciprocalNormalizedVolume operator *(ReciprocalNormalizedVolume l, double r){ return new ReciprocalNormalizedVolume(l.mValue * r); } 

		public static ReciprocalNormalizedVolume operator *(double l, ReciprocalNormalizedVolume r) { return new ReciprocalNormalizedVolume(l * r.mValue); } 

		public static ReciprocalNormalizedVolume operator /(ReciprocalNormalizedVolume l, double r) { return new ReciprocalNormalizedVolume(l.mValue / r); } 

		public static double operator /(ReciprocalNormalizedVolume l, ReciprocalNormalizedVolume r) { return l.mValue / r.mValue; } 

		public static ReciprocalNormalizedVolume operator %(ReciprocalNormalizedVolume l, ReciprocalNormalizedVolume r) { return new ReciprocalNormalizedVolume(l.mValue % r.mValue); } 

		public static explicit operator Scalar(ReciprocalNormalizedVolume l) { return new Scalar(l.mValue, Dimensions); } 

		public static explicit operator ReciprocalNormalizedVolume(Scalar s) 
        { 
            if (Dimensions != s.Dimensions)
            {
                throw new ArgumentException(Resources.DimensionalMismatch);
            }
            return new ReciprocalNormalizedVolume(s.Value); 
        } 

        #endregion
        public static readonly ReciprocalNormalizedVolume Zero = new ReciprocalNormalizedVolume(0.0);
	}
}
