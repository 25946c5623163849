using System;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.Helpers
{
    /// <summary>
    /// Helper class with methods that are NOT supported in .NETStandard 2.0 
    /// and .NETStanrard 2.1 library targets
    /// </summary>
    public class NetStandardSupportHelper
    {
        /// <summary>
        /// IEEE 754 exponent bits of a double.
        /// </summary>
        private const long ExponentMask = 0x_7ff0_0000_0000_0000;
        /// <summary>
        /// Tests whether the specified value is a normal number.
        /// </summary>
        /// <param name="value">Value to test</param>
        public static bool IsNormal(double value)
        {
            // An exponent of all zeros means zero or subnormal, and all ones means infinity or
            // NaN; neither counts as normal.
            long bits = BitConverter.DoubleToInt64Bits(value);
            bits &= ExponentMask;
            return (bits != 0) && (bits != ExponentMask);
        }
        /// <summary>
        /// Returns false and leaves an existing value untouched when the key is already present.
        /// </summary>
        public static bool TryAdd<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary == null)
                throw new ArgumentNullException(nameof(dictionary));

            // Check then add are two separate calls, so this is not atomic across threads.
            if (!dictionary.ContainsKey(key))
            {
                dictionary.Add(key, value);
                return true;
            }
            return false;
        }
    }
}
