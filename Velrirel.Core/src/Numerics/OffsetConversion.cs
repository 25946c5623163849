using System;
using System.Resources;
using Velrirel.Properties;

namespace Velrirel.Numerics
{
    /// <summary>Represents a conversion between a scalar instance and a base value where each subunit has a scale
    /// factor and an offset, as the temperature scales (°C, °F) and gauge pressures have.</summary>
    /// <typeparam name="TSubunit">The <see cref="System.Enum"/> type suffix.</typeparam>
    public sealed class OffsetConversion<TSubunit> : Conversion<TSubunit>
        where TSubunit : struct
    {
        /// <summary>The scale factor of each subunit: one subunit step in base units.</summary>
        private double[] mFactors;
        /// <summary>The base value of each subunit's zero, e.g. 273.15 K for 0 °C.</summary>
        private double[] mOffsets;

        /// <summary>Initializes a new <see cref="OffsetConversion{Type}"/> instance.</summary>
        /// <param name="abbreviations">The string resource used for scalar instance suffix abbreviations.</param>
        /// <param name="descriptions">The string resource used for scalar instance suffixes.</param>
        /// <param name="factors">The scale factor for each subunit.</param>
        /// <param name="offsets">The base value of the zero of each subunit.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">An array is an incorrect length.</exception>
        public OffsetConversion(ResourceManager abbreviations, ResourceManager descriptions, double[] factors, double[] offsets)
            : base(abbreviations, descriptions)
        {
            var count = Enum.GetNames(typeof(TSubunit)).Length;
            if (factors.Length != count)
                throw new ArgumentOutOfRangeException("factors", Resources.SubunitDetailsOutOfRange);
            if (offsets.Length != count)
                throw new ArgumentOutOfRangeException("offsets", Resources.SubunitDetailsOutOfRange);
            mFactors = factors;
            mOffsets = offsets;
        }

        /// <inherit-doc/>
        public override double ToBase(double value, int from)
        {
            if (from < 0 || from >= mFactors.Length) throw new ArgumentOutOfRangeException("from");
            // e.g. 25 °C with factor 1 and offset 273.15 gives 298.15 K.
            return value * mFactors[from] + mOffsets[from];
        }

        /// <inherit-doc/>
        public override double FromBase(double value, int to)
        {
            if (to < 0 || to >= mFactors.Length) throw new ArgumentOutOfRangeException("to");
            return (value - mOffsets[to]) / mFactors[to];
        }
    }
}
