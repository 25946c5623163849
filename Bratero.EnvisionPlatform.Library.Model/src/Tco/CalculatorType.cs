using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.Tco
{
    /// <summary>
    /// A TCO calculator: its id (the calculator class name) and display label.
    /// </summary>
    public class CalculatorType
    {
        public string Id { get; set; }

        public string Label { get; set; }

        public CalculatorType()
        {
        }

        public CalculatorType(string id)
        {
            Id = id;
        }
    }

    /// <summary>
    /// A group of related calculators.
    /// </summary>
    public class CalculatorTypeGroup
    {
        public string Id { get; set; }

        public List<CalculatorType> CalculatorTypes { get; set; }

        public CalculatorTypeGroup(string id, params string[] calculatorTypeIds)
        {
            Id = id;
            CalculatorTypes = new List<CalculatorType>();
            foreach (var calculatorTypeId in calculatorTypeIds)
            {
                CalculatorTypes.Add(new CalculatorType(calculatorTypeId));
            }
        }

        /// <summary>
        /// The calculator groups, by the calculators of the Envision calculation library.
        /// </summary>
        public static List<CalculatorTypeGroup> GetGroups()
        {
            return new List<CalculatorTypeGroup>
            {
                new CalculatorTypeGroup("CoolingWater", "CoolingWaterCycle", "ReducedCorrosionRates", "HeatExchanger", "OMNICondenser", "AmmoniaCondensers"),
                new CalculatorTypeGroup("Boiler", "Boiler", "AmineUnit"),
                new CalculatorTypeGroup("ClosedLoop", "ClosedLoopLeaksChilledWater", "ClosedLoopLeaksHotWater")
            };
        }
    }
}
