/*
 * Heater form of the heater adjuster: it warns when the target temperature is below the feed
 * temperature. It raises the outlet heat content by the set heat duty, and it reports duty as
 * outlet heat rate minus feed heat rate, so heating gives a positive duty.
 */
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.HeatAdjuster
{
    public class HeaterModel : HeaterAdjusterBaseModel
    {
        /// <summary>
        /// The original must be a HeaterModel; any other type makes the cast null, and reading
        /// mParameters then throws.
        /// </summary>
        public HeaterModel(UnitModel original) : base(original)
        {
            mParameters = ((original as HeaterModel)!).mParameters;
        }

        public HeaterModel(
            string unitOpId,
            HeatAdjusterParameters parameters,
            IEnumerable<BaseControlLoop>? controlLoops = default,
            params Product[] products) : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        protected override void ValidateTargetTemperature(List<Message> messages, Temperature feedTemperature)
        {
            if (mParameters.TargetTemperature < feedTemperature)
            {
                messages.Add(new Message(MessageType.Warn, ErrorStrings.HeaterLowerTargetTemperature));
            }
        }

        protected override void CalculateHeatDuty(Stream feedStream, Stream outStream)
        {
            Output.HeatDuty = outStream.HeatRate() - feedStream.HeatRate();
        }

        protected internal override UnitModel DeepClone()
        {
            return new HeaterModel(this);
        }

        /// <summary>
        /// For example, a 500 kW feed with a 100 kW duty gives a 600 kW outlet.
        /// </summary>
        protected override Power CalculateOutletHeatContent(Power feedHeatContent)
        {
            return feedHeatContent + (mParameters!.HeatDuty);
        }
    }
}
