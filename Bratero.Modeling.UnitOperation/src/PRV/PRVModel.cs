/*
 * Models a pressure-reducing valve. Solve takes the first inlet stream and, when the configured
 * outlet pressure is not above the inlet pressure, sets the outlet state from that pressure and an
 * enthalpy reduced by the energy-loss fraction. When the setpoint is higher, a warning is added
 * and the outlet stays the DeepClone of the inlet. Control loops read and write the two parameters
 * in pascals and as a ratio, through the parameter object shared with clones.
 */
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.PRV
{
    public class PRVModel : UnitModel
    {
        /// <summary>
        /// Shared with clones, not copied.
        /// </summary>
        protected PRVInputParameters mParameters;

        /// <summary>
        /// Returns the set of output parameters from solve()
        /// </summary>
        public PRVOutputParameters Output
        {
            get;
            set;
        }
        public PRVModel(UnitModel original) : base(original)
        {
            // Throws NullReferenceException when the original is not a PRVModel.
            this.mParameters = (original as PRVModel).mParameters;
        }

        /// <summary>
        /// The class constructor.
        /// </summary>
        public PRVModel(string unitOpId, PRVInputParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products) : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        protected internal override UnitModel DeepClone()
        {
            return new PRVModel(this);
        }

        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new();
        }


        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            // Runs first so that Output is a fresh object before EnergyLoss is assigned to it
            // below.
            ClearOutput();
            ValidateSolveInputs(this, targetStreamIds, inStreams: inStreams, modelTargetIds: targetStreamIds);
            // Only the first inlet stream is used, and any others are ignored.
            var in1 = inStreams.FirstOrDefault().DeepClone();

            // Add stream messages
            var messages = new List<Message>();

            // Because the outlet starts from the inlet, the warning branch passes the inlet state
            // through unchanged.
            var out1 = in1.DeepClone();

            // Add Condition for pressure check to give warning for expecting increase in pressure
            if (mParameters.SteamOutletPressure > in1.Pressure)
            {
                messages.Add(new Message(MessageType.Warn, ErrorStrings.Warn_PRVSteamOutletPressureGreaterThanInletSteamPressure));
            }
            else
            {
                // h2 = h1(1-energy loss) / m1
                var enthalpy = in1.HeatRate() * (1 - mParameters.EnergyLoss[Percentage.Subunit.ratio]) / in1.MassRate;

                // The outlet state is fixed by pressure and enthalpy, so temperature and vapor
                // fraction follow from it.
                var outletSteam = new Steam97(mParameters.SteamOutletPressure, enthalpy);

                // For example, a heat rate of 3000 kW at 1 kg/s with a 0.05 loss gives 2850 kJ/kg
                // at the setpoint pressure.
                out1.InitializeStream(outletSteam);
            }
            var targetIds = targetStreamIds.ToList();
            // Only the first target id is used. An empty list throws ArgumentOutOfRangeException
            // here.
            out1.Id = targetIds[0];

            // Computed on both branches, so a bypass reports zero loss.
            Output.EnergyLoss = in1.HeatRate() - out1.HeatRate();

            OutputStreams = [out1];
            Messages = messages;
        }
        /// <inheritdoc/>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            // Pressure is returned in pascals and energy loss as a ratio. Any other name throws
            // NotSupportedException.
            return parameterName switch
            {
                nameof(PRVInputParameters.SteamOutletPressure) => mParameters.SteamOutletPressure[Pressure.Subunit.pascal],
                nameof(PRVInputParameters.EnergyLoss) => mParameters.EnergyLoss[Percentage.Subunit.ratio],
                _ => throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName)),
            };
        }

        /// <inheritdoc/>
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            // Values arrive in the same units that GetControlParameterValue returns.
            switch (parameterName)
            {
                case nameof(PRVInputParameters.SteamOutletPressure):
                    // Writes into the shared parameter object, so clones of this unit also see the
                    // new setpoint.
                    mParameters.SteamOutletPressure = new Pressure(value, Pressure.Subunit.pascal);
                    break;
                case nameof(PRVInputParameters.EnergyLoss):
                    mParameters.EnergyLoss = new Percentage(value, Percentage.Subunit.ratio);
                    break;
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }
    }
}
