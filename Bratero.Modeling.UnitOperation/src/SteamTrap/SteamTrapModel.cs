using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.SteamTrap
{
    /// <summary>
    /// Steam trap model is used to release steam after it is condensed within pipes
    /// </summary>
    public class SteamTrapModel : UnitModel
    {
        #region Fields

        /// <summary>
        /// The parameters
        /// </summary>
        protected SteamTrapInputParameters mParameters;

        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="SteamTrapModel" /> class for deep cloning.
        /// </summary>
        /// <param name="original">The original.</param>
        public SteamTrapModel(UnitModel original) : base(original)
        {
            this.mParameters = (original as SteamTrapModel).mParameters;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SteamTrapModel" /> class.
        /// </summary>
        /// <param name="unitOpId">The unit op identifier.</param>
        /// <param name="parameters">The in parameters.</param>
        public SteamTrapModel(string unitOpId, SteamTrapInputParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
                            : base(unitOpId, products)
        {
            this.ControlLoops = controlLoops;
            this.mParameters = parameters;
        }

        /// <summary>
        /// Gets or sets the out parameters.
        /// </summary>
        public SteamTrapOutputParameters Output { get; set; }

        internal protected override UnitModel DeepClone()
        {
            return new SteamTrapModel(this);
        }

        internal protected override void ClearOutput()
        {
            base.ClearOutput();
            this.Output = new SteamTrapOutputParameters();
        }

        /// <summary>
        /// Calculates based on various ratios - Liquid Capture, Blow By - to determine steam and liquid outputs.
        /// </summary>
        /// <param name="targetStreamIds">Output streams Ids</param>
        /// <param name="inStreams">Input stream to be passed to stream splitter</param>
        internal protected override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            this.ClearOutput();

            this.ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);

            var feedStream = inStreams.FirstOrDefault().DeepClone();
            var messages = new List<Message>();

            // Splitting the stream into steam and condensate first

            var liquidFraction = 1 - feedStream.VaporFraction;

            var inLetProperties = new Steam97(feedStream.Pressure, feedStream.Temperature);
            //saturation temperature is evaluated at inlet pressure to be used while splitting the stream based on Liquid Capture fraction
            var inletSuperheat = feedStream.Temperature - inLetProperties.SaturationTemperature;
            //blow by stream (if applicable), that is split first
            Stream remainingSteam;
            Stream blowByStream;
            // Blow-by is removed before the capture split, so the capture fractions apply only to
            // the remaining flow.
            this.CalculateBlowByStream(feedStream, out remainingSteam, out blowByStream);

            Stream ventSteam;
            Stream condensateStream;
            // Capture above the liquid fraction means some vapour is captured along with all the
            // liquid; otherwise only part of the liquid is captured.
            if (this.mParameters.LiquidCaptureFraction[0] > liquidFraction)
            {
                if (liquidFraction == 0)
                {
                    //the liquid capture ratio is greater than inlet steam and steam is dry.
                    //so just map the steam as vent and condensate as it is dry.
                    this.CalculateForDrySteam(out ventSteam, out condensateStream, remainingSteam);
                }
                else
                {
                    this.CaculateForWetSteam(out ventSteam, out condensateStream, remainingSteam,
                        liquidFraction, inletSuperheat);
                }
            }
            else
            {
                this.CaculateForWetSteam(out ventSteam, out condensateStream, remainingSteam, inletSuperheat);
            }

            //HeatLossToSurroundings is calculated as 
            //Difference between the inlet temperature and discharge temperature of the steam times mass flow.
            //This will be subracted to total heat rate.
            var dischargeCondensate = condensateStream.DeepClone();
            // Quality 0 gives saturated liquid at the discharge pressure; the heat loss is the
            // enthalpy drop from the condensate state to that state.
            var dischargeProperties = new Steam97(this.mParameters.CondensateDischargePressure, 0);
            dischargeCondensate.InitializeStream(dischargeProperties);
            this.Output.HeatLossToSurroundings = condensateStream.HeatRate() - dischargeCondensate.HeatRate();
            this.Output.PercentHeatLossToSurroundings = 
                new Percentage(this.Output.HeatLossToSurroundings / feedStream.HeatRate());

            if (blowByStream != null)
            {
                // Blow-by from a feed superheated by more than 0.5 °F is reset to saturated vapour
                // before mixing.
                if (inletSuperheat > new TemperatureInterval(0.5, TemperatureInterval.Subunit.Fahrenheit))
                {
                    var blowByOutletProps = new Steam97(blowByStream.Pressure, 1);
                    blowByStream.InitializeStream(blowByOutletProps);
                }
                // Blow-by leaves with the condensate, mixed at the discharge pressure.
                dischargeCondensate = UnitModel.Mix(this.mParameters.CondensateDischargePressure, dischargeCondensate,
                    blowByStream);
                dischargeCondensate.SpeciateByH();
            }
            //latent heat is calculated as sum of vent heat rate, discharge rate and HeatLossToSurroundings subtracted to the inlet steams heat rate.
            //enthalpy (exhaust) = latentHeat/ventStream stream           
            var latentHeat = feedStream.HeatRate() - dischargeCondensate.HeatRate() - this.Output.HeatLossToSurroundings;
            // A vent stream with zero mass rate, for example a capture fraction of 1, has no
            // exhaust enthalpy, so its state is left as split.
            if (ventSteam.MassRate[0] > 0)
            {
                var exhaustEnthalpy = latentHeat / ventSteam.MassRate;
                var ventProperties = new Steam97(feedStream.Pressure, exhaustEnthalpy);
                ventSteam.InitializeStream(ventProperties);
            }
            // Target ids are ordered as vent first, then condensate.
            var targetStreams = targetStreamIds.ToList();
            ventSteam.Id = targetStreams[0];
            dischargeCondensate.Id = targetStreams[1];
            this.OutputStreams = new[] { ventSteam, dischargeCondensate };
            this.Messages = messages;
        }

        /// <summary>
        /// Exposes only these three parameters to control loops, as the first value of each
        /// quantity; other names throw.
        /// </summary>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            switch (parameterName)
            {
                case nameof(mParameters.BlowBy):
                    return mParameters.BlowBy[0];
                case nameof(mParameters.CondensateDischargePressure):
                    return mParameters.CondensateDischargePressure[0];
                case nameof(mParameters.LiquidCaptureFraction):
                    return mParameters.LiquidCaptureFraction[0];
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        /// <summary>
        /// Replaces the quantity on the shared parameter object, so clones made from this model see
        /// the change too.
        /// </summary>
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case nameof(mParameters.BlowBy):
                    mParameters.BlowBy = new Percentage(value);
                    break;
                case nameof(mParameters.CondensateDischargePressure):
                    mParameters.CondensateDischargePressure = new Pressure(value);
                    break;
                case nameof(mParameters.LiquidCaptureFraction):
                    mParameters.LiquidCaptureFraction = new Percentage(value);
                    break;
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        /// <summary>
        /// Cacluates for wet steam.
        /// </summary>
        /// <param name="ventSteam">vent steam</param>
        /// <param name="condensateStream">condensate stream</param>
        /// <param name="remainingSteam">remaining steam</param>
        /// <param name="inletSuperheat">super heat of the inlet</param>
        private void CaculateForWetSteam(out Stream ventSteam, out Stream condensateStream,
                                                Stream remainingSteam, TemperatureInterval inletSuperheat)
        {
            // Splits into the captured part first and the vent second, by the capture fraction.
            var splitStreams = UnitModel.Split(remainingSteam, this.mParameters.LiquidCaptureFraction[0],
                                                        1 - this.mParameters.LiquidCaptureFraction[0]);
            var condensateOutletStream = splitStreams.ElementAt(0);
            //as mentioned above the inlet superheat used to determine the splitting
            //need to make it saturated condensate
            if (inletSuperheat[TemperatureInterval.Subunit.Fahrenheit] >= -0.5)
            {
                var condensateOutletProps = new Steam97(condensateOutletStream.Pressure, 0);
                condensateOutletStream.InitializeStream(condensateOutletProps);
            }
            ventSteam = splitStreams.ElementAt(1);
            condensateStream = condensateOutletStream;
            // Flashes the captured liquid to the discharge pressure at constant enthalpy.
            var dischargeCondensateProps = new Steam97(this.mParameters.CondensateDischargePressure,
                condensateOutletStream.SpecificEnthalpy);
            condensateStream.InitializeStream(dischargeCondensateProps);
        }

        /// <summary>
        /// Caculates for wet steam.
        /// </summary>
        /// <param name="ventSteam">vent steam</param>
        /// <param name="condensateStream">condensate stream</param>
        /// <param name="remainingSteam">remaining steam</param>
        /// <param name="liquidFraction">liquid Fraction</param>
        /// <param name="inletSuperheat">super heat of the inlet</param>
        private void CaculateForWetSteam(out Stream ventSteam, out Stream condensateStream,
          Stream remainingSteam, double liquidFraction,TemperatureInterval inletSuperheat)
        {
            // Three-way split: all of the liquid share, extra captured vapour up to the capture
            // fraction, and the rest as vent. For example, liquid 0.1 and capture 0.3 give 0.1,
            // 0.2 and 0.7.
            var liquidCaptureFractions = UnitModel.Split(remainingSteam, liquidFraction,
                                                            this.mParameters.LiquidCaptureFraction[0] - liquidFraction,
                                                            1 - this.mParameters.LiquidCaptureFraction[0]).ToList();
            var liquidCaptureFraction = liquidCaptureFractions[0];
            //as mentioned above the inlet superheat used to determine the splitting
            //need to make it saturated condensate
            if (inletSuperheat[TemperatureInterval.Subunit.Fahrenheit] >= -0.5)
            {
                var liquidCaptureFractionProps = new Steam97(liquidCaptureFraction.Pressure, 0);
                liquidCaptureFraction.InitializeStream(liquidCaptureFractionProps);
            }
            //the remaining ones are just saturated steam.
            var saturatedSteam = liquidCaptureFractions[1];
            var saturatedSteamProps = new Steam97(saturatedSteam.Pressure, 1);
            saturatedSteam.InitializeStream(saturatedSteamProps);
            ventSteam = liquidCaptureFractions[2];
            // Captured liquid and captured vapour are mixed at the discharge pressure to form the
            // condensate.
            condensateStream = UnitModel.Mix(this.mParameters.CondensateDischargePressure, saturatedSteam,
                                                    liquidCaptureFraction);
        }

        /// <summary>
        /// Calculates for dry steam.
        /// </summary>
        /// <param name="ventSteam">vent steam</param>
        /// <param name="condensateStream">condensate stream</param>
        /// <param name="remainingSteam">remaining steam</param>
        private void CalculateForDrySteam(out Stream ventSteam, out Stream condensateStream,
            Stream remainingSteam)
        {
            var liquidCaptureFractions = UnitModel.Split(remainingSteam, this.mParameters.LiquidCaptureFraction[0],
                                                        1 - this.mParameters.LiquidCaptureFraction[0]).ToList();
            var liquidCaptureFraction = liquidCaptureFractions[0];
            //as there is dry steam.Need to make sure its saturated 
            var liquidCaptureFractionProps = new Steam97(liquidCaptureFraction.Pressure, 1);
            liquidCaptureFraction.InitializeStream(liquidCaptureFractionProps);
            ventSteam = liquidCaptureFractions[1];
            condensateStream = liquidCaptureFraction;
            var dischargeCondensateProps = new Steam97(this.mParameters.CondensateDischargePressure, 
                                                            liquidCaptureFraction.SpecificEnthalpy);
            condensateStream.InitializeStream(dischargeCondensateProps);
        }

        /// <summary>
        /// Calculates for blow by stream.
        /// </summary>
        /// <param name="feedStream">feed stream</param>
        /// <param name="remainingSteam">remaining steam</param>
        /// <param name="blowByStream">blowByStream</param>
        private void CalculateBlowByStream(Stream feedStream,out Stream remainingSteam,out Stream blowByStream)
        {
            // A zero blow-by returns the feed itself and a null blow-by stream, which Solve checks
            // for.
            if (this.mParameters.BlowBy != Percentage.Zero)
            {
                // The first split product is the remaining flow, the second is blow-by.
                var splitStreams = UnitModel.Split(feedStream, 1 - this.mParameters.BlowBy[0],
                                                                                    this.mParameters.BlowBy[0]).ToList();
                remainingSteam = splitStreams[0];
                blowByStream= splitStreams[1];
            }
            else
            {
                remainingSteam = feedStream;
                blowByStream = null;
            }
        }
    }
}
