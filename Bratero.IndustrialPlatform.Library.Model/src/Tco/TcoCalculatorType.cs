using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    /// <summary>
    /// A TCO calculator. Its Id is also the class name of its calculations
    /// ("&lt;assembly&gt;.Tco.&lt;Id&gt;", TcoParameterReading.PrepareReading).
    /// </summary>
    public class TcoCalculatorType
    {
        public string Id { get; set; }

        public TcoCalculatorType()
        {
        }

        public TcoCalculatorType(string id)
        {
            Id = id;
        }
    }

    /// <summary>
    /// Calculators grouped by the plant system they serve. CmvProject uses the group to decide
    /// where miscellaneous savings go ("Boiler" and "ClosedLoop" put them on the energy lines).
    /// </summary>
    public class TcoCalculatorTypeGroup
    {
        public string Id { get; set; }

        public List<TcoCalculatorType> CalculatorTypes { get; set; }

        public TcoCalculatorTypeGroup(string id, params string[] calculatorTypeIds)
        {
            Id = id;
            CalculatorTypes = new List<TcoCalculatorType>();
            foreach (var calculatorTypeId in calculatorTypeIds)
            {
                CalculatorTypes.Add(new TcoCalculatorType(calculatorTypeId));
            }
        }

        /// <summary>
        /// The calculator groups; the ids are the calculator classes of the TCO calculations.
        /// </summary>
        public static List<TcoCalculatorTypeGroup> GetGroups()
        {
            return new List<TcoCalculatorTypeGroup>
            {
                new TcoCalculatorTypeGroup("CoolingWater", "CoolingWaterCycle", "ReducedCorrosionRates", "HeatExchanger", "OMNICondenser", "AmmoniaCondensers"),
                new TcoCalculatorTypeGroup("Boiler", "Boiler"),
                new TcoCalculatorTypeGroup("ClosedLoop", "ClosedLoopLeaksChilledWater", "ClosedLoopLeaksHotWater"),
                new TcoCalculatorTypeGroup("Process", "AmineUnit")
            };
        }
    }
}
