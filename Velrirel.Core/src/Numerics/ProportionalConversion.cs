using System;
using System.Resources;
using Velrirel.Properties;

namespace Velrirel.Numerics
{
    /// <summary>Represents a conversion between a scalar instance and a base value where there is a single conversion value for each subunit.</summary>
    /// <typeparam name="TSubunit">The <see cref="System.Enum"/> type suffix.</typeparam>
    public sealed class ProportionalConversion<TSubunit> : Conversion<TSubunit>
        where TSubunit : struct
    {
        /// <summary>An array of scale factors between the base value and the various subunits.</summary>
        private double[] mConversions;

        /// <summary>Initializes a new <see cref="ProportionalConversion{Type}"/> instance.</summary>
        /// <param name="abbreviations">The string resource used for scalar instance suffix abbreviations.</param>
        /// <param name="descriptions">The string resource used for scalar instance suffixes.</param>
        /// <param name="factors">The conversions for each subunit.</param>
        /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="factors"/> is an incorrent length.</exception>
        /// <exception cref="System.Exception">Thrown when <typeparamref name="TSubunit"/> cannot be enumerated.</exception>
        public ProportionalConversion(ResourceManager abbreviations, ResourceManager descriptions, params double[] factors)
            : base(abbreviations, descriptions)
        {
            // There must be exactly one factor per name declared in TSubunit. The factor at index
            // i serves the subunit passed as i.
            if (factors.Length != Enum.GetNames(typeof(TSubunit)).Length)
                throw new ArgumentOutOfRangeException("factors", Resources.SubunitDetailsOutOfRange);
            // The array is stored as given, not copied, so later changes to it by the caller alter
            // these conversions.
            mConversions = factors;
        }

        /// <inherit-doc/>
        public override double ToBase(double value, int from)
        {
            if (from < 0 || from >= mConversions.Length) throw new ArgumentOutOfRangeException("from");
            // A base value is the subunit value times its factor, e.g. 2.5 with factor 1000 gives
            // 2500.
            return value * mConversions[from];
        }

        /// <inherit-doc/>
        public override double FromBase(double value, int to)
        {
            if (to < 0 || to >= mConversions.Length) throw new ArgumentOutOfRangeException("to");
            // This is the inverse of ToBase, e.g. 2500 with factor 1000 gives 2.5. A zero factor
            // yields infinity or NaN, not an exception.
            return value / mConversions[to];
        }
    }
}
