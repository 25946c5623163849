/*
 * Rates a plate-and-frame heat exchanger from measured operating data. The heat transfer area
 * comes either from a supplied total or from plate count and dimensions, depending on which
 * constructor was used. UValue is the central calculation: it derives duty from one stream's
 * temperature change and flow, then heat flux, NITD and LMTD, and stores them before returning U.
 * CleanlinessFactor calls UValue, so it also refreshes those stored values.
 */
using System;
using System.Linq;
using Velrirel.Numerics.SI;
using Velrirel.Steam;


namespace Bratero.Modeling.UnitOperation.HeatExchanger
{
    public class PlateFrame
    {
        /// <summary>
        /// Set only by the area constructor; it makes TotalArea return TotalHXArea instead of
        /// plates × length × width.
        /// </summary>
        private bool mAreaProvided;
        /// <summary>
        /// Fixed at 4.182 kJ/(kg·K) and applied to whichever stream UValue uses for the duty.
        /// </summary>
        private readonly SpecificHeatCapacity SpecificHeatWater = new SpecificHeatCapacity(4.182, SpecificHeatCapacity.Subunit.kilojoule_per_kilogram_kelvin);
        public HXOperationalSpecs ActualHXOperationalSpecs { get; set; }

        public int NumberOfPlates { get; set; }

        public Length PlateLength { get; set; }

        public Length PlateWidth { get; set; }

        public Length PlateThickness { get; set; }

        public Length PlateGap { get; set; }

        public Area TotalHXArea { get; set; }

        public Power ActualHeatDuty { get; private set; }

        public TemperatureInterval LMTD { get; private set; }

        public ThermalInsulance NITD { get; private set; }

        public PlateFrame()
        { }

        public PlateFrame(HXOperationalSpecs actualHXOperationalSpecs, int numberOfPlates, Length plateLength, Length plateWidth, Length plateThickness, Length plateGap)
        {
            ActualHXOperationalSpecs = actualHXOperationalSpecs;
            NumberOfPlates = numberOfPlates;
            PlateLength = plateLength;
            PlateWidth = plateWidth;
            PlateThickness = plateThickness;
            PlateGap = plateGap;
        }

        public PlateFrame(HXOperationalSpecs actualHXOperationalSpecs, Area totalHXArea)
        {
            ActualHXOperationalSpecs = actualHXOperationalSpecs;
            TotalHXArea = totalHXArea;
            mAreaProvided = true;
        }

        /// <summary>
        /// Inlet minus outlet, so a cooling stream that warms up gives a negative value, while
        /// DeltaTProcess is positive for a cooled process.
        /// </summary>
        public TemperatureInterval DeltaTCooling()
        {
            return ActualHXOperationalSpecs.CoolingWaterIn - ActualHXOperationalSpecs.CoolingWaterOut;
        }

        public TemperatureInterval DeltaTProcess()
        {
            return ActualHXOperationalSpecs.ProcessIn - ActualHXOperationalSpecs.ProcessOut;
        }

        private Area FlowChannelArea()
        {
            return PlateWidth * PlateGap;
        }

        /// <summary>
        /// Average of inlet and outlet temperature for the chosen side; UValue evaluates
        /// steam-table properties at it.
        /// </summary>
        private Temperature AverageTemperature(bool useProcessForHeatDuty)
        {
            if (useProcessForHeatDuty)
            {
                return Temperature.Average([ActualHXOperationalSpecs.ProcessIn, ActualHXOperationalSpecs.ProcessOut]);
            }
            else
                return Temperature.Average([ActualHXOperationalSpecs.CoolingWaterIn, ActualHXOperationalSpecs.CoolingWaterOut]);
        }

        public Area TotalArea()
        {
            if (mAreaProvided)
            {
                return TotalHXArea;
            }
            // For example, 50 plates of 1.0 m × 0.5 m give 25 m².
            return NumberOfPlates * PlateLength * PlateWidth;
        }

        public Area FlowAreaFluid()
        {
            // Integer division counts the channels per fluid, so 21 plates give 10 channels and
            // fewer than two plates give zero area.
            return ((NumberOfPlates / 2) * FlowChannelArea());
        }

        /// <summary>
        /// By default the duty comes from the cooling water's rise and inlet flow; with
        /// useProcessForHeatDuty it comes from the process drop and process flow. The LMTD is
        /// always computed counter-current in cooling mode, so HXHelper's temperature checks can
        /// throw here. Results are kept in ActualHeatDuty, NITD and LMTD.
        /// </summary>
        public HeatTransferCoefficient UValue(bool useProcessForHeatDuty = false)
        {
            var properties = new Steam97(Bratero.Modeling.Streams.Stream.STANDARD_PRESSURE, AverageTemperature(useProcessForHeatDuty));
            var deltaT = !useProcessForHeatDuty ? ActualHXOperationalSpecs.CoolingWaterOut - ActualHXOperationalSpecs.CoolingWaterIn : ActualHXOperationalSpecs.ProcessIn - ActualHXOperationalSpecs.ProcessOut;

            
            var flowRateOfHeatingOrCooling = !useProcessForHeatDuty ? ActualHXOperationalSpecs.CoolingWaterInFlow : ActualHXOperationalSpecs.ProcessFlowRate;

            ActualHeatDuty = flowRateOfHeatingOrCooling * (Density)properties.SpecificVolume * (SpecificHeatWater * deltaT);
            
            var actualHeatFlux = ActualHeatDuty / TotalArea();

            // NITD is the inlet temperature difference divided by the actual heat flux.
            NITD = (ActualHXOperationalSpecs.ProcessIn - ActualHXOperationalSpecs.CoolingWaterIn) / actualHeatFlux;

            LMTD = HXHelper.TemperatureCalculations(ActualHXOperationalSpecs.ProcessIn, ActualHXOperationalSpecs.ProcessOut, ActualHXOperationalSpecs.CoolingWaterIn, ActualHXOperationalSpecs.CoolingWaterOut, out TemperatureInterval dummy, IsCooling: true);
            
            return HXHelper.UValue(actualHeatFlux, LMTD, ActualHXOperationalSpecs.CorrectionFactor);
        }

        private HeatTransferCoefficient DesignUValue(Power designHeatDuty, Area designHXArea, TemperatureInterval designLMTD)
        {
            return designHeatDuty / designHXArea / designLMTD;
        }
        public double CleanlinessFactor(Power designHeatDuty, TemperatureInterval designLMTD)
        {
            // Ratio of actual to design U, capped at 1: for example, 800/1000 gives 0.8, while
            // 1100/1000 gives 1. Design U uses this exchanger's own TotalArea.
            return Math.Min(UValue() / DesignUValue(designHeatDuty, TotalArea(), designLMTD), 1d);
        }

        public Velocity WaterVelocity()
        {
            // Guards the division: a zero channel area returns zero velocity.
            if (FlowAreaFluid() > Area.Zero)
            {
                return (Velocity)(ActualHXOperationalSpecs.CoolingWaterInFlow / FlowAreaFluid());
            }
            return Velocity.Zero;
        }

        public HeatExchangerFouling_CFactor CFactor()
        {
            return HXHelper.CFactor(ActualHXOperationalSpecs.CoolingWaterInFlow, ActualHXOperationalSpecs.CoolingWaterPressureDrop);
        }
    }
}
