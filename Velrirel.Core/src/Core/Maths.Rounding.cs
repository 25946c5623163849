using System;

namespace Velrirel.Core
{
    public static partial class MathExt
    {
        /// <summary>
        /// Returns the result of rounding a Double value to a specified number of discrete parts.
        /// Examples: Round(1.2345, .001) = 1.234, Round(1.2345, .005) = 1.235.
        /// </summary>
        /// <param name="value">The Double value to round.</param>
        /// <param name="interval">The interval to round the value to.</param>
        /// <returns>The result of rounding the provided Double value.</returns>
        public static Double Round(Double value, Double interval)
        {
            return Round(value, interval, MidpointRounding.ToEven);
        }

        /// <summary>
        /// Returns the result of rounding a Double value to a specified number of discrete parts using a specified rounding convention for midpoint values.
        /// Examples: Round(1.2345, .001) = 1.234, Round(1.2345, .005) = 1.235.
        /// </summary>
        /// <param name="value">The Double value to round.</param>
        /// <param name="interval">The interval to round the value to.</param>
        /// <param name="mode">Specification for how to round value if value is midway between two other numbers.</param>
        /// <returns>The result of rounding the provided Double value.</returns>
        public static Double Round(Double value, Double interval, MidpointRounding mode)
        {
            // A zero interval means no rounding, and it also avoids dividing by zero.
            if (0 == interval)
            {
                return value;
            }

            // Example: Round(1.2345, .005) scales to 246.9, rounds to 247 and multiplies back to
            // 1.235. The result carries the usual binary error of Double.
            return Math.Round(value / interval, mode) * interval;
        }

        /// <summary>
        /// Return a value rounded to the nearest multiple of a specified interval.
        /// Examples: Round(6, 4) = 8, Round(5, 3) = 6, Round(10, 7) = 7.
        /// </summary>
        /// <param name="value">The Int32 value to round.</param>
        /// <param name="interval">The interval to round to.</param>
        /// <returns>The result of rounding the provided Int32 value.</returns>
        public static Int32 Round(Int32 value, Int32 interval)
        {
            if (0 == interval)
            {
                return value;
            }

            // The midpoint is rounded up, so halfway values go to the higher multiple. Interval 4
            // gives 2, 3 gives 2 and 7 gives 4. Round(10, 7): mod 3 < 4, so the result is 7.
            Int32 halfInterval = (interval + 1) >> 1;
            // For negative values % keeps the dividend's sign, so mod is first moved into
            // [0, interval) before comparing with halfInterval, e.g. Round(-5, 3) = -6.
            Int32 mod = value % interval;
            if (mod < 0 && interval > 0) { mod += interval; }

            if (mod < halfInterval)
            {
                return value - mod;
            }
            else
            {
                return (value - mod) + interval;
            }
        }

        /// <summary>
        /// Return a value rounded to the nearest multiple of a specified interval.
        /// Examples: Round(6, 4) = 8, Round(5, 3) = 6, Round(10, 7) = 7.
        /// </summary>
        /// <param name="value">The Int64 value to round.</param>
        /// <param name="interval">The interval to round to.</param>
        /// <returns>The result of rounding the provided Int64 value.</returns>
        public static Int64 Round(Int64 value, Int64 interval)
        {
            if (0 == interval)
            {
                return value;
            }

            // Same midpoint rule as the Int32 overload: interval 4 gives 2, 7 gives 4.
            Int64 halfInterval = (interval + 1) >> 1;
            Int64 mod = value % interval;
            if (mod < 0 && interval > 0) { mod += interval; }

            if (mod < halfInterval)
            {
                return value - mod;
            }
            else
            {
                return (value - mod) + interval;
            }
        }

        public static Double Floor(Double value, Double interval)
        {
            if (0 == interval)
            {
                return value;
            }

            return Math.Floor(value / interval) * interval;
        }

        public static Int32 Floor(Int32 value, Int32 interval)
        {
            if (0 == interval)
            {
                return value;
            }

            // A negative remainder is moved into [0, interval) so negative values go down, e.g.
            // Floor(-5, 3) = -6.
            Int32 mod = value % interval;
            if (mod < 0 && interval > 0) { mod += interval; }
            return value - mod;
        }

        public static Int64 Floor(Int64 value, Int64 interval)
        {
            if (0 == interval)
            {
                return value;
            }

            Int64 mod = value % interval;
            if (mod < 0 && interval > 0) { mod += interval; }
            return value - mod;
        }

        public static Double Ceiling(Double value, Double interval)
        {
            if (0 == interval)
            {
                return value;
            }

            return Math.Ceiling(value / interval) * interval;
        }

        public static Int32 Ceiling(Int32 value, Int32 interval)
        {
            Int32 mod;
            // mod is set only when interval is nonzero, because || short-circuits, so % never sees
            // a zero divisor.
            if (0 == interval || 0 == (mod = value % interval))
            {
                return value;
            }
            
            if (mod < 0 && interval > 0) { mod += interval; }
            // Example: Ceiling(5, 4) has mod 1, giving 5 + 4 - 1 = 8.
            return value + interval - mod;
        }

        public static Int64 Ceiling(Int64 value, Int64 interval)
        {
            Int64 mod;
            if (0 == interval || 0 == (mod = value % interval))
            {
                return value;
            }
            if (mod < 0 && interval > 0) { mod += interval; }

            return value + interval - mod;
        }
    }
}
