using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Species;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Utilities;
using Velrirel.Steam;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.RollingMill
{
    /// <summary>
    /// This model accounts for all the rolling mill unit operations. The unit ops are:
    /// 1) Reheat Cooling Heat Load
    /// 2) Roughing Click Cooling System
    /// 3) Finishing Mill Cooling
    /// 4) Laminar Spray Cooling System
    /// </summary>
    public class RollingMillModel : UnitModel
    {
        /// <summary>
        /// variable that holds all the input values
        /// </summary>
        protected RollingMillInputParameters mParameters;

        /// <summary>
        /// hold the output returned by the solve method
        /// </summary>
        public RollingMillOutputParameters Output { get; set; }

        /// <summary>
        /// method to clone the passed object
        /// </summary>
        /// <param name="original"></param>
        public RollingMillModel(UnitModel original) : base(original) {
            mParameters = (original as RollingMillModel).mParameters;
        }

        /// <summary>
        /// the constructor of the class
        /// </summary>
        /// <param name="unitOpId">id of the unit op</param>
        /// <param name="parameters">all the unit op parameters</param>
        /// <param name="products"></param>
        public RollingMillModel(string unitOpId, RollingMillInputParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
            : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        /// <summary>
        /// internal method ot clone the class
        /// </summary>
        /// <returns></returns>
        protected internal override UnitModel DeepClone()
        {
            return new RollingMillModel(this);
        }

        /// <summary>
        /// method that resets all the available values.
        /// </summary>
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new RollingMillOutputParameters();
        }

        /// <summary>
        /// Method to Solve the rolling mill for the given inputs
        /// </summary>
        /// <param name="targetStreamIds">list of target Stream Ids To Solve For</param>
        /// <param name="inStreams">list of input streams to the rolling mill</param>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            //clear all the existing values
            ClearOutput();

            //validate the inputs
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);

            //getting all the input streams
            var ReheatCoolWaterInletStream = inStreams.FirstOrDefault(st => st.Id == mParameters.ReheatCoolingInStreamId).DeepClone();
            // Each inlet is looked up by the stream id held in the parameters, so the order of
            // inStreams does not matter, but a missing id gives null and DeepClone on it throws.
            var RaughingCoolWaterInletStream = inStreams.FirstOrDefault(st => st.Id == mParameters.RoughingMillCoolingInStreamId).DeepClone();
            var FinishingCoolWaterInletStream = inStreams.FirstOrDefault(st => st.Id == mParameters.FinishingMillCoolingInStreamId).DeepClone();
            var LaminarCoolWaterInletStream = inStreams.FirstOrDefault(st => st.Id == mParameters.LaminarCoolingInStreamId).DeepClone();

            //collect all the messages
            var messages = new List<Message>();

            //creating the outstreams
            var ReheatCWOutStream = ReheatCoolWaterInletStream.DeepClone();
            // Outlets start as copies of their inlets so they carry the inlet composition and
            // pressure; only id, flow, TSS and temperature are changed below.
            var RoughingCWOutStream = RaughingCoolWaterInletStream.DeepClone();
            var FinishingCWOutStream = FinishingCoolWaterInletStream.DeepClone();
            var LaminarCWOutStream = LaminarCoolWaterInletStream.DeepClone();

            //calculate tss loading to be added to the laminar cooling water outlet stream.
            var tssLoading = mParameters.RollingMillSteelProduction * mParameters.TSSAdditionRateAsPercenageOfSteelProduction[Percentage.Subunit.ratio];

            //assiging the ids to the out streams
            ReheatCWOutStream.Id = targetStreamIds.ElementAt(0);
            // Outlet ids are taken by position, so targetStreamIds must list reheat, roughing,
            // finishing and laminar in that order and hold at least four entries.
            RoughingCWOutStream.Id = targetStreamIds.ElementAt(1);
            FinishingCWOutStream.Id = targetStreamIds.ElementAt(2);
            LaminarCWOutStream.Id = targetStreamIds.ElementAt(3);

            //calculate the evaporation from each of the cooling systems
            var roughingmillEvaporationRate = mParameters.RollingMillSteelProduction * mParameters.EvaporationFromRoughingMillPerTonOfSteel;
            // Evaporation scales linearly with steel production; for example 100 units of
            // production at 0.02 per unit removes a rate of 2 from that circuit.
            var finishingMillEvaporationRate = mParameters.RollingMillSteelProduction * mParameters.EvaporationFromFinishingMillPerTonOfSteel;
            var laminarCoolingEvaporationRate = mParameters.RollingMillSteelProduction * mParameters.EvaporationFromLaminarCoolingPerTonOfSteel;

            //new outvolume rates by reducing the flowing towards the atmosphere
            RoughingCWOutStream.VolumeRate = RaughingCoolWaterInletStream.VolumeRate - roughingmillEvaporationRate;
            // The reheat outlet keeps the full inlet volume rate because no evaporation is taken
            // from the reheat circuit.
            FinishingCWOutStream.VolumeRate = FinishingCoolWaterInletStream.VolumeRate - finishingMillEvaporationRate;
            LaminarCWOutStream.VolumeRate = LaminarCoolWaterInletStream.VolumeRate - laminarCoolingEvaporationRate;

            //calculate the final TSS loading by adding the loading occuring in laminar cooling system
            LaminarCWOutStream.Nonconventional.TSS =
                new TotalSuspendedSolids(((LaminarCoolWaterInletStream.Nonconventional.TSS * LaminarCoolWaterInletStream.MassRate) + tssLoading) / LaminarCWOutStream.MassRate, SpeciesSubunit.MilligramPerLiter);

            //calculate all the outlet stemprature streams
            var ReheatCoolWaterOutletSteeam97 = new Steam97(ReheatCoolWaterInletStream.Pressure, mParameters.ReheatCoolingWaterOutletTemperature);
            var RoughingCoolWaterOutletSteeam97 = new Steam97(RaughingCoolWaterInletStream.Pressure, mParameters.RoughingMillCoolingWaterOutletTemperature);
            // The finishing outlet takes its pressure from its outlet copy, which still equals the
            // inlet pressure at this point.
            var FinishingCoolWaterOutletSteeam97 = new Steam97(FinishingCWOutStream.Pressure, mParameters.FinishingMillCoolingWaterOutletTemperature);
            var LaminarCoolWaterOutletSteeam97 = new Steam97(LaminarCoolWaterInletStream.Pressure, mParameters.LaminarCoolingWaterOutletTemperature);

            //Initializing the outletstreams
            ReheatCWOutStream.Initialize(ReheatCoolWaterOutletSteeam97);
            // Initialize must run after the volume rates are set so the outlet state is built at
            // the new flow and the outlet temperature.
            RoughingCWOutStream.Initialize(RoughingCoolWaterOutletSteeam97);
            FinishingCWOutStream.Initialize(FinishingCoolWaterOutletSteeam97);
            LaminarCWOutStream.Initialize(LaminarCoolWaterOutletSteeam97);

            //calculate heatloadses and add outputs to the output object
            Output.ReheatCoolingHeatLoad = CalculateHeatDuty(ReheatCoolWaterInletStream, ReheatCWOutStream);
            // Each load is inlet heat rate minus outlet heat rate, so it is negative when the
            // water leaves hotter than it came in.
            Output.RoughingMillCoolingHeatLoad = CalculateHeatDuty(RaughingCoolWaterInletStream, RoughingCWOutStream);
            Output.FinishingMillCoolingHeatLoad = CalculateHeatDuty(FinishingCoolWaterInletStream, FinishingCWOutStream);
            Output.LaminarCoolingHeatLoad = CalculateHeatDuty(LaminarCoolWaterInletStream, LaminarCWOutStream);

            //calculat the total heat load
            Output.TotalRollingMillHeatLoad = Output.ReheatCoolingHeatLoad +
                                              Output.RoughingMillCoolingHeatLoad +
                                              Output.FinishingMillCoolingHeatLoad +
                                              Output.LaminarCoolingHeatLoad;

            //total evaporation rate
            Output.EvaporationRate = roughingmillEvaporationRate + finishingMillEvaporationRate + laminarCoolingEvaporationRate;

            //assigning the outstreams
            OutputStreams = new Stream[] { ReheatCWOutStream, RoughingCWOutStream, FinishingCWOutStream, LaminarCWOutStream };
            // The messages list is always empty here; it is assigned so any earlier messages are
            // replaced.
            Messages = messages;
        }

        /// <summary>
        /// Heat removed across a circuit, taken as feed heat rate minus outlet heat rate.
        /// </summary>
        private Power CalculateHeatDuty(Stream feedStream, Stream outStream)
        {
            return feedStream.HeatRate() - outStream.HeatRate();
        }
    }

    /// <summary>
    /// class the hold the output values returned by the rolling mill unit op
    /// </summary>
    public class RollingMillOutputParameters
    {
        /// <summary>
        /// Member variable to hold the heat given away by the reheat cooling system
        /// </summary>
        public Power ReheatCoolingHeatLoad { get; set; }

        /// <summary>
        /// Member variable to hold the heat given away by the roughing mill cooling system
        /// </summary>
        public Power RoughingMillCoolingHeatLoad { get; set; }

        /// <summary>
        /// Member variable to hold the heat given away by the finishing mill cooling system
        /// </summary>
        public Power FinishingMillCoolingHeatLoad { get; set; }

        /// <summary>
        /// Member variable to hold the heat given away by the laminar mill cooling system
        /// </summary>
        public Power LaminarCoolingHeatLoad { get; set; }

        /// <summary>
        /// Member variable to hold the sum of heat given away by all the cooling systems
        /// </summary>
        public Power TotalRollingMillHeatLoad { get; set; }

        /// <summary>
        /// Member variable to hold the total evaporation in the operation
        /// </summary>
        public VolumeRate EvaporationRate { get; set; }
    }
}
