using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;
using System;

namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// Parameters passed to the Matrix Optimizer for calculation.
    /// </summary>
    public class MiningOptimizerParameter
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="scenarioID">Scenario Id</param>
        /// <param name="scalingTemperature">Scaling temperature</param>
        /// <param name="scalingTemperatureUnit">Scaling temperature Unit</param>
        /// <param name="currentProduct">Current product</param>
        /// <param name="residenceTime">Residence Time</param>
        /// <param name="isEmitter">Emitter or not</param>
        public MiningOptimizerParameter(string scenarioID, double? scalingTemperature, int? scalingTemperatureUnit, string currentProduct, double? residenceTime, bool isEmitter)
        {
            this.ScenarioID = scenarioID;
            // The temperature is in Celsius, whatever ScalingTemperatureUnit says (code 0 is
            // kelvin). A null temperature becomes 0, so callers cannot tell a missing value from a
            // real zero.
            this.ScalingTemperature = new Temperature(scalingTemperature ?? 0, Temperature.Subunit.Celsius);
            // A null unit code becomes 0; the unit code is kept apart from the Temperature value
            // and is not applied to it here.
            this.ScalingTemperatureUnit = scalingTemperatureUnit ?? 0;
            this.CurrentProduct = currentProduct;
            // A null residence time becomes a zero Time in the default subunit rather than staying
            // null.
            this.ResidenceTime = new Time(residenceTime ?? 0, default(Time.Subunit));
            this.IsEmitter = isEmitter;
        }

        /// <summary>
        /// Scenario ID
        /// </summary>
        public string ScenarioID { get; private set; }

        /// <summary>
        /// Output Stream Id
        /// </summary>
        public string OutputStreamId { get; set; }

        /// <summary>
        /// Scaling Temperature
        /// </summary>
        public Temperature ScalingTemperature { get; private set; }

        /// <summary>
        /// Scaling Temperature Unit
        /// </summary>
        public int ScalingTemperatureUnit { get; private set; }

        /// <summary>
        /// Current Product
        /// </summary>
        public String CurrentProduct { get; private set; }

        /// <summary>
        /// Residence time
        /// </summary>
        public Time ResidenceTime { get; private set; }

        /// <summary>
        /// Emitter or Non Emitter
        /// </summary>
        public bool IsEmitter { get; private set; }
    }
}
