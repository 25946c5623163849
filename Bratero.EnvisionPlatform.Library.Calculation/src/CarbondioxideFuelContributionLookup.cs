/*
 * Returns a fixed contribution figure for an energy source code and passes null through as null.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Calculation.Tco
{
    public static class CarbondioxideFuelContributionLookup
    {
        public static double? GetCarbondioxideFuelContribution(double? energySource)
        {
            if (energySource == null)
            {
                return null;
            }
            // Only the codes 1 through 8 are keys, so any other value, including a fractional one,
            // makes the indexer throw KeyNotFoundException.
            return CarbondioxideFuelContribution[energySource.Value];
        }

        private static readonly Dictionary<double, double> CarbondioxideFuelContribution = new Dictionary<double, double>
        {
            {1, 210 },
            {2, 225 },
            {3, 162 },
            {4, 170 },
            {5, 140 },
            {6, 116 },
            {7, 0 },
            {8, 0 }
        };
    }
}
