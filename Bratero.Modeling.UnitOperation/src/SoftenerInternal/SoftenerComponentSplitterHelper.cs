/*
 * Builds a per-species table of two-way split fractions for a softener, keyed by element symbol.
 * Sodium gets its own ratio, and fourteen hardness-type metals share a second ratio. In each pair,
 * the second entry is 1.0 minus the first.
 */
using System.Collections.Generic;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.SoftenerInternal
{
    public class SoftenerComponentSplitterHelper
    {
        public static Dictionary<string, double[]> GetSplits(Percentage recovery, Percentage naSplitRatio, Percentage hardnessRatio, Streams.Stream feedStream)
        {
            // A fresh dictionary is made on each call, so Dictionary.Add never meets keys left
            // from an earlier call.
            var splitRatios = new Dictionary<string, double[]>();

            // Na is not in the hardness list, so the two helpers never add the same key; a
            // repeated key would make Add throw.
            AddSplitsByNa(naSplitRatio, splitRatios);

            AddSplitsByHardness(hardnessRatio, splitRatios);

            return splitRatios;
        }

        private static void AddSplitsByHardness(Percentage hardnessRatio, Dictionary<string, double[]> splitRatios)
        {
            // Read once and shared by every hardness entry below; for example, a value of 0.3 read
            // here gives [0.3, 0.7] for each metal.
            var key = hardnessRatio[Percentage.Subunit.percent];
            var value = 1.0 - hardnessRatio[Percentage.Subunit.percent];

            splitRatios.Add("Al", [key, value]);
            splitRatios.Add("Ba", [key, value]);
            splitRatios.Add("Ca", [key, value]);
            splitRatios.Add("Cd", [key, value]);
            splitRatios.Add("Co", [key, value]);
            splitRatios.Add("Cu", [key, value]);
            // Fe3 and Fe2 are separate keys, both given the same split.
            splitRatios.Add("Fe3", [key, value]);
            splitRatios.Add("Fe2", [key, value]);
            splitRatios.Add("Pb", [key, value]);
            splitRatios.Add("Mg", [key, value]);
            splitRatios.Add("Mn", [key, value]);
            splitRatios.Add("Ni", [key, value]);
            splitRatios.Add("Sr", [key, value]);
            splitRatios.Add("Zn", [key, value]);
        }

        private static void AddSplitsByNa(Percentage naSplitRatio, Dictionary<string, double[]> splitRatios)
        {
            // Sodium follows the same rule: the first entry is the ratio read in percent units,
            // and the second is 1.0 minus it.
            splitRatios.Add("Na", [naSplitRatio[Percentage.Subunit.percent], 1.0 - naSplitRatio[Percentage.Subunit.percent]]);
        }
    }
}
