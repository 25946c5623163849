/*
 * Holds the plant-level inputs for AirCompressorModel and passes some of them into the stages.
 * Every constructor ends in the mass-flow constructor, which copies the air mass flow and the
 * cooling direction into each stage, because stage duty calculations read those from the stage
 * itself. The volume-flow constructors first convert to mass flow at stage 0's inlet pressure and
 * temperature, so the stage list must be non-empty and that state set before construction.
 */
using Bratero.Modeling.UnitOperation.HeatExchanger;
using Velrirel.Numerics.SI;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.AirCompressor
{
    public class AirCompressorParameters
    {
        public MassRate AirMassFlow { get; set; }
        public Power MeasuredPower { get; set; }
        /// <summary>
        /// Every constructor replaces this initializer with its stages argument, and the list
        /// reference is shared with the caller.
        /// </summary>
        public List<AirCompressorStage> Stages { get; set; } = new List<AirCompressorStage>();
        public Temperature AirWetBulb { get; set; }
        public Temperature CoolingReturnTemp { get; set; }
        public Temperature CoolingSupplyTemp { get; set; }
        public CoolingDirection HXCoolingDirection { get; set; }
        /// <summary>
        /// Zero means not given; AirCompressorModel.Solve then derives it from the mass flow.
        /// </summary>
        public VolumeRate AirVolumeFlow { get; set; }
        public ThermodynamicProcesses ThermoProcess { get; set; }
        public double PolytropicEfficiency { get; set; }

		public AirCompressorParameters(MassRate airMassFlow, Power measuredPower, List<AirCompressorStage> stages, Temperature airWetBulb,
                                        Temperature coolingReturnTemp, Temperature coolingSupplyTemp,
                                        CoolingDirection hxCoolingDirection, ThermodynamicProcesses thermoProcess = ThermodynamicProcesses.Isentropic,
                                        double polytropicEfficiency = 0.78)
        {
            AirMassFlow = airMassFlow;
            MeasuredPower = measuredPower;
            Stages = stages;
            AirWetBulb = airWetBulb;
            CoolingReturnTemp = coolingReturnTemp;
            CoolingSupplyTemp = coolingSupplyTemp;
            HXCoolingDirection = hxCoolingDirection;
            // Marks volume flow as unknown; the volume-flow constructor overwrites it after this
            // body runs.
            AirVolumeFlow = VolumeRate.Zero;
            ThermoProcess = thermoProcess;
            PolytropicEfficiency = polytropicEfficiency;
            //Add air flow rate and flow direction to the stage parameters
            foreach (AirCompressorStage stage in stages)
            {
                // Stages receive the mass flow as passed here; assigning AirMassFlow later does
                // not copy the new value into them.
                stage.AirFlowRate = airMassFlow;
                stage.HXCoolingDirection = hxCoolingDirection;
            }
        }
        /// <summary>
        /// stages[0] is read in the constructor initializer, so an empty list throws here, before
        /// Solve's own checks.
        /// </summary>
        public AirCompressorParameters(VolumeRate airVolumeFlow, Power measuredPower, List<AirCompressorStage> stages, Temperature airWetBulb,
                                        Temperature coolingReturnTemp, Temperature coolingSupplyTemp,
                                        CoolingDirection hxCoolingDirection, ThermodynamicProcesses thermoProcess = ThermodynamicProcesses.Isentropic,
                                        double polytropicEfficiency = 0.78)
            : this (AirCompressorHelper.GetAirMassRate(stages[0].CompressorPressureIn, stages[0].CompressorTemperatureIn, airVolumeFlow), measuredPower,
                    stages, airWetBulb, coolingReturnTemp, coolingSupplyTemp, hxCoolingDirection, thermoProcess, polytropicEfficiency)
        {
            AirVolumeFlow = airVolumeFlow;
        }

        /// <summary>
        /// The normalized rate is cast to a plain VolumeRate and converted to mass at stage 0's
        /// inlet conditions like any other volume flow.
        /// </summary>
        public AirCompressorParameters(NormalizedVolumeRate airVolumeFlow, Power measuredPower, List<AirCompressorStage> stages, Temperature airWetBulb,
                                        Temperature coolingReturnTemp, Temperature coolingSupplyTemp,
                                        CoolingDirection hxCoolingDirection, ThermodynamicProcesses thermoProcess = ThermodynamicProcesses.Isentropic,
                                        double polytropicEfficiency = 0.78)
	        : this((VolumeRate)airVolumeFlow, measuredPower, stages, airWetBulb, coolingReturnTemp, coolingSupplyTemp, hxCoolingDirection, thermoProcess, polytropicEfficiency)
        {
        }
    }
}
