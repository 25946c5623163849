/*
 * Models a centrifugal chiller as a unit operation and also offers static heat-exchanger
 * calculations for its condenser and evaporator. Solve merges the inlet streams and any products
 * into one stream. It then computes compressor power, cooling load, their ratio and the deviation
 * from design, all from the parameter object. Finally it raises the outlet enthalpy by the cooling
 * load times ChillerCoolingLoad and rebuilds the single outlet from Steam97 at the inlet pressure.
 * CalculatePerformance does not depend on Solve: it takes an LMTD correction factor from design
 * data, runs CalcMetrics for design and actual conditions, and reports actual-to-design U ratios.
 * Control loops read and write the same parameter object through the name-keyed getter and setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.HeatExchanger;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;

namespace Bratero.Modeling.UnitOperation.CentrifugalChiller
{
    /// <summary>
    /// Represents the model of an centrifugal chiller.
    /// </summary>
    public class CentrifugalChillerModel : UnitModel
    {
        /// <summary>
        /// Read by Solve and by the control-parameter getter, and changed in place by the setter,
        /// so a control loop's write takes effect on the next Solve.
        /// </summary>
        private CentrifugalChillerParameters mParameters;
        /// <summary>
        /// Replaced with an empty instance by ClearOutput at the start of every Solve, so it only
        /// holds the results of the latest solve.
        /// </summary>
        public CentrifugalChillerOutputParameters Output { get; set; }
        /// <summary>
        /// A fixed 1000 kg/m³ used for the cooling-load mass flow in Solve, independent of the
        /// chilled-water temperature.
        /// </summary>
        private readonly Density CHILLED_WATER_DENSITY = new Density(1000, Density.Subunit.kilogram_per_cubic_meter);
         
        /// <summary>
        /// Initializes a new instance of the <see cref="CentrifugalChillerModel" />.
        /// </summary>
        /// <param name="id">The identifier for this model.</param>
        /// <param name="parameters">The experimental data to be used for calculation.</param>
        /// <param name="controlLoops">The control loops related to the centrifugal chiller.</param>
        /// <param name="products">The unit products. These include unit consumables, chemical products, etc.</param>
        public CentrifugalChillerModel(string id, CentrifugalChillerParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products) : base(id, products)
        {
            // May be null, since the parameter defaults to null.
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CentrifugalChillerModel" /> class
        /// by deep cloning an orignal instance.
        /// </summary>
        /// <param name="original">Instance of centrifugal chiller model to use as the basis for creating a new instance.</param>
        private CentrifugalChillerModel(UnitModel original) : base(original)
        {
            // Assigns the reference, so the clone and the original share one parameters object and
            // a SetControlParameterValue call on either is seen by both.
            mParameters = (original as CentrifugalChillerModel).mParameters;
        }

        /// <summary>
        /// Chilled-water outlet minus refrigerant inlet; for example 7 °C out and 4 °C refrigerant
        /// gives a 3 K interval.
        /// </summary>
        public static TemperatureInterval CalculateEvaporatorApproachTemperature(Velrirel.Numerics.SI.Temperature chilledWaterOut, Velrirel.Numerics.SI.Temperature refrigerantIn)
        {
            return chilledWaterOut - refrigerantIn;
        }

        /// <summary>
        /// Cooling-water outlet minus refrigerant outlet, so the result is positive when the water
        /// leaves warmer than the refrigerant.
        /// </summary>
        public static TemperatureInterval CalculateCondenserApproachTemperature(Velrirel.Numerics.SI.Temperature coolingWaterOut, Velrirel.Numerics.SI.Temperature refrigerantOut)
        {
            return coolingWaterOut - refrigerantOut;
        }
             
        /// <summary>
        /// On the condenser the cooling water is the cooling side and the refrigerant the process
        /// side, and duty comes from the glycol correlations. The evaporator passes its refrigerant
        /// as the cooling side and its chilled water as the process side, with duty from
        /// steam-table water properties. Actual runs reuse the design flow direction, design area
        /// and design correction factor, so only the measured temperatures and flow change between
        /// the two runs.
        /// </summary>
        public static Chiller.PerformanceMetrics CalculatePerformance(
            Chiller.Condensor condensor,
            Chiller.Evaporator evaporator)
        {
            //! Calculate the correction factor for design using corrected LMTD
            var designCondensorF = CalcCorrectionFactor(
                condensor.Design.CoolingWaterIn, condensor.Design.CoolingWaterOut,
                condensor.Design.RefrigerantIn, condensor.Design.RefrigerantOut,
                condensor.Design.CorrectedLMTD, condensor.Design.CoolingFlowDirection);

            //! Calculate the design metrics
            var designCondensorMetrics = CalcMetrics(
                condensor.Design.CoolingWaterIn, condensor.Design.CoolingWaterOut,
                condensor.Design.RefrigerantIn, condensor.Design.RefrigerantOut,
                condensor.Design.CoolingWaterFlow, condensor.Design.CoolingFlowDirection,
                condensor.Design.HeatTransferArea, designCondensorF, false);

            //! Calculate the actual metrics
            var actualCondensorMetrics = CalcMetrics(
                condensor.Actual.CoolingWaterIn, condensor.Actual.CoolingWaterOut,
                condensor.Actual.RefrigerantIn, condensor.Actual.RefrigerantOut,
                condensor.Actual.CoolingWaterFlow, condensor.Design.CoolingFlowDirection,
                condensor.Design.HeatTransferArea, designCondensorF, false);

            // The evaporator correction factor comes from design temperatures only, with the
            // refrigerant passed in the cooling-side slots.
            var designEvaporatorF = CalcCorrectionFactor(
                evaporator.Design.RefrigerantIn, evaporator.Design.RefrigerantOut,
                evaporator.Design.ChilledWaterIn, evaporator.Design.ChilledWaterOut,
                evaporator.Design.CorrectedLMTD, evaporator.Design.CoolingFlowDirection);

            //! Calculate the design metrics
            var designEvaporatorMetrics = CalcMetrics(
                evaporator.Design.RefrigerantIn, evaporator.Design.RefrigerantOut,
                evaporator.Design.ChilledWaterIn, evaporator.Design.ChilledWaterOut,
                evaporator.Design.ChilledWaterFlow, evaporator.Design.CoolingFlowDirection,
                evaporator.Design.HeatTransferArea, designEvaporatorF, true);

            //! Calculate the actual metrics
            var actualEvaporatorMetrics = CalcMetrics(
                evaporator.Actual.RefrigerantIn, evaporator.Actual.RefrigerantOut,
                evaporator.Actual.ChilledWaterIn, evaporator.Actual.ChilledWaterOut,
                evaporator.Actual.ChilledWaterFlow, evaporator.Design.CoolingFlowDirection,
                evaporator.Design.HeatTransferArea, designEvaporatorF, true);

            // The third and sixth arguments are actual U over design U; a value below 1 means the
            // exchanger transfers less heat per degree than at design, and a zero design U divides
            // by zero.
            return new Chiller.PerformanceMetrics(
                actualCondensorMetrics.HeatDuty, actualCondensorMetrics.UValue,
                actualCondensorMetrics.UValue / designCondensorMetrics.UValue,
                actualEvaporatorMetrics.HeatDuty, actualEvaporatorMetrics.UValue,
                actualEvaporatorMetrics.UValue / designEvaporatorMetrics.UValue);
        }

        /// <summary>
        /// Carries one CalcMetrics result; CalculatePerformance reads only HeatDuty and UValue from
        /// it.
        /// </summary>
        private struct HXPerformance
        {
            public Velrirel.Numerics.SI.Power HeatDuty;
            public Velrirel.Numerics.SI.HeatFlux HeatFlux;
            public Velrirel.Numerics.SI.HeatTransferCoefficient UValue;
            public HXPerformance(Velrirel.Numerics.SI.HeatTransferCoefficient uValue, Velrirel.Numerics.SI.HeatFlux heatFlux, Velrirel.Numerics.SI.Power heatDuty)
            {
                this.UValue = uValue;
                this.HeatFlux = heatFlux;
                this.HeatDuty = heatDuty;
            }
        }

        /// <summary>
        /// Returns corrected LMTD over the uncorrected LMTD that TemperatureCalculations computes
        /// from the four design temperatures, so a corrected 8 K against an uncorrected 10 K gives
        /// 0.8.
        /// </summary>
        private static double CalcCorrectionFactor(
            Velrirel.Numerics.SI.Temperature designCoolingIn, Velrirel.Numerics.SI.Temperature designCoolingOut,
            Velrirel.Numerics.SI.Temperature designProcessIn, Velrirel.Numerics.SI.Temperature designProcessOut,
            Velrirel.Numerics.SI.TemperatureInterval correctedLMTD,
            CoolingDirection direction)
        {
            TemperatureInterval designLMTD;
            TemperatureInterval uncorrectedLMTD;
            HeatExchangerModel.TemperatureCalculations(
                designProcessIn, designProcessOut, designCoolingIn, designCoolingOut, out designLMTD, out uncorrectedLMTD, direction);
            return correctedLMTD / uncorrectedLMTD;
        }

        /// <summary>
        /// Duty is flow times density times specific heat times temperature change. Flux is duty
        /// over area, and U is flux over the uncorrected LMTD scaled by the correction factor. For
        /// example, 20,000 W/m² against a 10 K LMTD and a factor of 0.8 gives 2,500 W/m²K.
        /// </summary>
        private static HXPerformance CalcMetrics(
            Velrirel.Numerics.SI.Temperature actualCoolingIn, Velrirel.Numerics.SI.Temperature actualCoolingOut,
            Velrirel.Numerics.SI.Temperature actualProcessIn, Velrirel.Numerics.SI.Temperature actualProcessOut,
            Velrirel.Numerics.SI.VolumeRate actualFlow, CoolingDirection direction, Area heatTransferArea,
            double lmtdCorrectionFactor, bool useProcessForHeatCapacity)
        {
            TemperatureInterval uncorrectedLMTD;
            TemperatureInterval deltaProcess;
            TemperatureInterval deltaCooling;
            Velrirel.Numerics.SI.Power heatDuty;


            // The process delta is returned but not used below. Duty is taken from the
            // cooling-side delta, or from the process side when its properties are used.
            HeatExchangerModel.TemperatureCalculations(actualProcessIn, actualProcessOut, actualCoolingIn, actualCoolingOut, out deltaProcess, out uncorrectedLMTD, direction);
            // Outlet minus inlet, so a cooling stream that warms up gives a positive duty in the
            // glycol branch.
            deltaCooling = actualCoolingOut - actualCoolingIn;

            // When true, water properties from the steam tables are used at the mean process
            // temperature, with the process-side drop.
            if (useProcessForHeatCapacity)
            {
                // Water properties are evaluated at the arithmetic mean of the process inlet and
                // outlet, at standard pressure.
                var avgProcessTemperature = Velrirel.Numerics.SI.Temperature.Average(actualProcessIn, actualProcessOut);
                var processSteam = new Steam97(Stream.STANDARD_PRESSURE, avgProcessTemperature);
                // The inverse of the steam-table specific volume serves as density, and the drop
                // is taken as inlet minus outlet, so chilled water that cools gives a positive
                // duty.
                heatDuty = actualFlow * (Density)processSteam.SpecificVolume * (processSteam.HeatCapacity * (actualProcessIn - actualProcessOut));
            }
            else
            {
                // Both glycol correlations are evaluated at the mean cooling temperature.
                var avgCoolingTemperature = Velrirel.Numerics.SI.Temperature.Average(actualCoolingIn, actualCoolingOut);
                var glycolDensity = CalcGlycolDensity(avgCoolingTemperature);
                var glycolHeatCapacity = CalcGlycolHeatCapacity(avgCoolingTemperature);

                heatDuty = actualFlow * glycolDensity * (glycolHeatCapacity * deltaCooling);
            }
            // Heat flux per unit of the supplied heat-transfer area; a zero area divides by zero.
            var heatFlux = heatDuty / heatTransferArea;

            return new HXPerformance(
                heatFlux / (uncorrectedLMTD * lmtdCorrectionFactor),
                heatFlux,
                heatDuty);
        }

        /// <summary>
        /// Linear in °F: at 50 °F the value is 1.0606 − 0.0135 = 1.0471, passed to Density in
        /// kilogram_per_cubic_meter.
        /// </summary>
        public static Density CalcGlycolDensity(Temperature temp)
        {
            return new Density(-0.00027 * temp[Temperature.Subunit.Fahrenheit] + 1.0606, Density.Subunit.kilogram_per_cubic_meter);
        }

        /// <summary>
        /// Linear in °F: at 50 °F the value is 0.9023 + 0.01235 = 0.91465, passed in
        /// kilojoule_per_kilogram_kelvin.
        /// </summary>
        public static SpecificHeatCapacity CalcGlycolHeatCapacity(Temperature temp)
        {
            return new SpecificHeatCapacity(0.000247 * temp[Temperature.Subunit.Fahrenheit] + 0.9023, SpecificHeatCapacity.Subunit.kilojoule_per_kilogram_kelvin);
        }

        #region Overridable operations

        /// <summary>
        /// Deep clones the specific unit operation type.
        /// </summary>
        /// <returns>A deep clone of the specific unit model type.</returns>
        protected internal override UnitModel DeepClone()
        {
            return new CentrifugalChillerModel(this);
        }

        /// <summary>
        /// Clears the model output.
        /// </summary>
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new CentrifugalChillerOutputParameters();
        }

        /// <summary>
        /// Solve this instance.
        /// </summary>
        /// <param name="targetStreamIds">The target stream identifiers.</param>
        /// <param name="inStreams">The in streams.</param>
        /// <exception cref="System.ArgumentException">Solve requires at least one stream in</exception>
        /// <exception cref="System.ArgumentException"></exception>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {

            // Resets Output before validation, so a call that then throws still leaves an empty
            // output object.
            ClearOutput();
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);

            Stream inStream;
            // More than one inlet is combined by Mix. A single inlet goes through DeepClone, and
            // that copy is the stream the steps below modify.
            if (inStreams.Count() > 1)
            {
                inStream = Mix(inStreams.ToList());
            }
            else
            {
                inStream = inStreams.FirstOrDefault().DeepClone();
            }

            if (Products.Any())
            {
                // Products are added before speciation, so the enthalpy-based speciation sees the
                // combined stream.
                inStream = MixProducts(inStream, Products, ProductStreams);
            }
            // Speciate the in stream by enthalpy for complete information. 
            inStream.SpeciateByH();

            // Three-phase power as current times voltage times √3; for example 100 A at 400 V
            // gives about 69,282 W.
            Output.CompressorPower = mParameters.CompressorCurrent * mParameters.CompressorVoltage * Math.Sqrt(3);

            // Chilled-water volume rate times the fixed density times water heat capacity times
            // inlet minus outlet. For example, 0.01 m³/s and a 5 K drop give 10 kg/s times Cp
            // times 5 K.
            Output.CoolingLoad = mParameters.ChilledWaterRate * CHILLED_WATER_DENSITY * (WaterProperties.Cp * (mParameters.ChilledWaterInletTemperature - mParameters.ChilledWaterOutletTemperature));

            // Compressor power divided by cooling load, a watt-per-watt figure; equal inlet and
            // outlet temperatures make the load zero and this divides by zero.
            Output.ChillerPerformance = new PowerEfficiency(Output.CompressorPower / Output.CoolingLoad);

            // Fractional deviation from the design ratio; a performance of 0.6 against a design of
            // 0.5 gives (0.6 − 0.5) / 0.5 = 0.2.
            Output.EnergyLoss = new Percentage((Output.ChillerPerformance - mParameters.Design) / mParameters.Design);

            var outStream = inStream.DeepClone();
            // Only the first target id is used; a single outlet stream is produced whatever the
            // number of targets.
            outStream.Id = targetStreamIds.First();

            var chillerTonnage = Output.CoolingLoad * mParameters.ChillerCoolingLoad; // Kw/Ton = power equipment use for 1kw cooling
            // The outlet specific enthalpy is the inlet heat rate plus the cooling load times
            // ChillerCoolingLoad, divided by the outlet mass rate, which equals the inlet's
            // because the outlet is a clone. A zero mass rate divides by zero.
            outStream.SpecificEnthalpy = (inStream.HeatRate() + chillerTonnage) / (outStream.MassRate);

            // The outlet state is rebuilt from the inlet pressure and the new enthalpy, so
            // temperature and other properties follow from the steam tables.
            var outStreamSteam = new Steam97(inStream.Pressure, outStream.SpecificEnthalpy);
            outStream.Initialize(outStreamSteam);
            Messages = new List<Message>();
            OutputStreams = new List<Stream>() { outStream };
        }

        /// <summary>
        /// Each value is returned in a fixed base unit: kelvin, cubic meters per second, watt per
        /// watt, amps or volts. Any other name throws NotSupportedException.
        /// </summary>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            switch (parameterName)
            {
                case nameof(CentrifugalChillerParameters.ChilledWaterInletTemperature):
                    return mParameters.ChilledWaterInletTemperature[Temperature.Subunit.kelvin];
                case nameof(CentrifugalChillerParameters.ChilledWaterOutletTemperature):
                    return mParameters.ChilledWaterOutletTemperature[Temperature.Subunit.kelvin];
                case nameof(CentrifugalChillerParameters.ChilledWaterRate):
                    return mParameters.ChilledWaterRate[VolumeRate.Subunit.cubic_meter_per_second];
                case nameof(CentrifugalChillerParameters.ChillerCoolingLoad):
                    return mParameters.ChillerCoolingLoad[PowerEfficiency.Subunit.watt_per_watt];
                case nameof(CentrifugalChillerParameters.CompressorCurrent):
                    return mParameters.CompressorCurrent[ElectricCurrent.Subunit.amp];
                case nameof(CentrifugalChillerParameters.CompressorVoltage):
                    return mParameters.CompressorVoltage[ElectricPotentialDifference.Subunit.volt];
                case nameof(CentrifugalChillerParameters.Design):
                    return mParameters.Design[PowerEfficiency.Subunit.watt_per_watt];
            }
            throw new NotSupportedException(String.Format(ErrorStrings.ParameterNotSupported, parameterName));
        }

        /// <summary>
        /// Each value is wrapped with the single-argument constructor of its quantity type and
        /// replaces the stored property on the shared parameters object; unknown names throw
        /// NotSupportedException.
        /// </summary>
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case nameof(CentrifugalChillerParameters.ChilledWaterInletTemperature):
                    mParameters.ChilledWaterInletTemperature = new Temperature(value);
                    break;
                case nameof(CentrifugalChillerParameters.ChilledWaterOutletTemperature):
                    mParameters.ChilledWaterOutletTemperature = new Temperature(value);
                    break;
                case nameof(CentrifugalChillerParameters.ChilledWaterRate):
                    mParameters.ChilledWaterRate = new VolumeRate(value);
                    break;
                case nameof(CentrifugalChillerParameters.ChillerCoolingLoad):
                    mParameters.ChillerCoolingLoad = new PowerEfficiency(value);
                    break;
                case nameof(CentrifugalChillerParameters.CompressorCurrent):
                    mParameters.CompressorCurrent = new ElectricCurrent(value);
                    break;
                case nameof(CentrifugalChillerParameters.CompressorVoltage):
                    mParameters.CompressorVoltage = new ElectricPotentialDifference(value);
                    break;
                case nameof(CentrifugalChillerParameters.Design):
                    mParameters.Design = new PowerEfficiency(value);
                    break;
                default:
                    throw new NotSupportedException(String.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }
        #endregion  
    }
}
