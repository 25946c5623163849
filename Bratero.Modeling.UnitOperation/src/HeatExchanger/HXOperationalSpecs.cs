/*
 * Holds the measured temperatures, flows and pressure drop of a heat exchanger's two streams, plus
 * the ideal and corrected mean temperature differences. PlateFrame and ShellAndTube read these
 * when computing duty and U-values.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.HeatExchanger
{
    public class HXOperationalSpecs
    {
        public Temperature CoolingWaterIn { get; set; }

        public Temperature CoolingWaterOut { get; set; }

        public Temperature ProcessIn { get; set; }

        public Temperature ProcessOut { get; set; }

        public DifferentialPressure CoolingWaterPressureDrop { get; set; }

        public VolumeRate CoolingWaterInFlow { get; set; }

        public MassRate CoolingWaterFlowMass { get; set; }

        public VolumeRate ProcessFlowRate { get; set; }

        public HeatTransferCoefficient IdealUValue { get; set; }

        public TemperatureInterval IdealLMTD { get; set; }

        public TemperatureInterval CorrectedMTD { get; set; }

        /// <summary>
        /// Ratio of corrected to ideal mean difference, e.g. 27/30 = 0.9. It falls back to 1.0
        /// unless both values are positive.
        /// </summary>
        public double CorrectionFactor => CorrectedMTD > TemperatureInterval.Zero && IdealLMTD > TemperatureInterval.Zero ? CorrectedMTD / IdealLMTD : 1.0;
    }
}
