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
    [DebuggerDisplay("{mValue} 1/m^3")] [DataContract] public struct ReciprocalVolume : System.IComparable, System.IComparable<ReciprocalVolume>, IScalar<ReciprocalVolume.Subunit>, System.IFormattable 
    {   
        public static readonly Dimensions Dimensions = new Dimensions(-3, 0, 0, 0, 0, 0, 0);
        [DataMember] internal readonly double mValue;
        #region Constructors
        internal ReciprocalVolume(double value) { mValue = value; }
        public static ReciprocalEnergy operator /(ReciprocalVolume l, EnergyDensity r) { return new ReciprocalEnergy(l.mValue / r.mValue); }

		public static EnergyDensity operator /(ReciprocalVolume l, ReciprocalEnergy r) { return new EnergyDensity(l.mValue / r.mValue); }

		public ReciprocalVolume(double value, Subunit subunit)
            : this(Conversions.ToBase(value, (int)subunit)) { } 
        #endregion
        #region Properties
        [SuppressMessage("Microsoft.Design","CA1024:UsePropertiesWhereAppropriate")]
        public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (int)subunit); } }
        public string Name { get { return Names.ReciprocalVolume; } }

        #endregion
        #region Subunits
        public enum Subunit { 
        /// <summary>1/m^3</summary>
        reciprocal_cubic_meter, 
        /// <summary>1/Mgal</summary>
        reciprocal_1000_gallon, 
        /// <summary>1/ccf</summary>
        reciprocal_100_cubic_foot, 
        /// <summary>1/oil barrel</summary>
        reciprocal_oil_barrel, 
        /// <summary>1/L</summary>
        reciprocal_liter, 
        /// <summary>1/gal</summary>
        reciprocal_gallon, 
        /// <summary>1/mL</summary>
        reciprocal_milliliter, 
        /// <summary>1/daL</summary>
        reciprocal_100_milliliter, 
        /// <summary>1/cf</summary>
        reciprocal_cubic_foot, 
        /// <summary>1/gal (imp)</summary>
        reciprocal_gallon_imperial, 
         } 

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 
            1, // 1/m^3
            0.264172, // 1/Mgal
            0.3531466, // 1/ccf
            6.28981057, // 1/oil barrel
            1000, // 1/L
            264.1721769, // 1/gal
            1e+06, // 1/mL
            10000, // 1/daL
            35.31466, // 1/cf
            219.9692483); // 1/gal (imp)
        
        private const ReciprocalVolume.Subunit INVALID_SUBUNIT = (ReciprocalVolume.Subunit)(-1);
        public string Abbreviation(Subunit subunit)
         { return Conversions.Abbreviation((int)subunit); }

		public string Description(Subunit subunit)
         { return Conversions.Description((int)subunit); }
         #endregion // Subunits 
        #region String conversion
        public override string ToString() { return Conversions.ToString(mValue); } 
        
		public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }
        
		public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); } 

        public static ReciprocalVolume Parse(string s)
         { return ReciprocalVolume.Parse(s, null, null, INVALID_SUBUNIT); }

		public static ReciprocalVolume Parse(string s, IFormatProvider provider)
         { return ReciprocalVolume.Parse(s, null, provider, INVALID_SUBUNIT); }

		public static ReciprocalVolume Parse(string s, string format, IFormatProvider provider)
         { return Parse(s, format, provider, INVALID_SUBUNIT); }

		public static ReciprocalVolume Parse(string s, string format, IFormatProvider provider, Subunit subunit)
         { return new ReciprocalVolume(Conversions.Parse(s, format, provider, subunit)); } 

        public static bool TryParse(string s, out ReciprocalVolume result)
         { return TryParse(s, null, null, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, IFormatProvider provider, out ReciprocalVolume result)
         { return TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, out ReciprocalVolume result)
         { return TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out ReciprocalVolume result)
         {  
            double v; 
            if (Conversions.TryParse(s, format, provider, subunit, out v)) 
            { 
                result = new ReciprocalVolume(v); 
                return true; 
            } 
            result = Zero; 
            return false; 
        } 
        #endregion
        #region IComparisons
        public int CompareTo(object obj) 
        { 
            if (obj is ReciprocalVolume) 
            {
				return mValue.CompareTo(((ReciprocalVolume)obj).mValue);
			}
			throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, Resources.MustBeOfType, "ReciprocalVolume"));
        }

		public int CompareTo(ReciprocalVolume other)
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
			return obj is ReciprocalVolume && this == (ReciprocalVolume)obj;
		}

		public static ReciprocalVolume Abs(ReciprocalVolume value)
        { 
            return new ReciprocalVolume(Math.Abs(value.mValue)); 
        }

		public static ReciprocalVolume Round(ReciprocalVolume value, ReciprocalVolume interval)
        { 
            return new ReciprocalVolume(MathExt.Round(value.mValue, interval.mValue)); 
        }

		public static ReciprocalVolume Round(ReciprocalVolume value, ReciprocalVolume interval, System.MidpointRounding mode)
        { 
            return new ReciprocalVolume(MathExt.Round(value.mValue, interval.mValue, mode)); 
        }
				
		public static ReciprocalVolume Floor(ReciprocalVolume value, ReciprocalVolume interval)
        { 
            return new ReciprocalVolume(MathExt.Floor(value.mValue, interval.mValue)); 
        }

		public static ReciprocalVolume Ceiling(ReciprocalVolume value, ReciprocalVolume interval)
        { 
            return new ReciprocalVolume(MathExt.Ceiling(value.mValue, interval.mValue)); 
        }
        #endregion
        #region Operators
        public static bool operator ==(ReciprocalVolume l, ReciprocalVolume r) { return l.mValue == r.mValue; }

		public static bool operator !=(ReciprocalVolume l, ReciprocalVolume r) { return l.mValue != r.mValue; }

		public static bool operator <(ReciprocalVolume l, ReciprocalVolume r) { return l.mValue < r.mValue; }

		public static bool operator <=(ReciprocalVolume l, ReciprocalVolume r) { return l.mValue <= r.mValue; }

		public static bool operator >=(ReciprocalVolume l, ReciprocalVolume r) { return l.mValue >= r.mValue; }

		public static bool operator >(ReciprocalVolume l, ReciprocalVolume r) { return l.mValue > r.mValue; }

		public static ReciprocalVolume operator +(ReciprocalVolume l, ReciprocalVolume r) { return new ReciprocalVolume(l.mValue + r.mValue); } 
#pragma warning disable 675
		public static ReciprocalVolume operator -(ReciprocalVolume l) { return new ReciprocalVolume(-l.mValue); } 

		public static ReciprocalVolume operator -(ReciprocalVolume l, ReciprocalVolume r) { return new ReciprocalVolume(l.mValue - r.mValue); } 

		public static ReciprocalVolume operator *(ReciprocalVolume l, double r){ return new ReciprocalVolume(l.mValue * r); } 

		public static ReciprocalVolume operator *(double l, ReciprocalVolume r) { return new ReciprocalVolume(l * r.mValue); } 

		public static ReciprocalVolume operator /(ReciprocalVolume l, double r) { return new ReciprocalVolume(l.mValue / r); } 

		public static double operator /(ReciprocalVolume l, ReciprocalVolume r) { return l.mValue / r.mValue; } 

		public static ReciprocalVolume operator %(ReciprocalVolume l, ReciprocalVolume r) { return new ReciprocalVolume(l.mValue % r.mValue); } 

		public static explicit operator Scalar(ReciprocalVolume l) { return new Scalar(l.mValue, Dimensions); } 

		public static explicit operator ReciprocalVolume(Scalar s) 
        { 
            if (Dimensions != s.Dimensions)
            {
                throw new ArgumentException(Resources.DimensionalMismatch);
            }
            return new ReciprocalVolume(s.Value); 
        } 

        #endregion
        public static readonly ReciprocalVolume Zero = new ReciprocalVolume(0.0);
	}
}
