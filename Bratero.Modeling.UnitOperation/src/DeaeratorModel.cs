using System.Collections.Generic;
using System.Linq;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;

namespace Bratero.Modeling.UnitOperation
{
    /// <summary>
    /// DeaeratorModel
    /// </summary>
    public class DeaeratorModel : UnitModel
    {
        /// <summary>
        /// These ids fix which inlets are accepted (makeup, condensate, steam) and how the two
        /// outlets (vent, treated) are named.
        /// </summary>
        private string MakeupStreamId { get; set; }
        private string CondensateStreamId { get; set; }
        private string SteamStreamId { get; set; }
        private string VentStreamId { get; set; }
        private string TreatedStreamId { get; set; }
        private Pressure VentPressure { get; set; }
        private Percentage VentQuality { get; set; }
        private Percentage VentRate { get; set; }
        private Percentage EnergyLossRate { get; set; }

        /// <summary>
        /// The Carbon Dioxide Removed by the Deaerator.
        /// </summary>
        public Percentage CarbonDioxideRemoved { get; private set; }

        /// <summary>
        /// The Alkalinity Removed by the Deaerator.
        /// </summary>
        public Percentage AlkalinityRemoved { get; private set; }

        /// <summary>
        /// The Oxygen Removed by the Deaerator.
        /// </summary>
        public Percentage OxygenRemoved { get; private set; }

        /// <summary>
        /// The Energy Loss from the Deaerator.
        /// </summary>
        public Power EnergyLoss { get; private set; }

        /// <summary>
        /// The Energy Balance of the Deaerator.
        /// </summary>
        public Power EnergyBalance { get; private set; }

        #region Constructors
        public DeaeratorModel(string id, string makeupStreamId, string condensateStreamId, string steamStreamId, string ventStreamId, string treatedStreamId, Pressure ventPressure, Percentage ventQuality, Percentage ventRate, Percentage energyLossRate, params Product[] products)
            : base(id, products)
        {
            MakeupStreamId = makeupStreamId;
            CondensateStreamId = condensateStreamId;
            SteamStreamId = steamStreamId;
            VentStreamId = ventStreamId;
            TreatedStreamId = treatedStreamId;
            VentPressure = ventPressure;
            VentQuality = ventQuality;
            VentRate = ventRate;
            EnergyLossRate = energyLossRate;
        }

        private DeaeratorModel(DeaeratorModel model)
            : base(model)
        {
        }
        #endregion

        /// <summary>
        /// Produces a deep copy of the model.
        /// </summary>
        /// <returns></returns>
        protected internal override UnitModel DeepClone()
        {
            return new DeaeratorModel(this) { MakeupStreamId = MakeupStreamId, CondensateStreamId = CondensateStreamId, SteamStreamId = SteamStreamId, VentStreamId = VentStreamId, TreatedStreamId = TreatedStreamId, VentPressure = VentPressure, VentQuality = VentQuality, VentRate = VentRate, EnergyLossRate = EnergyLossRate, CarbonDioxideRemoved = CarbonDioxideRemoved, AlkalinityRemoved = AlkalinityRemoved, OxygenRemoved = OxygenRemoved, EnergyLoss = EnergyLoss, EnergyBalance = EnergyBalance };
        }

        /// <summary>
        /// Clear the unit model outputs, set to default values.
        /// </summary>
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            CarbonDioxideRemoved = new Percentage();
            AlkalinityRemoved = new Percentage();
            OxygenRemoved = new Percentage();
            EnergyLoss = new Power();
            EnergyBalance = new Power();
        }

        /// <summary>
        /// Solves the Unit Operation.
        /// </summary>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {         
            // Clears the unit operation output variables, assigns them to their default value.
            ClearOutput();

            // Ensure that all the input and target variables are valid in the model.
            ValidateSolveInputs(this, targetStreamIds, inStreams, new List<string> { MakeupStreamId, CondensateStreamId, SteamStreamId }, new List<string> { VentStreamId, TreatedStreamId });

            // Warnings are collected locally and published to Messages only at the end.
            var messages = new List<Message>();

            // Can we mix the input streams?
            Stream inStream = Mix(inStreams.ToList());

            // Check for Product Streams that aren't mixing into the inlet stream.
            if (Products.Any())
            {
                // Product streams are mixed in before the energy loss is applied, so the loss also
                // scales their heat.
                inStream = MixProducts(inStream, Products, ProductStreams);
            }
            // strmPreT is the feed before the loss and serves as the reference for EnergyLoss and
            // EnergyBalance.
            var strmPreT = inStream;

            // Apply energy loss to the inStream
            var stateStrm = AdjustEnergy(inStream, (-EnergyLossRate[Velrirel.Numerics.SI.Percentage.Subunit.ratio]), messages);

            // The stream is flashed at vent pressure with the vent quality as a fraction,
            // splitting it into vapor and liquid.
            var results = Flash(stateStrm, VentPressure, VentQuality[Percentage.Subunit.ratio]);

            if (results.HasExcessInputEnergy)
            {
                messages.Add(new Message(MessageType.Warn, ErrorStrings.DeaeratorExcessInputEnergy));
            }
            else if (results.HasInsufficientInputEnergy)
            {
                messages.Add(new Message(MessageType.Warn, ErrorStrings.DeaeratorInsufficientInputEnergy));
            }

            var vaporOut = results.Vapor;
            vaporOut.Id = VentStreamId;
            var liquidOut = results.Liquid;
            liquidOut.Id = TreatedStreamId;

            // Apply deaerator cycles / Removal of dissolved solids - amount going out in vapor stream
            var adj = VentRate[Percentage.Subunit.ratio];

            // A VentRate below 1 keeps that fraction of the flashed vapor as vent and mixes the
            // rest back into the treated liquid at liquid pressure. For example, 0.1 vents 10%.
            // This is skipped when input energy is insufficient.
            if ((adj != 1) && (results.HasInsufficientInputEnergy == false))
            {
                var vent = Split(vaporOut, new[] { adj, (1 - adj) }).ToList();
                vaporOut = vent.ElementAt(0);
                vaporOut.Id = VentStreamId;
                liquidOut = Mix(liquidOut.Pressure, new[] { liquidOut, vent.ElementAt(1) });
                liquidOut.Id = TreatedStreamId;
            }

            // Calculate CarbonDioxideRemoved
            // Always Assume CarbonDioxideRemoved at 99.9%.
            CarbonDioxideRemoved = new Percentage(99.9, Percentage.Subunit.percent);

            // Calculate OxygenRemoved
            if (stateStrm.Calculated.DO != DissolvedOxygen.Zero)
            {
                // Removal is computed only when the feed dissolved oxygen is nonzero;
                // otherwise it stays at the cleared default. For example, 7 to 0.07 gives 99%.
                OxygenRemoved = new Percentage((stateStrm.Calculated.DO - liquidOut.Calculated.DO) / stateStrm.Calculated.DO);
            }

            // Calculate Stream Alkalinity
            var vaporAlk = vaporOut.Conventional.TotalCO3 * vaporOut.MassRate;
            var liquidAlk = liquidOut.Conventional.TotalCO3 * liquidOut.MassRate;
            // This is the share of total carbonate carried by the vent. If neither outlet carries
            // any carbonate, it divides by zero.
            AlkalinityRemoved = new Percentage(vaporAlk / (vaporAlk + liquidAlk));

            // Calculate Energy Loss
            EnergyLoss = strmPreT.HeatRate() - stateStrm.HeatRate();

            // Calculate Energy Balance
            EnergyBalance = Power.Abs(strmPreT.HeatRate() - EnergyLoss - vaporOut.HeatRate() - liquidOut.HeatRate());

            // Messages and outputs are set last, so an exception earlier leaves the values from
            // ClearOutput.
            Messages = messages;
            OutputStreams = new List<Stream>() { vaporOut, liquidOut };
        }
    }
}
