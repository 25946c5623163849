/*
 * Cooler form of the heater adjuster: it warns when the target temperature is above the feed
 * temperature. It lowers the outlet heat content by the set heat duty, and it reports duty as feed
 * heat rate minus outlet heat rate, so cooling gives a positive duty.
 */
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.HeatAdjuster
{
    public class CoolerModel : HeaterAdjusterBaseModel
    {
        /// <summary>
        /// The original must be a CoolerModel; any other type makes the cast null, and reading
        /// mParameters then throws.
        /// </summary>
        public CoolerModel(UnitModel original) : base(original)
        {
            mParameters = ((original as CoolerModel)!).mParameters;
        }

        public CoolerModel(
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
            if (mParameters.TargetTemperature > feedTemperature)
            {
                messages.Add(new Message(MessageType.Warn, ErrorStrings.CoolerHigherTargetTemperature));
            }
        }

        protected override void CalculateHeatDuty(Stream feedStream, Stream outStream)
        {
            Output.HeatDuty = feedStream.HeatRate() - outStream.HeatRate();
        }

        protected internal override UnitModel DeepClone()
        {
            return new CoolerModel(this);
        }

        /// <summary>
        /// For example, a 500 kW feed with a 100 kW duty gives a 400 kW outlet.
        /// </summary>
        protected override Power CalculateOutletHeatContent(Power feedHeatContent)
        {
            return feedHeatContent - (mParameters!.HeatDuty);
        }
    }
}
