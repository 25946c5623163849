using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bratero.IndustrialApps.Edata.Dependencies;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

namespace Bratero.IndustrialApps.Edata.Helpers
{
    /// <summary>
    /// Computes a calculated measurement from its formula: each variable of the formula (the
    /// VariableName of a calculation map) takes the reading of the map's FromMeasurementInstanceId,
    /// then EvalFormula evaluates the formula. The result is rounded to two decimals; a division by
    /// zero gives Infinity or NaN.
    /// </summary>
    public static class CalculatedMeasurementValue
    {
        public static double? GetCalculatedMeasurementValue(MeasurementReadingsCalculation calculation)
        {
            string formula = calculation?.calculatedMeasurementInstanceConfiguration?.CalculationConfiguration?.Formula;
            if (string.IsNullOrWhiteSpace(formula))
            {
                return null;
            }

            var readings = new Dictionary<long, double?>();
            foreach (var reading in calculation.variableReadings ?? new List<MeasurementInstanceReadingLite>())
            {
                if (reading?.MeasurementInstanceLite != null)
                {
                    readings[reading.MeasurementInstanceLite.MeasurementInstanceId] = reading.MeasurementValue?.Value;
                }
            }

            // Longest names first, so a variable named "A1" does not replace part of "A10".
            var maps = calculation.calculatedMeasurementInstanceConfiguration.MeasurementInstanceCalculationMaps
                ?? new List<Bratero.CorePlatform.Library.Model.MeasurementInstances.MeasurementInstanceCalculationMap>();
            foreach (var map in maps.Where(m => !string.IsNullOrEmpty(m.VariableName)).OrderByDescending(m => m.VariableName.Length))
            {
                if (!readings.TryGetValue(map.FromMeasurementInstanceId, out double? value) || !value.HasValue)
                {
                    return null;
                }
                formula = formula.Replace(map.VariableName, "(" + value.Value.ToString("R", CultureInfo.InvariantCulture) + ")");
            }

            double result = new EvalFormula().Evaluate(formula);
            return double.IsNaN(result) || double.IsInfinity(result) ? result : Math.Round(result, 2);
        }
    }
}
