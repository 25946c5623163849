/*
 * Builds a grid of saturation-index points around a stream's current temperature and pH for a
 * three-axis chart. GetSeriesData takes seven temperatures, three steps either side of the current
 * value using the step from GetTemperatureIncrement, and seven pH values three 0.2 steps either
 * side. At each grid point it sets temperature and pH on a DeepClone of the stream, re-speciates
 * it and emits one point per scaling category that has a saturation index. A null stream yields an
 * empty list, and any exception returns the points collected so far.
 */
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// Manhatten chart
    /// </summary>
    public class ManhattenChart
    {
        /// <summary>
        /// pH step shared by all calls; with the range of 3 it spans ±0.6, so pH 7.5 covers 6.9 to
        /// 8.1 in seven points.
        /// </summary>
        private static double pHIncrement = 0.2;
        /// <summary>
        /// method helping to get the temperature min and max
        /// </summary>
        /// <param name="subUnit"> Temperature given in subunit</param>
        /// <returns> returns the temperature increment </returns>
        private static double GetTemperatureIncrement(int subUnit)
        {
            // Index 0 or 2 steps by 5, while index 1, 3 or any other index keeps the default of
            // 10.
            double returnValue = 10.0;
            switch (subUnit)
            {
                case 0:
                case 2:
                    returnValue = 5.0;
                    break;
                case 1:
                case 3:
                    returnValue = 10.0;
                    break;
            }

            return returnValue;
        }
        /// <summary>
        /// Method to get the temperature and pH range data
        /// </summary>
        /// <param name="stream">The stream object passed from the Mining Unitmodel</param>
        /// <param name="temperatureUnitIndex">requires the temperature sub units</param>
        /// <returns>List of ManhattanSeriesData</returns>
        public static List<ManhattanSeriesData> GetSeriesData(Stream stream, int temperatureUnitIndex)
        {
            // Created before the try so the caller always gets a list, empty or partial, never
            // null.
            var seriesData = new List<ManhattanSeriesData>();
            try
            {
                if (stream != null)
                {
                    double currpH = stream.pH;
                    double temperatureincrement = GetTemperatureIncrement(temperatureUnitIndex);
                    // Current temperature is read in the same subunit as the increment, so the
                    // ±3-step window is in the caller's chosen unit.
                    var currentTemperature = stream.Temperature[(Velrirel.Numerics.SI.Temperature.Subunit)temperatureUnitIndex];
                    // Example: 25 with step 5 gives temperatures 10 to 40, and with seven pH
                    // values that makes 49 clone-and-speciate runs.
                    int range = 3;
                    double pHMin = currpH - (range * pHIncrement);
                    double pHMax = currpH + (range * pHIncrement);                    

                    double tempMin = currentTemperature - (range * temperatureincrement);
                    double tempMax = currentTemperature + (range * temperatureincrement);

                    // Floating-point accumulation can leave the last step just above tempMax or
                    // pHMax, so each bound allows half a step of slack to keep the final point.
                    for (double temperature = tempMin; temperature <= tempMax + temperatureincrement / 2; temperature += temperatureincrement)
                    {
                        for (double pH = pHMin; pH <= pHMax + pHIncrement / 2; pH += pHIncrement)
                        {
                            // Temperature and pH are set on the DeepClone result, not on stream
                            // itself, so the loop starts from the same inlet state at every point.
                            var newStream = stream.DeepClone();
                            var newTemp = new Velrirel.Numerics.SI.Temperature(temperature, (Velrirel.Numerics.SI.Temperature.Subunit)temperatureUnitIndex);
                            newStream.Temperature = newTemp;
                            newStream.pH = pH;

                            // Speciation must follow the temperature and pH changes so that
                            // SaturationIndices reflects this grid point.
                            newStream.SpeciateBypH(newTemp);

                            var saturationIndices = newStream.SaturationIndices;
                            // Names come from MiningProductCategoryTypes but are parsed as
                            // ScalingSpecies, so only names present in both enums and in the index
                            // dictionary produce points.
                            var scalingSpeciesCategories = Enum.GetNames(typeof(MiningProductCategoryTypes));

                            foreach (string category in scalingSpeciesCategories)
                            {
                                if (Enum.TryParse(category, out ScalingSpecies speciesCategory))
                                {
                                    if (saturationIndices.ContainsKey(speciesCategory))
                                    {
                                        var saturationIndex = saturationIndices[speciesCategory];
                                        // X is the temperature rounded in the chosen unit and Z is
                                        // pH rounded to one decimal. Y is forced to 0 when the
                                        // clone is more than half vapor or the original stream is
                                        // below 0 °C. Any category other than CaCO3_Calcite is
                                        // labelled Gypsum.
                                        seriesData.Add(new ManhattanSeriesData
                                        {
                                            XAxis = Math.Round(newTemp[(Velrirel.Numerics.SI.Temperature.Subunit)temperatureUnitIndex]),
                                            YAxis = newStream.VaporFraction <= 0.5 && stream.Temperature[Velrirel.Numerics.SI.Temperature.Subunit.Celsius] >= 0 ? saturationIndex : 0,
                                            ZAxis = Math.Round(pH, 1),
                                            Category = category.Equals(ScalingSpecies.CaCO3_Calcite.ToString()) ? "Calcite" : "Gypsum",
                                        });

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            // Because the catch is empty, a failure partway through returns every point added
            // before it.
            return seriesData;
        }
    }
}
