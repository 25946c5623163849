/*
 * Holds the inputs for one chiller calculation: cooling-water inlet and outlet temperatures, a CT
 * inlet temperature, chilled and process water values, evaporator water flow, power use, chiller
 * load and an optional wet-bulb value. A caller either uses the empty constructor and sets
 * properties one by one, or passes all eleven values positionally.
 */
namespace Bratero.CorePlatform.Library.Model.Omni
{
    public class ChillerCalculationInput
    {
        public ChillerCalculationInput() { }
        /// <summary>
        /// Ten of the eleven parameters are plain doubles, so two swapped arguments still compile
        /// and are stored silently; only wetBulb may be null.
        /// </summary>
        public ChillerCalculationInput(double cwInletTempValue, double cwOutletTempValue, double cwInletCtTempValue, double chilledOutTempValue, double processInValue,
        double processOutValue, double chilledOutValue, double evaporatorWaterFlowValue, double chillerPowerUseValue, double? wetBulb, double chillerLoad)
        {
            CwInletTempValue = cwInletTempValue;
            CwOutletTempValue = cwOutletTempValue;
            CwInletCtTempValue = cwInletCtTempValue;
            ChilledOutTempValue = chilledOutTempValue;
            ProcessInValue = processInValue;
            ProcessOutValue = processOutValue;
            ChilledOutValue = chilledOutValue;
            EvaporatorWaterFlowValue = evaporatorWaterFlowValue;
            ChillerPowerUseValue = chillerPowerUseValue;
            WetBulb = wetBulb;
            // The chillerLoad argument goes to ChillerLoadValue, the only property whose name does
            // not mirror its parameter.
            ChillerLoadValue = chillerLoad;
        }

        public double CwInletTempValue { get; set; }
        public double CwOutletTempValue { get; set; }
        public double CwInletCtTempValue { get; set; }
        public double ChilledOutTempValue { get; set; }
        public double ProcessInValue { get; set; }
        public double ProcessOutValue { get; set; }
        public double ChilledOutValue { get; set; }
        public double EvaporatorWaterFlowValue { get; set; }
        public double ChillerPowerUseValue { get; set; }
        public double? WetBulb { get; set; }
        public double ChillerLoadValue { get; set; }

    }
}
