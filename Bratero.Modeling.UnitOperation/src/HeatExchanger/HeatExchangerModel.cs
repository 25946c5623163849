/*
 * Models a two-stream heat exchanger and rates exchanger performance. Solve clones the process and
 * cooling inlets into outlets and caps the duty at the smaller side's enthalpy gap times the
 * transfer efficiency. It then sets outlet steam states from the new specific enthalpies and
 * records warnings instead of failing when temperatures are in an impossible order.
 * TemperatureCalculations supplies the approach temperature and LMTD to both Solve and Evaluate.
 * Evaluate validates a Specification, runs it on design and then actual temperatures, and derives
 * duty, flux, coefficient, velocities, cleanliness, skin temperature and C factor, while
 * EvaluateUsingShellAndTube fills the same PerformanceMetric from a ShellAndTube object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using Bratero.Modeling.Species;
using max=System.Math;
using Bratero.Modeling.Data.Entity;

namespace Bratero.Modeling.UnitOperation.HeatExchanger
{
    /// <summary>
    /// Heat Exchanger Model for the Unit Operation Framework
    /// </summary>
    public class HeatExchangerModel : UnitModel
    {
        /// <summary>
        /// Inputs fixed by the public constructor; their setters are private, so DeepClone copies
        /// them through its object initializer.
        /// </summary>
        private Pressure CoolingOutletPressure { get; set; }
        private Pressure ProcessOutletPressure { get; set; }
        private Percentage TransferEfficiency { get; set; }
        private string CoolingInletId { get; set; }
        private string ProcessInletId { get; set; }
        private string CoolingOutletId { get; set; }
        private string ProcessOutletId { get; set; }
        /// <summary>
        /// Actual Heat Duty (output only)
        /// </summary>
        public Power ActualHeatDuty { get; private set; }
        /// <summary>
        /// Counter Flow Approach Temperature (output only)
        /// </summary>
        public TemperatureInterval CounterFlowApproachTemperature { get; private set; }
        /// <summary>
        /// Log Mean Temperature Difference (outupt only)
        /// </summary>
        public TemperatureInterval LMTD { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeatExchangerModel"/> class.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="coolingInletId">The cooling inlet identifier.</param>
        /// <param name="coolingOutletId">The cooling outlet identifier.</param>
        /// <param name="processInletId">The process inlet identifier.</param>
        /// <param name="processOutletId">The process outlet identifier.</param>
        /// <param name="coolingOutletPressure">The cooling outlet pressure.</param>
        /// <param name="processOutletPressure">The process outlet pressure.</param>
        /// <param name="transferEfficiency">The transfer efficiency.</param>
        /// <param name="products">The products.</param>
        public HeatExchangerModel(
        string id,
        string coolingInletId,
        string coolingOutletId,
        string processInletId,
        string processOutletId,
        Pressure coolingOutletPressure,
        Pressure processOutletPressure,
        Percentage transferEfficiency,
        params Product[] products)
        : base(id, products)
        {
            CoolingInletId = coolingInletId;
            CoolingOutletId = coolingOutletId;
            ProcessInletId = processInletId;
            ProcessOutletId = processOutletId;
            CoolingOutletPressure = coolingOutletPressure;
            ProcessOutletPressure = processOutletPressure;
            TransferEfficiency = transferEfficiency;
        }

        /// <summary>
        /// Only base state is copied here; DeepClone sets every input and output property right
        /// after, so both steps are needed for a full copy.
        /// </summary>
        private HeatExchangerModel(HeatExchangerModel model)
        :base(model)
        {
            
        }

        protected internal override UnitModel DeepClone()
        {
            // Outputs are copied too, so a clone taken after Solve reports the same duty, approach
            // and LMTD without solving again.
            return new HeatExchangerModel(this)
            {
                CoolingInletId = CoolingInletId,
                CoolingOutletId = CoolingOutletId,
                CoolingOutletPressure = CoolingOutletPressure,
                ProcessInletId = ProcessInletId,
                ProcessOutletId = ProcessOutletId,
                ProcessOutletPressure = ProcessOutletPressure,
                TransferEfficiency = TransferEfficiency,
                ActualHeatDuty = ActualHeatDuty,
                CounterFlowApproachTemperature = CounterFlowApproachTemperature,
                LMTD = LMTD
            };
        }

        /// <summary>
        /// Resets the three outputs after the base reset, because Solve assigns approach and LMTD
        /// only when TemperatureCalculations succeeds and would otherwise leave earlier values in
        /// place.
        /// </summary>
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            ActualHeatDuty = default(Power);
            CounterFlowApproachTemperature = default(TemperatureInterval);
            LMTD = default(TemperatureInterval);
        }
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            // Both inlet ids are passed as required inputs and both outlet ids as targets; First
            // below throws InvalidOperationException if no inlet stream matches.
            ValidateSolveInputs(this, targetStreamIds, inStreams, 
                new[] { ProcessInletId, CoolingInletId }.ToList(), new[]{ ProcessOutletId, CoolingOutletId }.ToList());
            var processInStream = inStreams.First(s => s.Id == ProcessInletId);
            var coolingInStream = inStreams.First(s => s.Id == CoolingInletId);
            var warnings = new List<Message>();
            // A process inlet colder than the cooling inlet, or within 0.001 K of it, disables the
            // energy balance and adds a warning; a zero transfer efficiency disables it without
            // any message.
            var checkDT = processInStream.Temperature - coolingInStream.Temperature;
            var calculatePerformance = true;
            if (checkDT < TemperatureInterval.Zero)
            {
                calculatePerformance = false;
                warnings.Add(new Message(MessageType.Warn, Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerNoHeatTransfer));
            }
            else if (checkDT[TemperatureInterval.Subunit.kelvin] < 0.001)
            {
                calculatePerformance = false;
                warnings.Add(new Message(MessageType.Warn, Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerNoHeatDifference));
            }
            if (TransferEfficiency == Percentage.Zero)
            {
                calculatePerformance = false;
            }
            // An inlet below its configured outlet pressure only adds a warning; the calculation
            // still proceeds.
            if (processInStream.Pressure < ProcessOutletPressure)
            {
                warnings.Add(new Message(MessageType.Warn, Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerLowerProcessPressure));
            }
            if (coolingInStream.Pressure < CoolingOutletPressure)
            {
                warnings.Add(new Message(MessageType.Warn, Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerLowerCoolingPressure));
            }
            // Outlets start as deep copies of the inlets under the outlet ids, so whatever
            // Initialize does not replace is inherited from the inlet.
            var processOutStream = processInStream.DeepClone();
            processOutStream.Id = ProcessOutletId;
            var coolingOutStream = coolingInStream.DeepClone();
            coolingOutStream.Id = CoolingOutletId;
            if(!calculatePerformance)
            {
                // Without a performance calculation both outlets are re-initialized with false,
                // and ActualHeatDuty, approach and LMTD keep their current values.
                processOutStream.Initialize(false);
                coolingOutStream.Initialize(false);
            }
            else
            {
                // Steam97 enthalpies at each configured outlet pressure and that side's inlet
                // temperature serve as reference states for the heat limits below.
                var neededPOutEnthalpy = new Steam97(ProcessOutletPressure, processInStream.Temperature).Enthalpy;
                var neededCOutEnthalpy = new Steam97(CoolingOutletPressure, coolingInStream.Temperature).Enthalpy;
                // Each limit is a mass rate times the absolute gap between an inlet specific
                // enthalpy and one of those reference enthalpies, trimmed by 0.9999 so the
                // transfer stays just below the full gap. The smaller limit is kept.
                var processInHeatDifference = processInStream.MassRate * SpecificEnthalpy.Abs(processInStream.SpecificEnthalpy - neededCOutEnthalpy)*0.9999;
                var coolingInHeatDifferece = coolingInStream.MassRate * SpecificEnthalpy.Abs(neededPOutEnthalpy - coolingInStream.SpecificEnthalpy)*0.9999;
                var totalHeatTransfer = processInHeatDifference < coolingInHeatDifferece ? processInHeatDifference : coolingInHeatDifferece;
                // Example: limits of 120 kW and 100 kW at 80 % efficiency give 100 kW times ratio
                // 0.8, a duty of 80 kW.
                ActualHeatDuty = totalHeatTransfer * TransferEfficiency[Percentage.Subunit.ratio];
                // The same duty leaves the process and enters the cooling stream. Example: 80 kW
                // over a 2 kg/s process flow lowers its specific enthalpy by 40 kJ/kg.
                var processtOutSpecEnthalpy = processInStream.SpecificEnthalpy - ActualHeatDuty / processInStream.MassRate;
                var coolingOutSpecEnthalpy = coolingInStream.SpecificEnthalpy + ActualHeatDuty / coolingInStream.MassRate;
                // Outlet states come from pressure plus specific enthalpy, so outlet temperature
                // follows from the energy balance rather than being set directly.
                var processSteam = new Steam97(ProcessOutletPressure, processtOutSpecEnthalpy);
                var coolingSteam = new Steam97(CoolingOutletPressure, coolingOutSpecEnthalpy);
                processOutStream.Initialize(processSteam);
                coolingOutStream.Initialize(coolingSteam);
                // A process outlet that IsSteam(0.001) does not report as steam, and that has zero
                // calculated CO2, gets trace total carbonate and hydrogen mass fractions of 1e-10
                // and 1e-15 kg/s over its mass rate. At 10 kg/s these are 1e-11 and 1e-16.
                if (!processOutStream.IsSteam(0.001) && processOutStream.Calculated.CO2 == CarbonDioxide.Zero)
                {
                    processOutStream.Conventional.TotalCO3 = new TotalCarbonate(new MassRate(1e-10, MassRate.Subunit.kilogram_per_second) / processOutStream.MassRate, SpeciesSubunit.MassFraction);
                    processOutStream.Conventional.H = new Hydrogen(new MassRate(1e-15, MassRate.Subunit.kilogram_per_second) / processOutStream.MassRate, SpeciesSubunit.MassFraction);
                }
                // When the cooling outlet reports as steam and carries total carbonate, that
                // carbonate is cast into its calculated CO2.
                if (coolingOutStream.IsSteam(0.001) && coolingOutStream.Conventional.TotalCO3 != TotalCarbonate.Zero)
                {
                    coolingOutStream.Calculated.CO2 = (CarbonDioxide)coolingOutStream.Conventional.TotalCO3;
                }
                // Dissolved oxygen is recomputed from each outlet's new temperature rather than
                // kept from the cloned inlet.
                coolingOutStream.Calculated.DO = CalculateDO(coolingOutStream.Temperature);
                processOutStream.Calculated.DO = CalculateDO(processOutStream.Temperature);
                try
                {
                    // Runs counter-current with no design floor. Its ArgumentOutOfRangeException
                    // and OverflowException become warnings below, and approach and LMTD are then
                    // left unassigned for this solve.
                    TemperatureCalculations(processInStream.Temperature, processOutStream.Temperature, coolingInStream.Temperature, coolingOutStream.Temperature, out var approach, out var lmtd);
                    CounterFlowApproachTemperature = approach;
                    LMTD = lmtd;
                    // A temperature interval in Fahrenheit is 1.8 times the Celsius one, so 5 °C
                    // and 9 °F are the same limit. In the second test 19 °F is about 10.56 °C, so
                    // an approach of 10.3 K (18.54 °F) still gets the low warning.
                    if (CounterFlowApproachTemperature[TemperatureInterval.Subunit.Celsius] < 5 || CounterFlowApproachTemperature[TemperatureInterval.Subunit.Fahrenheit] < 9)
                    {
                        warnings.Add(new Message(MessageType.Warn, Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerVeryLowApproachTemperature));
                    }
                    else if (CounterFlowApproachTemperature[TemperatureInterval.Subunit.Celsius] < 10 || CounterFlowApproachTemperature[TemperatureInterval.Subunit.Fahrenheit] < 19)
                    {
                        warnings.Add(new Message(MessageType.Warn, Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerLowApproachTemperature));
                    }

                }
                catch (ArgumentOutOfRangeException ex)
                {
                    warnings.Add(new Message(MessageType.Warn, ex.Message));
                }
                catch (OverflowException ex)
                {
                    warnings.Add(new Message(MessageType.Warn, ex.Message));
                }
            }
            // Outputs are ordered process outlet first and cooling outlet second, and Messages is
            // replaced rather than appended to.
            OutputStreams = new List<Stream>()
            {
                processOutStream,
                coolingOutStream
            }.ToList();
            Messages = warnings;
        }

        /// <summary>
        /// Calculates the outlet temperature difference and the log mean temperature difference.
        /// </summary>
        /// <param name="processsIn">The process in temperature.</param>
        /// <param name="processOut">The process out temperature.</param>
        /// <param name="coolingIn">The cooling water in temperature.</param>
        /// <param name="coolingOut">The cooling water out temperature.</param>
        /// <param name="outDeltaT">The out delta t.</param>
        /// <param name="lmtd">The lmtd.</param>
        /// <param name="current">The current.</param>
        /// <param name="designDeltaT"></param>
        public static void TemperatureCalculations(Temperature processsIn, Temperature processOut, Temperature coolingIn, Temperature coolingOut, out TemperatureInterval outDeltaT, out TemperatureInterval lmtd, CoolingDirection current = CoolingDirection.CounterCurrent, TemperatureInterval designDeltaT = default)
        {
            // The guards require the cooling stream to warm, the process to cool and the process
            // inlet to be hotter than the cooling inlet. Equal values also fail, raising
            // ArgumentOutOfRangeException, which Solve catches.
            if (coolingIn >= coolingOut)
            {
                throw new ArgumentOutOfRangeException(nameof(coolingOut), 
                    string.Format(Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(coolingOut), nameof(coolingIn)));
            }
            if(processsIn <= processOut)
            {
                throw new ArgumentOutOfRangeException(nameof(processsIn), 
                    string.Format(Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(processsIn), nameof(processOut)));
            }
            if (processsIn <= coolingIn)
            {
                throw new ArgumentOutOfRangeException(nameof(processsIn), 
                    string.Format(Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(processsIn), nameof(coolingIn)));
            }
            TemperatureInterval inDeltaT;
            // Counter-current pairs opposite ends: process 80 to 50 and cooling 30 to 40 give
            // inDeltaT 40 K and outDeltaT 20 K. Co-current pairs both inlets and both outlets,
            // giving 50 K and 10 K for the same temperatures.
            if (current == CoolingDirection.CounterCurrent)
            {
                inDeltaT = processsIn - coolingOut;
                outDeltaT = processOut - coolingIn;
            }
            else
            {
                inDeltaT = processsIn - coolingIn;
                outDeltaT = processOut - coolingOut;
            }
            // A non-default design delta raises a small approach to a floor of a quarter of it:
            // design 20 K and actual 3 K give 5 K. Evaluate passes the design approach here.
            if (designDeltaT != default(TemperatureInterval) && outDeltaT < 0.25 * designDeltaT)
            {
                //cut off approach temperature at 25% of design deltaT
                outDeltaT = 0.25 * designDeltaT;
            }
            // A non-positive end difference, as in a temperature cross, leaves the logarithm
            // undefined and raises OverflowException. The design floor runs first and can lift a
            // negative outDeltaT above zero.
            if (outDeltaT <= TemperatureInterval.Zero)
            {
                throw new OverflowException(string.Format(Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(outDeltaT), TemperatureInterval.Zero));
            }
            // Equal ends would make Log(1) zero and divide by it, so they give the common
            // difference, which is its limit. Example: in 20 K and out 10 K gives 10 / ln 2, about 14.4 K.
            if (inDeltaT == outDeltaT)
            {
                lmtd = outDeltaT;
                return;
            }
            if (inDeltaT <= TemperatureInterval.Zero)
            {
                throw new OverflowException(string.Format(Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(inDeltaT), TemperatureInterval.Zero));
            }
            // max is an alias for System.Math, so this is the natural logarithm; for the
            // counter-current example (40 - 20) / ln 2 is about 28.9 K.
            lmtd = (inDeltaT - outDeltaT) / max.Log(inDeltaT / outDeltaT);
        }

        /// <summary>
        /// Multiplied by the water velocity in ft/s to get the film coefficient: 3 ft/s gives 600
        /// W/m²K.
        /// </summary>
        private static Velrirel.Numerics.SI.HeatTransferCoefficient FILM_FACTOR_PER_F_PER_S = new Velrirel.Numerics.SI.HeatTransferCoefficient(200, Velrirel.Numerics.SI.HeatTransferCoefficient.Subunit.watt_per_square_meter_kelvin);
        /// <summary>
        /// Tube count and length must be positive. Mean temperature difference, ideal coefficient
        /// and pressure drop are rejected only at exactly zero, so negative values pass. Each of
        /// these later divides an Evaluate result.
        /// </summary>
        private static void Validate(Specification specs)
        {
            #region error checking
            //no negative number etc
            if (specs.Tubes <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(specs.Tubes), 
                    string.Format(Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(specs.Tubes), 0));
            }
            if (specs.TubeLength <= Length.Zero)
            {
                throw new ArgumentOutOfRangeException(nameof(specs.TubeLength), 
                    string.Format(Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(specs.TubeLength), Length.Zero));
            }
            if (specs.MeanTemperatureDifference == TemperatureInterval.Zero)
            {
                throw new ArgumentOutOfRangeException(nameof(specs.MeanTemperatureDifference), 
                    string.Format(Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(specs.MeanTemperatureDifference), TemperatureInterval.Zero));
            }
            if (specs.IdealHeatTransferCoefficient == Velrirel.Numerics.SI.HeatTransferCoefficient.Zero)
            {
                throw new ArgumentOutOfRangeException(nameof(specs.IdealHeatTransferCoefficient), 
                    string.Format(Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(specs.IdealHeatTransferCoefficient), Velrirel.Numerics.SI.HeatTransferCoefficient.Zero));
            }
            if (specs.PressureDrop == Pressure.Zero)
            {
                throw new ArgumentOutOfRangeException(nameof(specs.PressureDrop), 
                    string.Format(Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(specs.PressureDrop), Pressure.Zero));
            }
            //conditionally required parameters etc
            if (specs.Side == CoolingSide.Shell)
            {

                // Shell-side cooling needs the shell diameter, baffle cut, baffle spacing and tube
                // pitch for the velocity formulas; a missing one raises ArgumentNullException.
                if (!specs.HeatExchangerInnerDiameter.HasValue)
                {
                    throw new ArgumentNullException(nameof(specs.HeatExchangerInnerDiameter), string.Format(Modeling.UnitOperation.Resources.ErrorStrings.ParameterRequired, nameof(specs.HeatExchangerInnerDiameter)));
                }
                if (!specs.BaffleCut.HasValue)
                {
                    throw new ArgumentNullException(nameof(specs.BaffleCut), string.Format(Modeling.UnitOperation.Resources.ErrorStrings.ParameterRequired, nameof(specs.BaffleCut)));
                }
                if (!specs.BaffleSpacing.HasValue)
                {
                    throw new ArgumentNullException(nameof(specs.BaffleSpacing), string.Format(Modeling.UnitOperation.Resources.ErrorStrings.ParameterRequired, nameof(specs.BaffleSpacing)));
                }
                if (!specs.TubePitch.HasValue)
                {
                    throw new ArgumentNullException(nameof(specs.TubePitch), string.Format(Modeling.UnitOperation.Resources.ErrorStrings.ParameterRequired, nameof(specs.TubePitch)));
                }
                // Pitch must be nonzero and no smaller than the tube outer diameter, which keeps
                // the open fraction 1 - OD/pitch in Evaluate at or above zero.
                if (specs.TubePitch.Value == Length.Zero)
                {
                    throw new ArgumentOutOfRangeException(nameof(specs.TubePitch), string.Format(Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(specs.TubePitch), Length.Zero));
                }
                if(specs.TubeDimension.OuterDiameter > specs.TubePitch.Value)
                {
                    throw new ArgumentOutOfRangeException(nameof(specs.TubePitch), string.Format(Modeling.UnitOperation.Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(specs.TubePitch), specs.TubeDimension.OuterDiameter));
                }
            }
            #endregion

        }

        /// <summary>
        /// Computes the performance metric.
        /// </summary>
        /// <param name="specs">The specifications.</param>
        /// <returns></returns>
        public static PerformanceMetric Evaluate(Specification specs)
        {
            // Delegates with false, so heat capacity is taken at the mean cooling water
            // temperature.
            return Evaluate(specs, false);
        }

        /// <summary>
        /// Overload to Calculate the Performance of the Heat Exchanger using
        /// the process side temperatures for determining the heat capacity
        /// </summary>
        /// <param name="specs"></param>
        /// <param name="useProcessForHeatCapacity"></param>
        /// <returns></returns>
        public static PerformanceMetric Evaluate(Specification specs, bool useProcessForHeatCapacity)
        {
            // Validation runs first, so when Side is Shell every nullable shell field read with
            // .Value below has already been checked.
            Validate(specs);
            var values = new PerformanceMetric();
            // The design run supplies both the F factor denominator and the approach floor used in
            // the actual run.
            TemperatureCalculations(specs.DesignTemperatures.ProcessIn, specs.DesignTemperatures.ProcessOut, specs.DesignTemperatures.CoolingWaterIn, specs.DesignTemperatures.CoolingWaterOut, out TemperatureInterval  designApproach, out TemperatureInterval designLM, specs.Direction);
            // Example: a mean temperature difference of 18 K over a design LMTD of 20 K gives F =
            // 0.9; any ratio above 1 is capped at 1.
            var F_Factor = max.Min(specs.MeanTemperatureDifference / designLM, 1);
            // The actual temperatures reuse the design approach as the floor, so a tiny actual
            // approach cannot drive LMTD toward zero.
            TemperatureCalculations(specs.ActualTemperatures.ProcessIn, specs.ActualTemperatures.ProcessOut, specs.ActualTemperatures.CoolingWaterIn, specs.ActualTemperatures.CoolingWaterOut, out TemperatureInterval actalApproach, out TemperatureInterval actalLM, specs.Direction, designApproach);
            values.LMTD = actalLM;
            // Steam97 properties at standard pressure and the mean of the chosen side's actual
            // temperatures supply the specific volume and heat capacity; 30 and 40 °C give 35 °C.
            var loggingTemperature = useProcessForHeatCapacity? Temperature.Average(specs.ActualTemperatures.ProcessIn, specs.ActualTemperatures.ProcessOut): Temperature.Average(specs.ActualTemperatures.CoolingWaterIn, specs.ActualTemperatures.CoolingWaterOut);
            // The rise is outlet minus inlet and is positive, since TemperatureCalculations
            // already rejected a cooling stream that does not warm.
            var coolingDeltaT = specs.ActualTemperatures.CoolingWaterOut - specs.ActualTemperatures.CoolingWaterIn;
            var heatCalc = new Steam97(Stream.STANDARD_PRESSURE, loggingTemperature);
            // The volumetric inflow becomes a mass rate through the Steam97 specific volume
            // converted to Density.
            MassRate coolingMassRate = specs.CoolingWaterInFlow * (Density)heatCalc.SpecificVolume;

            // Duty always uses the cooling water rise, even when process temperatures choose the
            // property temperature.
            values.ActualHeatDuty = coolingMassRate * (heatCalc.HeatCapacity * coolingDeltaT);
            // An explicit HeatTransferArea wins; otherwise the area is tubes times length times
            // outer circumference, e.g. 100 × 5 m × 0.08 m = 40 m².
            Area area = specs.HeatTransferArea ?? specs.Tubes * (specs.TubeLength * specs.TubeDimension.OuterCircumference);
            values.ActualHeatFlux = values.ActualHeatDuty / area;
            // U is flux over F times actual LMTD: 6000 W/m² over 0.9 × 25 K is about 267 W/m²K.
            values.HeatTransferCoefficient = values.ActualHeatFlux / (F_Factor * actalLM);
            switch (specs.Side)
            { 
                case CoolingSide.Tube:
                    // Tube side: passes times inflow over the combined flow area of all tubes.
                    values.WaterVelocity = specs.TubeSidePasses * (Velocity)(specs.CoolingWaterInFlow / (specs.TubeDimension.FlowArea * specs.Tubes));
                    break;
                // Any side other than Tube uses shell geometry. The baffle window area is the cut
                // fraction of the shell cross-section minus the same fraction of the tubes' outer
                // areas. On the tube side BaffleVelocity stays null.
                default:
                    var totalShellArea = specs.BaffleCut.Value[Percentage.Subunit.ratio] * Tube.Area(specs.HeatExchangerInnerDiameter.Value);
                    var tubesInCut = specs.Tubes * specs.BaffleCut.Value[Percentage.Subunit.ratio];
                    var tubeArea = Tube.Area(specs.TubeDimension.OuterDiameter);
                    var waterArea = totalShellArea - (tubesInCut * tubeArea);
                    values.BaffleVelocity = specs.ShellSidePasses * (Velocity)(specs.CoolingWaterInFlow / waterArea);
                    // Cross-flow area is baffle spacing times shell diameter times the open
                    // fraction between tubes; an OD/pitch of 0.8 leaves 20 %.
                    var intertubeArea = specs.BaffleSpacing.Value * specs.HeatExchangerInnerDiameter.Value * (1 - specs.TubeDimension.OuterDiameter / specs.TubePitch.Value);
                    values.WaterVelocity = specs.ShellSidePasses * (Velocity)(specs.CoolingWaterInFlow / intertubeArea);
                    break;
            }
            // Cleanliness is U over the ideal coefficient, capped at 100 %: 267 over 300 W/m²K
            // gives about 89 %.
            values.Cleanliness = new Percentage(max.Min(1, values.HeatTransferCoefficient / specs.IdealHeatTransferCoefficient), Percentage.Subunit.ratio);
            //Skin Temperature Calculations
            {
                var Film_Coefficient = values.WaterVelocity[Velocity.Subunit.foot_per_second] * FILM_FACTOR_PER_F_PER_S;
                // The stagnant film rise is flux over film coefficient: 6000 W/m² over 600 W/m²K
                // is 10 K. It is added to the cooling inlet for co-current flow and to the cooling
                // outlet otherwise.
                TemperatureInterval stagnantFilm = (TemperatureInterval)(values.ActualHeatFlux / Film_Coefficient);
                switch (specs.Direction)
                {
                    case CoolingDirection.CoCurrent:
                        values.SkinTemperature = specs.ActualTemperatures.CoolingWaterIn + stagnantFilm;
                        break;
                    default:
                        values.SkinTemperature = specs.ActualTemperatures.CoolingWaterOut + stagnantFilm;
                        break;
                }
            }
            //C Factor
            {
                // Gallons per hour over the square root of the pressure drop in psi: 6000 gal/h
                // and 4 psi give 3000.
                values.C_Factor = specs.CoolingWaterInFlow[Velrirel.Numerics.SI.VolumeRate.Subunit.gallon_per_hour] / Math.Sqrt(specs.PressureDrop[Velrirel.Numerics.SI.Pressure.Subunit.pound_per_square_inch]);
            }

            return values;
        }

        /// <summary>
        /// Computes the performance metric of a shell and tube exchanger from its operational
        /// specifications and geometry.
        /// </summary>
        /// <param name="shellAndTube">The exchanger, with its actual operational specifications.</param>
        /// <param name="isCooling">Whether the exchanger cools the process.</param>
        public static PerformanceMetric EvaluateUsingShellAndTube(ShellAndTube shellAndTube, bool isCooling)
        {
            // Only the mean of the actual cooling inlet and outlet temperatures comes from the
            // operational specs; isCooling is passed on to UValue unchanged.
            var specs = shellAndTube.ActualHXOperationalSpecs;
            var values = new PerformanceMetric();
            // UValue sets the duty, flux, LMTD, skin temperature and cleanliness of the exchanger.
            values.HeatTransferCoefficient = shellAndTube.UValue(Temperature.Average(specs.CoolingWaterIn, specs.CoolingWaterOut), isCooling);
            values.ActualHeatDuty = shellAndTube.ActualHeatDuty;
            values.ActualHeatFlux = shellAndTube.CalculatedHeatFlux;
            values.LMTD = shellAndTube.LMTD;
            values.Cleanliness = shellAndTube.CleanlinessFactor;
            values.SkinTemperature = shellAndTube.SkinTemperature;
            values.WaterVelocity = shellAndTube.WaterVelocity();
            // Tube-side cooling leaves BaffleVelocity null, matching Evaluate.
            if (shellAndTube.Side != CoolingSide.Tube)
                values.BaffleVelocity = shellAndTube.BaffleVelocity;
            // As in Evaluate: gallons per hour over the square root of the psi drop.
            values.C_Factor = 60 * shellAndTube.CFactor()[HeatExchangerFouling_CFactor.Subunit.gallon_per_minute_per_sqrt_psig];
            return values;
        }

    }

    /// <summary>
    /// Performance Metric Object
    /// </summary>
    public class PerformanceMetric 
    {
        /// <summary>
        /// Actual Heat Duty
        /// </summary>
        public Power ActualHeatDuty { get; set; }
        /// <summary>
        /// Total Heat Flux
        /// </summary>
        public HeatFlux ActualHeatFlux { get; set; }
        /// <summary>
        /// Velocity Across the Baffle (relevant for shell)
        /// </summary>
        public Velocity? BaffleVelocity { get; set; }
        /// <summary>
        /// Cleanliness
        /// 4.3.8 Heat Transfer Institute Section 12: Basic F Factor etc
        /// </summary>
        public Percentage Cleanliness { get; set; }
        /// <summary>
        /// C Factor
        /// </summary>
        public double C_Factor { get; set; }
        /// <summary>
        /// 4.3.3 Heat Transfer Institute Section 12
        /// </summary>
        public HeatTransferCoefficient HeatTransferCoefficient { get; set; }
    
        /// <summary>
        /// Log Mean Temperature Difference
        /// 4.2.4 Heat Transfer Institute Section 12
        /// </summary>
        public TemperatureInterval LMTD { get; set; }

        /// <summary>
        /// Skin Temperature
        /// </summary>
        public Velrirel.Numerics.SI.Temperature SkinTemperature { get; set; }
        /// <summary>
        /// Velocity Through The Tubes
        /// </summary>
        public Velocity WaterVelocity { get; set; }

    }
    /// <summary>
    /// Temperatures
    /// </summary>
    public class Temperatures
    {
        /// <summary>
        /// Holds the four end temperatures of one operating point; TemperatureCalculations needs
        /// CoolingWaterIn below CoolingWaterOut and ProcessIn above both ProcessOut and
        /// CoolingWaterIn.
        /// </summary>
        public Temperature CoolingWaterIn { get; set; }
        public Temperature CoolingWaterOut { get; set; }
        public Temperature ProcessIn { get; set; }
        public Temperature ProcessOut { get; set; }
    }
}
