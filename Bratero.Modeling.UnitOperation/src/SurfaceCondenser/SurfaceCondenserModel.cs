/*
 * Rates a steam surface condenser using a cooling-water stream and a steam stream picked by their
 * configured ids. Solve checks the tube diameter, mixes all products into the cooling water, and
 * derives the water temperature rise from the design duty and, separately, from the actual duty of
 * the incoming steam. CalculateOutputParameters fills Output with the design LMTD, the actual
 * duty, CalculatedDesignCF and a predicted steam temperature built from tube, metal, temperature
 * and velocity factors. The outputs are the cooling water at its raised temperature and the
 * condensate at the temperature given by the actual back pressure.
 */
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.HeatExchanger;
using Bratero.Modeling.UnitOperation.Properties;
using Bratero.Modeling.UnitOperation.Resources;
using Bratero.Modeling.UnitOperation.SurfaceCondenser;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.SurfaceCondenser
{
    public class SurfaceCondenserModel : UnitModel
    {
        /// <summary>
        /// If original is not a SurfaceCondenserModel, the as-cast yields null and reading
        /// mParameters throws; Output stays null until ClearOutput runs.
        /// </summary>
        public SurfaceCondenserModel(UnitModel original) : base(original)
        {
            this.mParameters = (original as SurfaceCondenserModel).mParameters;
        }

        public SurfaceCondenserModel(string unitOpId, SurfaceCondenserInputParameters parameters, IEnumerable<Bratero.Modeling.UnitOperation.ControlLoop.BaseControlLoop> controlLoops = null, params Bratero.Modeling.Streams.Product[] products) : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        private SurfaceCondenserInputParameters mParameters;
        public SurfaceCondenserOutputParameters Output { get; set; }
        /// <summary>
        /// ValidateSolveInputs accepts TubeOD from 0.015 up to, but not including, 0.04, so
        /// GetC_HEITubeDiameterCorrectionFactor never reaches its zero fallback after validation.
        /// </summary>
        private readonly Length MIN_TUBE_OD = new Length(0.015);
        private readonly Length MAX_TUBE_OD = new Length(0.04);
        internal protected override UnitModel DeepClone()
        {
            return new SurfaceCondenserModel(this); 
        }

        /// <summary>
        /// Solve calls this first, so the fresh Output exists before CalculateOutputParameters
        /// writes into it.
        /// </summary>
        internal protected override void ClearOutput()
        {
            base.ClearOutput();

            Output = new SurfaceCondenserOutputParameters();
        }
        protected override void ValidateSolveInputs(UnitModel model, IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams, IEnumerable<string> modelTargetIds, int minInputStreams = -1, int maxInputStreams = -1)
        {
            base.ValidateSolveInputs(model, targetStreamIds, inStreams, modelTargetIds, minInputStreams, maxInputStreams);

            if (this.mParameters.TubeOD < MIN_TUBE_OD)
            {
                throw new ArgumentException(ErrorStrings.TubeODUnderRange);
            }
            if (this.mParameters.TubeOD >= MAX_TUBE_OD)
            {
                throw new ArgumentException(ErrorStrings.TubeODOverRange);
            }
        }

        internal protected override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();

            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);

            // Selected by CoolingWaterInStreamId, so the order of the input streams does not
            // matter here.
            Stream coolingWaterIn = inStreams.FirstOrDefault(st => st.Id == mParameters.CoolingWaterInStreamId).DeepClone();

            if (Products.Any())
            {
                coolingWaterIn = MixProducts(coolingWaterIn, Products, ProductStreams);
            }

            coolingWaterIn.SpeciateByH();

            // Last with a predicate throws InvalidOperationException when no stream carries
            // SteamInStreamId.
            Stream steamIn = inStreams.Last(st => st.Id == mParameters.SteamInStreamId).DeepClone();
            List<Message> messages = new List<Message>();

            // The design duty at the current water density gives the design outlet temperature
            // that CalculateOutputParameters uses for the design LMTD.
            TemperatureInterval coolingWaterTR_Current = GetCoolingWaterTR(mParameters.DesignDuty, coolingWaterIn.Calculated.Density);
            Temperature coolingWaterTemperatureOut = GetCoolingWaterTemperatureOut(coolingWaterTR_Current);

            TemperatureInterval TRBasedOnCurrentSteamLoading;
            CalculateOutputParameters(steamIn, coolingWaterTemperatureOut, out TRBasedOnCurrentSteamLoading, coolingWaterIn);

            // The water outlet temperature comes from the temperature rise for the actual steam
            // duty, not from the design duty.
            Temperature coolingWaterTemperatureOut_Current = coolingWaterIn.Temperature + TRBasedOnCurrentSteamLoading;
            Temperature steamTemperatureOut_Current = GetCalculatedSteamTemperature(mParameters.ActualBackPressure);

            // The objects returned by DeepClone are re-initialised and relabelled as the two
            // outputs.
            Stream outCoolingWater = coolingWaterIn;
            Stream outCondensate = steamIn;

            Steam97 liquidWater = new Steam97(mParameters.CoolingWaterOutPressure, coolingWaterTemperatureOut_Current);
            Steam97 vaporWater = new Steam97(steamTemperatureOut_Current, 0);

            outCoolingWater.InitializeStream(liquidWater);
            outCondensate.InitializeStream(vaporWater);

            outCoolingWater.Id = mParameters.CoolingWaterOutStreamId;
            outCondensate.Id = mParameters.CondensateOutStreamId;

            OutputStreams = new[] { outCoolingWater, outCondensate };
            Messages = messages;
        }

        /// <summary>
        /// DesignLMTD must be set before GetCalculatedCF reads it from Output, and
        /// CalculatedDesignCF before it is passed to the steam temperature step.
        /// </summary>
        private void CalculateOutputParameters(Stream steamIn, Temperature designCoolingWaterTemperatureOut, out TemperatureInterval TRBasedOnCurrentSteamLoading, Stream coolingWaterIn)
        {
            Temperature designsteamtemperature = GetCalculatedSteamTemperature(mParameters.DesignBackPressure);
            Output.DesignLMTD = HeatExchanger.SurfaceCondenser.LMTD(designsteamtemperature, mParameters.DesignCoolingWaterTemperatureIn, designCoolingWaterTemperatureOut);

            Steam97 saturatedLiquid = new Steam97(steamIn.Pressure, 0);

            // The actual duty is the enthalpy drop from the incoming steam to the saturatedLiquid
            // state at the same pressure, multiplied by the steam mass rate.
            SpecificEnthalpy dh = steamIn.SpecificEnthalpy - saturatedLiquid.Enthalpy;
            Output.ActualHeatDuty = dh * steamIn.MassRate;

            Length tubewallthickness = GetTubeWallThickness();
            TRBasedOnCurrentSteamLoading = GetCoolingWaterTR(Output.ActualHeatDuty, coolingWaterIn.Calculated.Density);

            double f2_HEIMealAndWallCorrectionFactor = GetF2_HEIMealAndWallCorrectionFactor(tubewallthickness);
            Velocity waterVelocity = GetWaterVelocity(tubewallthickness);

            double designTemperatureCorrectionFactor = GetTemperatureCorrectionFactor(mParameters.DesignCoolingWaterTemperatureIn);
            Output.CalculatedDesignCF = GetCalculatedCF(designTemperatureCorrectionFactor, waterVelocity, f2_HEIMealAndWallCorrectionFactor);
            Output.CalculatedDesignSteamTemperature = CalculateCurrentSteamTemperature(coolingWaterIn, f2_HEIMealAndWallCorrectionFactor, Output.CalculatedDesignCF, waterVelocity, TRBasedOnCurrentSteamLoading);
        }

        /// <summary>
        /// A gauge missing from Tube.BWGThickness throws ArgumentException with the gauge in the
        /// message.
        /// </summary>
        private Length GetTubeWallThickness()
        {
            if (!Tube.BWGThickness.ContainsKey(mParameters.TubeWallGauge))
            {
                throw new ArgumentException(string.Format(ErrorStrings.InvalidBWG, mParameters.TubeWallGauge));
            }

            return Tube.BWGThickness[mParameters.TubeWallGauge];
        }

        /// <summary>
        /// Outer tube surface: number of unplugged tubes × π × OD × effective length.
        /// </summary>
        private Area GetCondensingSurfaceArea()
        {
            return mParameters.NumberOfUnpluggedTubes * Math.PI * mParameters.TubeOD * mParameters.TubeEffectiveLength;
        }
        /// <summary>
        /// Correlation in kPa giving °C; for example, 10 kPa gives 106.8911 × 1.3624 − 99.8188 ≈
        /// 45.8 °C.
        /// </summary>
        private Temperature GetCalculatedSteamTemperature(Pressure designBackPressure)
        {
            return new Temperature(-99.8188 + 106.8911 * Math.Pow(designBackPressure[Pressure.Subunit.kilopascal], 0.1343), Temperature.Subunit.Celsius);
        }

        /// <summary>
        /// Duty divided by the mass flow (DesignWaterFlow × density) and by Cp gives the
        /// temperature rise; the design flow is used for both design and actual duty.
        /// </summary>
        private TemperatureInterval GetCoolingWaterTR(Power heatDuty, Density coolingWaterDensity)
        {
            return (heatDuty / (mParameters.DesignWaterFlow * coolingWaterDensity)) / WaterProperties.Cp;
        }

        private Temperature GetCoolingWaterTemperatureOut(TemperatureInterval coolingWaterTR)
        {
            return mParameters.DesignCoolingWaterTemperatureIn + coolingWaterTR;
        }

        /// <summary>
        /// Cubic in the inlet temperature in °C: 20 °C gives about 0.991 and 25 °C about 1.037.
        /// </summary>
        private double GetTemperatureCorrectionFactor(Temperature coolingWaterTemperatureIn)
        {
            return 0.0000003 * Math.Pow(coolingWaterTemperatureIn[Temperature.Subunit.Celsius], 3)
                - 0.00037 * Math.Pow(coolingWaterTemperatureIn[Temperature.Subunit.Celsius], 2)
                + 0.02547 * coolingWaterTemperatureIn[Temperature.Subunit.Celsius]
                + 0.627;
        }

        /// <summary>
        /// Banded by OD: under 0.021 gives 267, under 0.027 gives 263, under 0.0335 gives 259 and
        /// under 0.04 gives 255, so 0.025 gives 263.
        /// </summary>
        private int GetC_HEITubeDiameterCorrectionFactor()
        {
            int value = 0;
            if (mParameters.TubeOD < new Length(0.021))
                value = 267;
            else if (mParameters.TubeOD < new Length(0.027))
                value = 263;
            else if (mParameters.TubeOD < new Length(0.0335))
                value = 259;
            else if (mParameters.TubeOD < new Length(0.04))
                value = 255;
            return value;
        }

        /// <summary>
        /// Takes the last entry whose thickness threshold is at or below the wall thickness, so
        /// with ascending entries it is the band holding the thickness; an unknown metallurgy
        /// throws.
        /// </summary>
        private double GetF2_HEIMealAndWallCorrectionFactor(Length tubeWallThickness)
        {
            if (Tube.MetalAndWallCorrectionFactor.ContainsKey(mParameters.TubeMetallurgy))
            {
                return Tube.MetalAndWallCorrectionFactor[mParameters.TubeMetallurgy].Where(x => x.Item1 <= tubeWallThickness).LastOrDefault().Item2;
            }
            else
            {
                throw new ArgumentException(ErrorStrings.TubeMetallurgyDataNotAvailable);
            }
        }

        private HeatTransferCoefficient GetHeatTransferCoefficientDesign(Area condensingSurfaceArea, Velocity waterVelocity, double designTemperatureCorrectionFactor, double f2_HEIMealAndWallCorrectionFactor)
        {
            // Converts the design steam flow to lb/h and the area to ft², divides the loading by 8
            // and takes the fourth root.
            double singleTubeFlow_lb_hr_ft2 = Math.Pow((mParameters.DesignSteamFlow[MassRate.Subunit.kilogram_per_hour] / 0.453592) / (condensingSurfaceArea[Area.Subunit.square_meter] / 0.092903) / 8, 0.25);
            int C_HEITubeDiameterCorrectionFactor = GetC_HEITubeDiameterCorrectionFactor();
            return new HeatTransferCoefficient(0.0056783 * (C_HEITubeDiameterCorrectionFactor * f2_HEIMealAndWallCorrectionFactor * designTemperatureCorrectionFactor * singleTubeFlow_lb_hr_ft2 * Math.Pow(3.2808 * waterVelocity[Velocity.Subunit.meter_per_second], 0.5)), HeatTransferCoefficient.Subunit.kilowatt_per_square_meter_Celsius);
        }

        /// <summary>
        /// The U value needed for the design duty, divided by the coefficient predicted from tube
        /// factors; for example, 2.0 over 2.5 gives 0.8.
        /// </summary>
        private Percentage GetCalculatedCF(double designTemperatureCorrectionFactor, Velocity waterVelocity, double f2_HEIMealAndWallCorrectionFactor)
        {
            Area condensingSurfaceArea = GetCondensingSurfaceArea();
            HeatTransferCoefficient UValue = Bratero.Modeling.UnitOperation.HeatExchanger.HXHelper.UValue(mParameters.DesignDuty, condensingSurfaceArea, Output.DesignLMTD);
            HeatTransferCoefficient heatTransferCoefficientDesign = GetHeatTransferCoefficientDesign(condensingSurfaceArea, waterVelocity, designTemperatureCorrectionFactor, f2_HEIMealAndWallCorrectionFactor);
            return new Percentage(UValue / heatTransferCoefficientDesign);
        }

        /// <summary>
        /// Inner diameter is OD minus two walls, and flow area per pass is N·π·ID²/4 ÷ passes. For
        /// OD 0.025, wall 0.0012, 1000 tubes, 2 passes and 0.5 m³/s, this gives an area of about
        /// 0.2006 m² and a velocity of about 2.49 m/s.
        /// </summary>
        private Velocity GetWaterVelocity(Length tubeWallThickness)
        {
            Length id = mParameters.TubeOD - 2 * tubeWallThickness;
            Area waterflowarea = (mParameters.NumberOfUnpluggedTubes * Math.PI * Length.Square(id) / (4 * mParameters.NumberOfPasses));
            return (Velocity)(mParameters.DesignWaterFlow / waterflowarea);
        }

        /// <summary>
        /// Needs an entry whose diameter equals TubeOD exactly, under the configured gauge; a gauge
        /// missing from the table throws.
        /// </summary>
        private double GetTubeDiameterAndTicknessConstant()
        {
            if (Tube.TubeDiaAndThicknessConstants.ContainsKey(mParameters.TubeWallGauge))
            {
                return Tube.TubeDiaAndThicknessConstants[mParameters.TubeWallGauge].Where(x => x.Item1 == mParameters.TubeOD).LastOrDefault().Item2;
            }
            else
            {
                throw new ArgumentException(ErrorStrings.TubeDiaAndThicknessConstantNotAvailable);
            }
        }

        /// <summary>
        /// K grows with effective length, passes, the tube constant and the correction factors, and
        /// falls with the square root of water velocity.
        /// </summary>
        private double CalculateK(double tubeDiameterAndTicknessConstant, double f2_HEIMealAndWallCorrectionFactor, double temperatureCorrectionFactor, Percentage calculatedDesignCF, Velocity waterVelocity)
        {
            return mParameters.TubeEffectiveLength[Length.Subunit.meter] * mParameters.NumberOfPasses * (tubeDiameterAndTicknessConstant * f2_HEIMealAndWallCorrectionFactor * temperatureCorrectionFactor * calculatedDesignCF[Percentage.Subunit.ratio]) / 0.3048 / Math.Pow(waterVelocity[Velocity.Subunit.meter_per_second] / 0.3048, 0.5);
        }

        /// <summary>
        /// R = 1 − e^(−K), so K of 1 gives about 0.632; R approaches 0 as K shrinks, which inflates
        /// the ITD.
        /// </summary>
        private double calculateR(double k)
        {
            return 1 - (1 / (Math.Exp(k)));
        }

        private TemperatureInterval GetCurrentITD(double R, TemperatureInterval currentTR)
        {
            return currentTR / R;
        }

        /// <summary>
        /// Current temperature rise ÷ R gives the ITD, added to the inlet water temperature: a 10 K
        /// rise with R 0.632 adds about 15.8 K, so a 25 °C inlet gives about 40.8 °C.
        /// </summary>
        private Temperature CalculateCurrentSteamTemperature(Stream coolingWaterIn, double f2_HEIMealAndWallCorrectionFactor, Percentage calculatedDesignCF, Velocity waterVelocity, TemperatureInterval currentTR)
        {
            double tubeDiameterAndTicknessConstant = GetTubeDiameterAndTicknessConstant();
            double temperatureCorrectionFactor = GetTemperatureCorrectionFactor(coolingWaterIn.Temperature);
            double K = CalculateK(tubeDiameterAndTicknessConstant, f2_HEIMealAndWallCorrectionFactor, temperatureCorrectionFactor, calculatedDesignCF, waterVelocity);
            double R = calculateR(K);
            TemperatureInterval currentITD = GetCurrentITD(R, currentTR);

            return (coolingWaterIn.Temperature + currentITD);
        }
    }
}
