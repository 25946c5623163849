/*
 * Converts dimensionless fractions between decimal, percent, parts per million and parts per
 * billion by scaling through a plain decimal value.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    public class Fraction
    {
        /// <summary>
        /// Pairs each display symbol with the id that GetConversionFactor recognises. Only the
        /// UOMID text converts, so passing "%" as a subunit falls back to factor 1.
        /// </summary>
        public static List<UnitOfMeasure> FractionSubUnits = new List<UnitOfMeasure>()
        {
            { new UnitOfMeasure{ UOM= "decimal" ,UOMID="decimal" } },
            { new UnitOfMeasure{ UOM= "%" ,UOMID="percent" }},
            { new UnitOfMeasure{ UOM= "ppm" ,UOMID="part_per_million" }},
            { new UnitOfMeasure{ UOM= "ppb" ,UOMID="part_per_billion" }}
        };
        /// <summary>
        /// Multiplies by the source factor to reach a plain decimal, then divides by the target
        /// factor: 5 percent to part_per_million gives 5 × 0.01 / 0.000001 = 50000.
        /// </summary>
        public static double FractionConversion(double paramValue, string _FractionSubUnitFrom, string _FractionSubUnitTo)
        {
            double Result = 0;
            double convFactorFrom = GetConversionFactor(_FractionSubUnitFrom);
            double convFactorTo = GetConversionFactor(_FractionSubUnitTo);
            if (convFactorFrom > 0 && convFactorTo > 0)
            {
                Result = paramValue * convFactorFrom / convFactorTo;
            }
            return Result;
        }
        private static double GetConversionFactor(string subunit)
        {
            double result = 1;
            // Matching is exact and case-sensitive; any other name, including null, gets factor 1
            // and is treated as decimal.
            switch (subunit)
            {
                case "decimal":
                    result = 1;
                    break;
                case "percent":
                    result = .01;
                    break;
                case "part_per_million":
                    result = .000001;
                    break;
                case "part_per_billion":
                    result = .000000001;
                    break;
            }
            return result;

        }
    }
}
