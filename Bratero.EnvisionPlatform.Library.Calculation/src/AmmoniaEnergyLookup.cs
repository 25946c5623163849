/*
 * Looks up an ammonia head pressure in a fixed table that holds energy consumption figures for
 * whole pressures from 140 to 190. A pressure above the table's last key is clamped to that key's
 * value. Any other pressure that is not an exact key, including null, yields null.
 */
using System.Collections.Generic;
using System.Linq;

namespace Bratero.EnvisionPlatform.Library.Calculation.Tco
{
    public static class AmmoniaEnergyLookup
    {
        public static double? GetPressureEnergyConsumption(double? headPressure)
        {
            var keysList = PressureEnergyConsumption.Keys.ToList();

            // A null pressure makes this lifted comparison false, so it falls through to the next
            // check. Example: 200 is above the last key, 190, and returns 1.23.
            if (headPressure > keysList[keysList.Count - 1])
            {
                return PressureEnergyConsumption[keysList[keysList.Count - 1]];
            }

            else if (headPressure != null && PressureEnergyConsumption.ContainsKey(headPressure.Value))
            {
                return PressureEnergyConsumption[headPressure.Value];
            }
            // Reached for pressures below 140, for fractional values such as 150.5 that match no
            // key, and for null.
            return null;
        }

        /// <summary>
        /// Keys rise by 1 and values mostly rise by 0.008 per step. The last entry in the
        /// initializer is the clamp value used above.
        /// </summary>
        private static readonly Dictionary<double, double> PressureEnergyConsumption = new Dictionary<double, double>
        {
            {140, 0.830 },
            {141, 0.838 },
            {142, 0.846 },
            {143, 0.854 },
            {144, 0.862 },
            {145, 0.870 },
            {146, 0.878 },
            {147, 0.886 },
            {148, 0.894 },
            {149, 0.902 },
            {150, 0.910 },
            {151, 0.918 },
            {152, 0.926 },
            {153, 0.934 },
            {154, 0.942 },
            {155, 0.950 },
            {156, 0.958 },
            {157, 0.966 },
            {158, 0.974 },
            {159, 0.982 },
            {160, 0.990 },
            {161, 0.998 },
            {162, 1.006 },
            {163, 1.014 },
            {164, 1.022 },
            {165, 1.030 },
            {166, 1.036 },
            {167, 1.042 },
            {168, 1.048 },
            {169, 1.054 },
            {170, 1.06 },
            {171, 1.068 },
            {172, 1.076 },
            {173, 1.084 },
            {174, 1.092 },
            {175, 1.1 },
            {176, 1.108 },
            {177, 1.116 },
            {178, 1.124 },
            {179, 1.132 },
            {180, 1.14 },
            {181, 1.148 },
            {182, 1.156 },
            {183, 1.164 },
            {184, 1.172 },
            {185, 1.18 },
            {186, 1.19 },
            {187, 1.2 },
            {188, 1.21 },
            {189, 1.22 },
            {190, 1.23 }
        };
    }
}
