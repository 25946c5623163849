using System.Diagnostics;
using System.Globalization;
using System.CodeDom.Compiler;
using System.Resources;
using System.ComponentModel;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} mol/kg}" )]
    public struct MolalConcentration :
        System.IComparable,
        System.IComparable<MolalConcentration>,
        IScalar<MolalConcentration.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 0, -1, 0, 0, 0, 1, 0 );

        public static readonly Conversion<MolalConcentration.Subunit> Conversions = new ProportionalConversion<MolalConcentration.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[]{1,1000,1} );

        public static readonly MolalConcentration Zero = new MolalConcentration( 0 );

        private const MolalConcentration.Subunit INVALID_SUBUNIT = (MolalConcentration.Subunit)( -1 );
        public enum Subunit
        {
            mole_per_kilogram,
            mole_per_gram,
            molal
        }

        [DataMember]
        internal readonly double mValue;

        internal MolalConcentration( double value ) { mValue = value; }

        // dimensional analysis operator overloads
        public static MolarConcentration
        operator /( MolalConcentration l, SpecificVolume r )
        {
            return new MolarConcentration( l.mValue / r.mValue );
        }

        public static SpecificVolume
        operator /( MolalConcentration l, MolarConcentration r )
        {
            return new SpecificVolume( l.mValue / r.mValue );
        }

        public static double
        operator *( MolalConcentration l, MolarMass r )
        {
            return l.mValue * r.mValue;
        }

        public static explicit operator MolarMass
        ( MolalConcentration l )
        {
            return new MolarMass( 1 / l.mValue );
        }

        public static MolarConcentration
        operator *( MolalConcentration l, Density r )
        {
            return new MolarConcentration( l.mValue * r.mValue );
        }

        
        public MolalConcentration( double value, MolalConcentration.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ MolalConcentration.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.MolalConcentration; } }

        public string Abbreviation( MolalConcentration.Subunit subunit )
        {
            return Conversions.Abbreviation( (int) subunit );
        }

        public string Description( MolalConcentration.Subunit subunit )
        {
            return Conversions.Description( (int) subunit );
        }

        
        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, MolalConcentration.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static MolalConcentration Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static MolalConcentration Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static MolalConcentration Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static MolalConcentration Parse( string s, string format, System.IFormatProvider provider, MolalConcentration.Subunit subunit ) { return new MolalConcentration( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out MolalConcentration result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out MolalConcentration result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out MolalConcentration result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, MolalConcentration.Subunit subunit, out MolalConcentration result )
        {
            double val;

            if( Conversions.TryParse( s, format, provider, subunit, out val ) )
            {
                result = new MolalConcentration( val );

                return true;
            }
            else
            {
                result = Zero;

                return false;
            }
        }

        public int CompareTo( object obj ) { if( !( obj is MolalConcentration ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "MolalConcentration" ) ); } return mValue.CompareTo( ( (MolalConcentration) obj ).mValue ); }
        public int CompareTo( MolalConcentration other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is MolalConcentration ) && ( this == (MolalConcentration) obj ); }

        public static MolalConcentration Abs( MolalConcentration value ) { return new MolalConcentration( System.Math.Abs( value.mValue ) ); }
        public static MolalConcentration Round( MolalConcentration value, MolalConcentration interval ) { return new MolalConcentration( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static MolalConcentration Round( MolalConcentration value, MolalConcentration interval, System.MidpointRounding mode ) { return new MolalConcentration( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static MolalConcentration Floor( MolalConcentration value, MolalConcentration interval ) { return new MolalConcentration( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static MolalConcentration Ceiling( MolalConcentration value, MolalConcentration interval ) { return new MolalConcentration( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( MolalConcentration l, MolalConcentration r ) { return l.mValue == r.mValue; }

        public static bool operator !=( MolalConcentration l, MolalConcentration r ) { return !( l.mValue == r.mValue ); }

        public static bool operator <( MolalConcentration l, MolalConcentration r ) { return l.mValue < r.mValue; }

        public static bool operator <=( MolalConcentration l, MolalConcentration r ) { return l.mValue <= r.mValue; }

        public static bool operator >=( MolalConcentration l, MolalConcentration r ) { return l.mValue >= r.mValue; }

        public static bool operator >( MolalConcentration l, MolalConcentration r ) { return l.mValue > r.mValue; }

        public static MolalConcentration
        operator +( MolalConcentration l, MolalConcentration r )
        {
            return new MolalConcentration( l.mValue + r.mValue );
        }

        public static MolalConcentration
        operator -( MolalConcentration l )
        {
            return new MolalConcentration( -l.mValue );
        }

        public static MolalConcentration
        operator -( MolalConcentration l, MolalConcentration r )
        {
            return new MolalConcentration( l.mValue - r.mValue );
        }

        public static MolalConcentration
        operator *( MolalConcentration l, double r )
        {
            return new MolalConcentration( l.mValue * r );
        }

        public static MolalConcentration
        operator *( double l, MolalConcentration r )
        {
            return new MolalConcentration( l * r.mValue );
        }

        public static MolalConcentration
        operator /( MolalConcentration l, double r )
        {
            return new MolalConcentration( l.mValue / r );
        }

        public static double
        operator /( MolalConcentration l, MolalConcentration r )
        {
            return l.mValue / r.mValue;
        }

        public static MolalConcentration
        operator %( MolalConcentration l, MolalConcentration r )
        {
            return new MolalConcentration( l.mValue % r.mValue );
        }
        
        public static explicit operator Scalar( MolalConcentration l )
        {
            return new Scalar( l.mValue, Dimensions );
        }

        public static explicit operator MolalConcentration( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }

            return new MolalConcentration( s.Value );
        }
    }
}
