using System.Collections.Generic;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;

namespace Bratero.Speciation
{
    /// <summary>
    /// The bridge between a water stream (019) and the solver: stream species are read and
    /// written through their short names in StaticData.MinEqlIDToNameMap.
    /// </summary>
    public partial class MinEql
    {
        /// <summary>
        /// Assigns the molar concentration of each mapped conventional species of the stream
        /// (its "H" is the proton total, its "TotalCO3" the carbonate total).
        /// </summary>
        public void AssignComponentsToMinEql(Stream stream)
        {
            foreach (KeyValuePair<string, Components> entry in StaticData.MinEqlIDToNameMap)
            {
                ISpecies species = stream.Conventional[entry.Key];
                if (species == null)
                    continue;
                double molar = species.ToMolarConcentration(stream.Calculated.Density)[MolarConcentration.Subunit.mole_per_liter];
                if (molar != 0 || entry.Value == Components.H)
                    AssignInput(entry.Value, molar);
            }
        }

        /// <summary>
        /// Writes the solver's component totals back to the stream, e.g. the proton and carbonate
        /// totals that FromAnalyticalInput derived from pH and alkalinity.
        /// </summary>
        public void SetComponentsFromMinEql(Stream stream)
        {
            foreach (KeyValuePair<string, Components> entry in StaticData.MinEqlIDToNameMap)
            {
                ISpecies species = stream.Conventional[entry.Key];
                if (species == null || ComponentIndex(entry.Value) < 0)
                    continue;
                var molar = new MolarConcentration(GetComponentInputConcentration(entry.Value), MolarConcentration.Subunit.mole_per_liter);
                stream.Conventional[entry.Key] = species.FromMolarConcentration(molar, stream.Calculated.Density);
            }
        }

        /// <summary>
        /// Saturation ratios IAP/Ksp of the scaling minerals at the solver temperature, which the
        /// caller sets to the stream's (or its scale) temperature.
        /// </summary>
        public Dictionary<ScalingSpecies, double> ScalingIndexAtStreamTemperature()
        {
            Dictionary<int, double> byId = ScalingIndexAtT(mTemp);
            var result = new Dictionary<ScalingSpecies, double>();
            foreach (KeyValuePair<ScalingSpecies, Species> entry in StaticData.ScalingIDsToSpeciesMap)
            {
                if (byId.TryGetValue((int)entry.Value, out double si))
                    result[entry.Key] = si;
            }
            return result;
        }
    }
}
