using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.ElectricArcFurnace
{
    /// <summary>
    /// Defines unit operation for an Electric Arc Furnace.
    /// </summary>
    public class ElectricArcFurnaceModel : UnitModel
    {
        /// <summary>
        /// Parameters of ElectricArcFurnaceModel.
        /// </summary>
        protected ElectricArcFurnaceInputParameters mParameters;

        /// <summary>
        /// Output parameters of Electric Arc Furnace. These parameters are initialized after every solve.
        /// </summary>
        public ElectricArcFurnaceOutputParameters Output { get; set; }

        /// <summary>
        /// Creates a new instance of the Electric Arc Furnace.
        /// </summary>
        public ElectricArcFurnaceModel(UnitModel original)
            : base(original)
        {
            // The copy shares the same parameters object as the original, so a later change to one
            // model's parameters is seen by the other.
            this.mParameters = (original as ElectricArcFurnaceModel).mParameters;
        }

        /// <summary>
        /// Creates a new instance of the Electric Arc Furnace.
        /// </summary>
        /// <param name="unitOpId">The unique Id of the Electric Arc Furnace.</param>
        /// <param name="parameters">Parameters to do the solve.<see cref="ElectricArcFurnaceInputParameters"/></param>
        /// <param name="controlLoops">The control loop with which this unit operation is registered.</param>
        /// <param name="products">Stream consisting of additional chemistry added.</param>
        public ElectricArcFurnaceModel(string unitOpId, ElectricArcFurnaceInputParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null
            , params Product[] products)
            : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            this.mParameters = parameters;
        }

        /// <summary>
        /// creates a copy of model
        /// </summary>
        /// <returns>copy of model</returns>
        protected internal override UnitModel DeepClone()
        {
            // The clone goes through the copy constructor, which reuses the parameters object
            // instead of copying it.
            return new ElectricArcFurnaceModel(this);
        }

        /// <summary>
        /// Replaces Output with an empty object so no heat loads from an earlier solve remain once
        /// a new solve starts.
        /// </summary>
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new ElectricArcFurnaceOutputParameters();
        }

        /// <summary>
        /// Performs a solve using the supplied input streams.
        /// </summary>
        /// <param name="inStreams">Input streams.</param>        
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            // Clearing comes before validation, so a solve that throws leaves empty outputs behind
            // and not the previous results.
            ClearOutput();
            //validates the solve inputs to ensure that no null objects are passed to the solve method,
            //and that the minimum and maximum of input streams is satisfied.
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);
            //Electrode cable arm input stream.
            Stream electrodeCableArmInStream = inStreams.FirstOrDefault(st => st.Id == mParameters.ElectrodeCableArmInStreamId).DeepClone();
            //Off Gas input stream.
            Stream offGasInStream = inStreams.FirstOrDefault(st => st.Id == mParameters.OffGasInStreamId).DeepClone();
            //Roof input Stream.
            Stream roofInStream = inStreams.FirstOrDefault(st => st.Id == mParameters.RoofInStreamId).DeepClone();
            //SideWall input stream.
            Stream sideWallInStream = inStreams.FirstOrDefault(st => st.Id == mParameters.SideWallInStreamId).DeepClone();
            //Transformer input stream.
            Stream transformerInStream = inStreams.FirstOrDefault(st => st.Id == mParameters.TransformerInStreamId).DeepClone();
            //list of messages to be written.
            var messages = new List<Message>();
            //copy of each input stream.
            var electrodeCableArmCopy = electrodeCableArmInStream.DeepClone();
            // Each outlet starts as a second clone of its inlet so it keeps the inlet's
            // composition and flow, while the inlet clone stays untouched for the heat duty
            // comparison.
            var offGasCopy = offGasInStream.DeepClone();
            var roofCopy = roofInStream.DeepClone();
            var sideWallCopy = sideWallInStream.DeepClone();
            var transformerCopy = transformerInStream.DeepClone();
            //unique Ids to be assigned to every output stream.
            electrodeCableArmCopy.Id = targetStreamIds.ElementAt(0);
            // Target ids are matched by position: electrode cable arm, off gas, roof, side wall,
            // then transformer. Supplying them in any other order labels the outlets wrongly.
            offGasCopy.Id = targetStreamIds.ElementAt(1);
            roofCopy.Id = targetStreamIds.ElementAt(2);
            sideWallCopy.Id = targetStreamIds.ElementAt(3);
            transformerCopy.Id = targetStreamIds.ElementAt(4);
            //steam for electrodeCableArmCopy stream.
            Steam97 electrodeCableArmSteam = new Steam97(electrodeCableArmInStream.Pressure, mParameters.ElectrodeCableArmCoolingWaterOutletTemperature);
            //steam for offGasCopy stream.
            Steam97 offGasSteam = new Steam97(offGasInStream.Pressure, mParameters.OffGasCoolingWaterOutletTemperature);
            //steam for roofCopy stream.
            Steam97 roofSteam = new Steam97(roofInStream.Pressure, mParameters.RoofCoolingWaterOutletTemperature);
            //steam for sideWallCopy stream.
            Steam97 sideWallSteam = new Steam97(sideWallInStream.Pressure, mParameters.SideWallCoolingWaterOutletTemperature);
            //steam for transformerCopy stream.
            Steam97 transformerSteam = new Steam97(transformerInStream.Pressure, mParameters.TransformerCoolingWaterOutletTemperature);
            //assign electrodeCableArmCopy steam to electrodeCableArmCopy stream
            electrodeCableArmCopy.Initialize(electrodeCableArmSteam);
            //assign offGasCopy steam to offGasCopy stream
            offGasCopy.Initialize(offGasSteam);
            //assign roofCopy steam to roofCopy stream
            roofCopy.Initialize(roofSteam);
            //assign sideWallCopy steam to sideWallCopy stream
            sideWallCopy.Initialize(sideWallSteam);
            //assign transformerCopy steam to transformerCopy stream
            transformerCopy.Initialize(transformerSteam);
            //calculate heat load for each out stream.            
            Output.ElectrodeCableArmHeatLoad = CalculateHeatDuty(electrodeCableArmInStream, electrodeCableArmCopy);
            // Each load is inlet heat rate minus outlet heat rate, so its sign follows whichever
            // of the two streams carries more heat.
            Output.OffGasHeatLoad = CalculateHeatDuty(offGasInStream, offGasCopy);
            Output.RoofHeatLoad = CalculateHeatDuty(roofInStream, roofCopy);
            Output.SideWallHeatLoad = CalculateHeatDuty(sideWallInStream, sideWallCopy);
            Output.TransformerHeatLoad = CalculateHeatDuty(transformerInStream, transformerCopy);
            //calculate the total electric arc furnace heat load
            Output.TotalEAFHeatLoad = Output.ElectrodeCableArmHeatLoad + Output.OffGasHeatLoad + Output.RoofHeatLoad + Output.SideWallHeatLoad
                + Output.TransformerHeatLoad;
            // Outputs keep the same order as the target ids assigned above.
            OutputStreams = new[] { electrodeCableArmCopy, offGasCopy, roofCopy, sideWallCopy, transformerCopy };
            Messages = messages;
        }

        /// <summary>
        /// Returns feed heat rate minus outlet heat rate. For example, 500 kW in and 200 kW out
        /// gives 300 kW.
        /// </summary>
        private Power CalculateHeatDuty(Stream feedStream, Stream outStream)
        {
            return feedStream.HeatRate() - outStream.HeatRate();
        }
    }

    /// <summary>
    /// Parameters that are calculated after electric arc furnace model solve.
    /// </summary>
    public class ElectricArcFurnaceOutputParameters
    {
        /// <summary>
        /// Amount of electrode heat load
        /// </summary>
        public Power ElectrodeCableArmHeatLoad { get; set; }

        /// <summary>
        /// Amount of off gas heat load.
        /// </summary>
        public Power OffGasHeatLoad { get; set; }

        /// <summary>
        /// Amount of roof heat load.
        /// </summary>
        public Power RoofHeatLoad { get; set; }

        /// <summary>
        /// Amount of side wall heat load.
        /// </summary>
        public Power SideWallHeatLoad { get; set; }

        /// <summary>
        /// Amount of transformer heat load.
        /// </summary>
        public Power TransformerHeatLoad { get; set; }

        /// <summary>
        /// Gets or sets the total electric arc furnace heat load.
        /// </summary>
        public Power TotalEAFHeatLoad { get; set; }
    }
}
