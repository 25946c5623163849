/*
 * Brings a single stream to a new heat state set in one of three ways, chosen by the constructor:
 * a target temperature, a power added to its heat rate, or a target specific enthalpy. Solve mixes
 * in products, speciates, renames the stream to the first target id and rebuilds its state from a
 * Steam97 point at the stream's own pressure. HeatChange is the new heat rate minus the old one.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;

namespace Bratero.Modeling.UnitOperation.HeatAdjuster
{
    public class HeatAdjusterModel : UnitModel
    {
        private Temperature TargetTemperature { get; set; }
        private Power HeatAdjustment { get; set; }
        private SpecificEnthalpy TargetSpecificEnthalpy { get; set; }
        public Power HeatChange { get; private set; }

        /// <summary>
        /// Each constructor sets one mode; the others stay at their defaults, which Solve reads as
        /// unset.
        /// </summary>
        public HeatAdjusterModel(string id, Temperature targetTemperature, params Product[] products) : base(id, products)
        {
            TargetTemperature = targetTemperature;
        }

        public HeatAdjusterModel(string id, Power adjustment, params Product[] products) : base(id, products)
        {
            HeatAdjustment = adjustment;
        }

        public HeatAdjusterModel(string id, SpecificEnthalpy targetSpecificEnthalpy, params Product[] products) : base(id, products)
        {
            TargetSpecificEnthalpy = targetSpecificEnthalpy;
        }

        /// <summary>
        /// Copies only base state; DeepClone fills in the mode values and HeatChange.
        /// </summary>
        private HeatAdjusterModel(HeatAdjusterModel model) : base(model)
        {
        }

        protected internal override UnitModel DeepClone()
        {
            HeatAdjusterModel clone = new HeatAdjusterModel(this)
            {
                TargetTemperature = TargetTemperature,
                TargetSpecificEnthalpy = TargetSpecificEnthalpy,
                HeatAdjustment = HeatAdjustment,
                HeatChange = HeatChange
            };

            return clone;
        }

        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            HeatChange = default;
        }

        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();

            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, 1, 1);

            Stream inStream = inStreams.First().DeepClone();

            // Add chemical stream and form new inlet stream
            if (Products.Any())
            {
                inStream = MixProducts(inStream, Products, ProductStreams);
            }

            // speciate inlet stream
            inStream.SpeciateByH();

            // The outlet is the same stream renamed, so there is one output per solve.
            inStream.Id = targetStreamIds.First();

            // calculate heat content of modeled stream
            Power modeledStreamHeatRate = inStream.HeatRate();

            // calculate new target energy based on heat value
            Steam97 targetSteam;

            // A set temperature wins over the other modes; a target equal to default(Temperature)
            // counts as unset.
            if (TargetTemperature != default)
            {
                targetSteam = new Steam97(inStream.Pressure, TargetTemperature);
            }
            else
            {
                // Without a target enthalpy, the heat rate plus the adjustment is spread over the
                // mass rate; for example, (1000 kW + 200 kW) / 2 kg/s gives 600 kJ/kg.
                SpecificEnthalpy targetEnthalpy = TargetSpecificEnthalpy == default ?
                    (modeledStreamHeatRate + HeatAdjustment) / inStream.MassRate :
                    TargetSpecificEnthalpy;

                // A zero target, for example when the adjustment cancels the heat rate, falls back
                // to 10 % above the inlet value, so 400 kJ/kg becomes 440 kJ/kg.
                if (targetEnthalpy == SpecificEnthalpy.Zero)
                {
                    targetEnthalpy = inStream.SpecificEnthalpy * 1.1;
                }
                targetSteam = new Steam97(inStream.Pressure, targetEnthalpy);
            }

            // Resets the stream's thermal state to the computed steam point before HeatChange is
            // measured.
            inStream.Initialize(targetSteam);

            // calculate how much energy is changed
            HeatChange = inStream.HeatRate() - modeledStreamHeatRate;

            OutputStreams = new[] { inStream }.ToList();
            Messages = new List<Message>();
        }
    }
}
