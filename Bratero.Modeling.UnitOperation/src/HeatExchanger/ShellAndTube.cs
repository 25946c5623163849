/*
 * Rates a shell-and-tube heat exchanger from measured operating data and its geometry. Water
 * velocity depends on which side the cooling water flows, and the shell-side path also records
 * BaffleVelocity. The public UValue overloads build water or steam property states and pass them
 * to a shared UValue overload that takes inlet and outlet states. CalcSkinTemperature turns the
 * water velocity into a film coefficient to estimate the tube wall temperature.
 */
using Bratero.Modeling.Data.Entity;
using Velrirel.Numerics.SI;
using Velrirel.Steam;

namespace Bratero.Modeling.UnitOperation.HeatExchanger
{
    public partial class ShellAndTube
    {
        public HXOperationalSpecs ActualHXOperationalSpecs { get; set; }

        public Tube TubeDimension { get; set; }

        public Length TubeLength { get; set; }

        public int Tubes { get; set; }

        public Length TubePitch { get; set; }

        public int TubeSidePasses { get; set; }
        
        public int ShellSidePasses { get; set; }

        public Power ActualHeatDuty { get; private set; }

        public Area? HeatTransferArea { get; set; }

        public TemperatureInterval LMTD { get; private set; }

        public ThermalInsulance NITD { get; private set; }

        public Velocity BaffleVelocity { get; private set; }

        public CoolingSide Side { get; set; }

        public Percentage BaffleCut { get; set; }

        public Length BaffleSpacing { get; set; }

        public Length ShellInnerDiameter { get; set; }

        public Percentage CleanlinessFactor { get; private set; }

        public HeatFlux CalculatedHeatFlux { get; private set; }

        public Temperature SkinTemperature { get; private set; }
        public CoolingDirection CoolingDirection { get; set; }

        /// <summary>
        /// Film coefficient per foot per second of water velocity: 200 Btu/(h·ft²·°F) for each
        /// ft/s.
        /// </summary>
        private static HeatTransferCoefficient FILM_FACTOR_PER_F_PER_S = new HeatTransferCoefficient(200, HeatTransferCoefficient.Subunit.Btu_IT_per_hour_square_foot_Fahrenheit);

        public ShellAndTube(HXOperationalSpecs actualHXOperationSpecs)
        {
            ActualHXOperationalSpecs = actualHXOperationSpecs;
        }

        public TemperatureInterval DeltaTCooling()
        {
            return ActualHXOperationalSpecs.CoolingWaterIn - ActualHXOperationalSpecs.CoolingWaterOut;
        }

        public TemperatureInterval DeltaTProcess()
        {
            return ActualHXOperationalSpecs.ProcessIn - ActualHXOperationalSpecs.ProcessOut;
        }

        public Velocity WaterVelocity()
        {
            if (Side == CoolingSide.Tube)
            {
                // Tube side is flow over total tube flow area times passes. For example, 0.01 m³/s
                // over 100 tubes of 2e-4 m² gives 0.5 m/s, doubled to 1 m/s with two passes.
                return (TubeSidePasses * (Velocity)(ActualHXOperationalSpecs.CoolingWaterInFlow / (TubeDimension.FlowArea * Tubes)));
            }
            // Shell side: the window area is the cut fraction of Tube.Area of the shell inner
            // diameter, less the cut fraction of all tubes' outer-diameter areas. BaffleVelocity
            // is stored from it as a side effect.
            var diameter = BaffleCut[Percentage.Subunit.ratio] * Tube.Area(ShellInnerDiameter);
            
            var CA = Tubes * BaffleCut[Percentage.Subunit.ratio];
            var CB = Tube.Area(TubeDimension.OuterDiameter);
            var crossFlowArea = diameter - (CA * CB);

            BaffleVelocity = (ShellSidePasses * (Velocity)(ActualHXOperationalSpecs.CoolingWaterInFlow / (crossFlowArea)));


            // The returned velocity uses the cross-flow area between baffles, spacing × shell
            // diameter × (1 − OD/pitch), e.g. 0.3 m × 0.5 m × 0.2 = 0.03 m².
            var tubeToTrend = BaffleSpacing * ShellInnerDiameter * (1 - TubeDimension.OuterDiameter / TubePitch);
            
            return (ShellSidePasses * (Velocity)(ActualHXOperationalSpecs.CoolingWaterInFlow / (tubeToTrend)));
        }

        public HeatTransferCoefficient UValue(Temperature averageCoolingTemp, bool isCooling = true)
        {
            // Water state at standard pressure and the average cooling temperature, with no outlet
            // state.
            var inlet = new Steam97(Bratero.Modeling.Streams.Stream.STANDARD_PRESSURE, averageCoolingTemp);
            return UValue(inlet, null, isCooling);
        }

        public HeatTransferCoefficient UValue(Pressure steamPressure, Temperature condensateTemperature)
        {
            // Builds the inlet from the steam pressure and 1.0 and the outlet from the pressure
            // and condensate temperature, then calls the shared overload with isCooling false.
            var inlet = new Steam97(steamPressure, 1.0);
            var outlet = new Steam97(steamPressure, condensateTemperature);
            return UValue(inlet, outlet, false);
        }

        public HeatExchangerFouling_CFactor CFactor()
        {
            return HXHelper.CFactor(ActualHXOperationalSpecs.CoolingWaterInFlow, ActualHXOperationalSpecs.CoolingWaterPressureDrop);
        }

        private Temperature CalcSkinTemperature()
        {
            // h is velocity in ft/s × 200, so 4 ft/s gives 800 Btu/(h·ft²·°F), and a flux of 8000
            // Btu/(h·ft²) then gives a 10 °F skin difference. Calling WaterVelocity here also
            // updates BaffleVelocity on the shell side.
            var heatTransferCoefficient = WaterVelocity()[Velocity.Subunit.foot_per_second] * FILM_FACTOR_PER_F_PER_S;
            var skinDeltaT = (TemperatureInterval)(CalculatedHeatFlux / heatTransferCoefficient);

            if(CoolingDirection == CoolingDirection.CounterCurrent)
            {
                return ActualHXOperationalSpecs.CoolingWaterIn + skinDeltaT;
            }
            return ActualHXOperationalSpecs.CoolingWaterOut + skinDeltaT;
        }
    }
}
