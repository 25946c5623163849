using Bratero.Modeling.Diagnostics.Logging;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation
{
    /// <summary>
    /// Represents a <see cref="FlashTankModel"/> used to divert a <see cref="Stream"/> into <see cref="FlashResult.Vapor"/> and <see cref="FlashResult.Liquid"/> portions.
    /// </summary>
    public class FlashTankModel : UnitModel
    {
        /// <summary>
        /// Gets the blowdown stream identifier.
        /// </summary>
        /// <value>
        /// The blowdown stream identifier.
        /// </value>
        public string BlowdownId { get; private set; }

        /// <summary>
        /// Gets the steam stream identifier.
        /// </summary>
        /// <value>
        /// The steam stream identifier.
        /// </value>
        public string SteamId { get; private set; }

        /// <summary>
        /// Gets the <see cref="Pressure"/> of the vapor <see cref="Stream"/>.
        /// </summary>
        /// <value>
        /// The <see cref="Pressure"/> of the vapor <see cref="Stream"/>.
        /// </value>
        public Pressure Pressure { get; private set; }

        /// <summary>
        /// Gets the <see cref="Percentage"/> of energy lost due to heat loss upon flashing.
        /// </summary>
        /// <value>
        /// The <see cref="Percentage"/> of energy lost due to heat loss upon flashing.
        /// </value>
        public Percentage EnergyLossRate { get; private set; }

        /// <summary>
        /// Gets the <see cref="Percentage"/> of steam in the vapor <see cref="Stream"/>.
        /// </summary>
        /// <value>
        /// The <see cref="Percentage"/> of steam in the vapor <see cref="Stream"/>.
        /// </value>
        public Percentage SteamQuality { get; private set; }

        /// <summary>
        /// Gets the energy loss from this <see cref="UnitModel"/>.
        /// </summary>
        /// <value>
        /// The energy loss from this <see cref="UnitModel"/>.
        /// </value>
        /// <remarks>
        /// This property is calculated during the <see cref="UnitModel.Solve(IEnumerable{string}, IEnumerable{Stream})"/> method.
        /// </remarks>
        public Power EnergyLoss { get; private set; }

        /// <summary>
        /// Calculates the <see cref="Temperature"/> of the inlet <see cref="Stream"/> given the flash <see cref="Pressure"/>.
        /// </summary>
        /// <value>
        /// The <see cref="Temperature"/> of the inlet <see cref="Stream"/> given the flash <see cref="Pressure"/>.
        /// </value>
        /// <remarks>
        /// Does not include energy lost.
        /// </remarks>
        public Temperature SaturationTemperature { get; private set; }

        /// <summary>
        /// Gets the <see cref="Temperature"/> of the vapor <see cref="Stream"/>.
        /// </summary>
        /// <value>
        /// The <see cref="Temperature"/> of the vapor <see cref="Stream"/>.
        /// </value>
        public Temperature FlashTemperature { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FlashTankModel"/> class.
        /// </summary>
        /// <param name="id">The unique identifier.</param>
        /// <param name="blowdownId">The blowdown stream identifier.</param>
        /// <param name="steamId">The steam stream identifier.</param>
        /// <param name="pressure">The vapor <see cref="Pressure"/>.</param>
        /// <param name="energyLossRate">The energy loss rate due to heat loss.</param>
        /// <param name="steamQuality">The <see cref="Percentage"/> of steam in the vapor.</param>
        /// <param name="products">The products added in this unit operation.</param>
        public FlashTankModel(string id, string blowdownId, string steamId, Pressure pressure, Percentage energyLossRate, Percentage steamQuality, params Product[] products)
            : base(id, products)
        {
            BlowdownId = blowdownId;
            SteamId = steamId;
            Pressure = pressure;
            EnergyLossRate = energyLossRate;
            SteamQuality = steamQuality;
        }

        private FlashTankModel(FlashTankModel model)
            : base(model)
        {
        }

        #region Methods: Protected internal

        /// <summary>
        /// Creates a deep clone of the current <see cref="UnitModel"/> object.
        /// </summary>
        /// <returns>
        /// An <see cref="UnitModel"/> that is a deep clone of the current object.
        /// </returns>
        protected internal override UnitModel DeepClone()
        {
            return new FlashTankModel(this)
                {
                    BlowdownId = BlowdownId,
                    SteamId = SteamId,
                    EnergyLossRate = EnergyLossRate,
                    SteamQuality = SteamQuality,
                    Pressure = Pressure,
                    EnergyLoss = EnergyLoss,
                    SaturationTemperature = SaturationTemperature,
                    FlashTemperature = FlashTemperature
                };
        }

        /// <summary>
        /// Clears the output.
        /// </summary>
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            // Clear extended properties
            EnergyLoss = default(Power);
            SaturationTemperature = default(Temperature);
            FlashTemperature = default(Temperature);
        }

        /// <summary>
        /// The core functionality for solving a <see cref="UnitModel"/>.
        /// </summary>
        /// <param name="targetStreamIds">The stream identifiers to be targeted.</param>
        /// <param name="inStreams">The incoming streams to be used for the calculation.</param>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            // Exactly one inlet stream is expected and exactly two outlets are produced, named by
            // BlowdownId and SteamId; ClearOutput is not called here, so the base validation or
            // caller must reset prior results.
            ValidateSolveInputs(this, targetStreamIds, inStreams, new[] { BlowdownId, SteamId }, 1, 1);
            var messages = new List<Message>();

            // If there's an energy loss, adjust input stream and calculate new energy loss
            var stream = inStreams.First();
            // The loss is passed to AdjustEnergy as a negative percent, so a 5% EnergyLossRate
            // removes 5% of the inlet heat before flashing; zero leaves the energy unchanged.
            var loss = EnergyLossRate[Percentage.Subunit.percent];
            var flashedStream = AdjustEnergy(stream, -1 * loss, messages);

            // Flashing uses the energy-reduced stream, not the original, so the vapor/liquid split
            // reflects heat lost to the surroundings.
            var flashResult = Flash(flashedStream, Pressure, SteamQuality[Percentage.Subunit.percent]);
            var blowdownStream = flashResult.Liquid;
            // The flash result streams are renamed so downstream connectors can find them by the
            // configured identifiers.
            blowdownStream.Id = BlowdownId;
            var vaporStream = flashResult.Vapor;
            vaporStream.Id = SteamId;
            // Energy outside the flashable range is reported as a warning rather than an error, so
            // the solve still produces output streams.
            if (flashResult.HasInsufficientInputEnergy)
            {
                messages.Add(new Message(MessageType.Warn, ErrorStrings.FlashTankInsufficientInputEnergy));
            }
            if (flashResult.HasExcessInputEnergy)
            {
                messages.Add(new Message(MessageType.Warn, ErrorStrings.FlashTankExcessInputEnergy));
            }

            // Calculate extended properties
            EnergyLoss = stream.HeatRate() - flashedStream.HeatRate();
            // Saturation temperature is taken from the unadjusted inlet state, so it excludes the
            // energy loss as the property remarks say.
            var saturationResult = Flash(stream, Pressure, SteamQuality[Percentage.Subunit.percent]);
            SaturationTemperature = saturationResult.Vapor.Temperature;
            FlashTemperature = vaporStream.Temperature;

            // Messages and outputs are assigned last so a failure earlier in the solve leaves no
            // partial output from this run.
            Messages = messages;
            OutputStreams = new List<Stream>
                                {
                                    blowdownStream,
                                    vaporStream
                                };
        }
        #endregion
    }
}
