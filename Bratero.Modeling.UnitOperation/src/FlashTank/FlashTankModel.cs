/*
 * Models a flash tank: the first inlet stream, mixed with any chemical products and speciated, has
 * a share of its heat removed per EnergyLossRate and is then flashed at the set pressure and steam
 * quality into a vapor and a liquid outlet. The vapor takes the first target id and the liquid
 * takes the last. Output records the heat removed, the vapor temperature, and a saturation
 * temperature taken from a second flash of the feed before the loss. Control loops read and write
 * the three settings by name, in kilopascal and percent.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;

namespace Bratero.Modeling.UnitOperation.FlashTank
{
    public class FlashTankModel : UnitModel
    {
        /// <summary>
        /// A struct field, so the copy constructor gets its own copy of the values, and the setter
        /// below can assign its properties in place.
        /// </summary>
        private FlashTankInputParameters mParameters;
        public FlashOutputParameters Output { get; set; }

        public FlashTankModel(
            string id,
            FlashTankInputParameters parameters,
            IEnumerable<BaseControlLoop>? controlLoops = default,
            params Product[] products) : base(id, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        private FlashTankModel(FlashTankModel model) : base(model)
        {
            // Output is not copied here; the clone's Output is set when ClearOutput runs.
            mParameters = model.mParameters;
        }

        protected internal override UnitModel DeepClone()
        {
            return new FlashTankModel(this);
        }

        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new FlashOutputParameters();
        }

        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();

            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);

            List<Message> messages = new List<Message>();

            // Only the first inlet is used; any further inlet streams are ignored.
            Stream inStream = inStreams.FirstOrDefault()!.DeepClone();

            // Add chemical stream and form new inlet stream
            if (Products.Any())
            {
                inStream = MixProducts(inStream, Products, ProductStreams);
            }

            // speciate inlet stream
            inStream.SpeciateByH();

            //Adjust the heat energy of the feedstream
            Stream heatedFeed = AdjustEnergy(
                inlet: inStream,
                energyAdjust: -1.0 * mParameters.EnergyLossRate[Percentage.Subunit.ratio],
                messages: messages
            );

            // Quality is passed as a ratio, so a setting of 100 % becomes 1.0; the pressure is
            // taken as set.
            FlashResult tankResult = Flash(
                feedStream: heatedFeed,
                flashPressure: mParameters.Pressure,
                flashQuality: mParameters.SteamQuality[Percentage.Subunit.ratio]
            );

            var resultStreamIds = targetStreamIds.ToList();

            // Set stream id to vapor
            Stream steam = tankResult.Vapor;
            // With a single target id, the vapor and liquid both get that same id.
            steam.Id = resultStreamIds.FirstOrDefault()!;

            // Set stream id to liquid
            Stream blowdown = tankResult.Liquid;
            // With two or more ids, the liquid gets the last one.
            blowdown.Id = resultStreamIds.LastOrDefault()!;

            if (tankResult.HasInsufficientInputEnergy)
            {
                messages.Add(new Message(MessageType.Warn, ErrorStrings.FlashTankInsufficientInputEnergy));
            }

            if (tankResult.HasExcessInputEnergy)
            {
                messages.Add(new Message(MessageType.Warn, ErrorStrings.FlashTankExcessInputEnergy));
            }

            // This is positive when the adjustment removed heat, since it is the feed before
            // adjustment minus the feed after it.
            Output.EnergyLoss = inStream.HeatRate() - heatedFeed.HeatRate();

            // This flash uses the feed before the loss, not heatedFeed, so its vapor temperature
            // can differ from FlashTemperature.
            var steamClass = Flash(inStream, mParameters.Pressure, mParameters.SteamQuality[Percentage.Subunit.ratio]).Vapor;

            Output.SaturationTemperature = steamClass!.Temperature;
            Output.FlashTemperature = steam.Temperature;

            Messages = messages;

            OutputStreams = new[] { steam, blowdown }.ToList();
        }

        /// <summary>
        /// Values come back in kilopascal and percent, so a 5 % loss reads as 5, not 0.05; any
        /// other name throws.
        /// </summary>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            return parameterName switch
            {
                "Pressure" => mParameters.Pressure[Pressure.Subunit.kilopascal],
                "EnergyLossRate" => mParameters.EnergyLossRate[Percentage.Subunit.percent],
                "SteamQuality" => mParameters.SteamQuality[Percentage.Subunit.percent],
                _ => throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName)),
            };
        }

        /// <summary>
        /// Takes the same units the getter returns, so a value read and written back is unchanged.
        /// </summary>
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case "Pressure":
                    mParameters.Pressure = new Pressure(value, Pressure.Subunit.kilopascal);
                    break;
                case "EnergyLossRate":
                    mParameters.EnergyLossRate = new Percentage(value, Percentage.Subunit.percent);
                    break;
                case "SteamQuality":
                    mParameters.SteamQuality = new Percentage(value, Percentage.Subunit.percent);
                    break;
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }
    }
}
