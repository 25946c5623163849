/*
 * Raises one inlet stream to a set outlet pressure and reports the power this takes. Solve clears
 * Output, validates the inputs, mixes any products into the first inlet and re-initialises a
 * stream that has vapour. It then either bypasses, when the inlet is already at the target, or
 * derives the outlet state from the inlet heat rate plus the added pump power. Control loops read
 * and write OutletPressure and the two efficiencies by name through the get and set methods, which
 * change mParameters.
 */
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.Pump
{
    /// <summary>
    /// Represents the Pump unit operation.
    /// </summary>
    public class PumpModel : UnitModel
    {
        #region Private Field Members

        private PumpParameters mParameters;
        /// <summary>
        /// An inlet within 0.01 Pa of the outlet setpoint counts as already there, so Solve
        /// bypasses instead of computing a near-zero lift.
        /// </summary>
        private readonly DifferentialPressure PRESSURE_TOLERANCE = new(0.01, DifferentialPressure.Subunit.pascal);

        #endregion

        public PumpModel(UnitModel original) : base(original)
        {
            // The original must be a PumpModel. Any other UnitModel makes the cast null, and the
            // field access then throws.
            mParameters = (original as PumpModel).mParameters;
        }

        public PumpModel(string unitOpId, PumpParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products) : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        /// <summary>
        /// Returns the set of output parameters from solve()
        /// </summary>
        public PumpOutputParameters Output { get; set; }

        protected internal override UnitModel DeepClone() => new PumpModel(this);

        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            // A fresh Output means a bypassed Solve does not keep PowerInput or
            // TemperatureDifference from an earlier run.
            Output = new PumpOutputParameters();
        }

        /// <summary>
        /// Validate the inputs to this unit
        /// </summary>
        /// <param name="model">The unit to validate</param>
        /// <param name="modelTargetIds">The target stream ids in the solver model.</param>
        protected override void ValidateSolveInputs(UnitModel model, IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams, IEnumerable<string> modelTargetIds, int minInputStreams = -1, int maxInputStreams = -1)
        {
            base.ValidateSolveInputs(model, targetStreamIds, inStreams, modelTargetIds, minInputStreams, maxInputStreams);

            // Motor efficiency is a divisor for both head efficiency and reported power in Solve,
            // so zero is rejected before any arithmetic.
            if (mParameters.MotorEffiency == Percentage.Zero)
            {
                throw new ArgumentException(ErrorStrings.Error_PumpMotorEfficiencyMissing, nameof(PumpParameters.MotorEffiency));
            }
        }

        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();
            ValidateSolveInputs(this, targetStreamIds, inStreams: inStreams, modelTargetIds: targetStreamIds);
            var in1 = inStreams.FirstOrDefault().DeepClone();

            if (Products.Any())
            {
                in1 = MixProducts(in1, Products, ProductStreams);
            }

            in1.SpeciateByH();

            // Add stream messages
            var messages = new List<Message>();

            // Steam properties at inlet pressure and temperature
            var steamTemperature = new Steam97(in1.Pressure, in1.Temperature);

            // Head efficiency is total efficiency divided by motor efficiency. For example, a
            // total of 0.6 and a motor of 0.8 give 0.75.
            Output.PumpHeadEfficiency = new Percentage(mParameters.TotalEfficiency / mParameters.MotorEffiency, Percentage.Subunit.ratio);

            if (in1.VaporFraction > 0)
            {
                steamTemperature = new Steam97(in1.Temperature, 0);
                // The warning chosen depends on whether the inlet pressure is below the pressure
                // of the steam state built at the inlet temperature.
                if (in1.Pressure < steamTemperature.Pressure)
                {
                    messages.Add(new Message(MessageType.Warn, ErrorStrings.Warn_PumpVaporFractionGreaterThanZero));
                }
                else
                {
                    messages.Add(new Message(MessageType.Warn, ErrorStrings.Warn_PumpVaporFractionSetToZero));
                }

                // From here steamTemperature holds this rebuilt state, and its enthalpy becomes
                // the baseline for the power calculation.
                in1.Initialize(steamTemperature);
                in1.SpeciateByH();
            }
            var out1 = in1.DeepClone();
            out1.Id = targetStreamIds.First();

            // When bypassed, out1 stays as the inlet state, and Output carries only
            // PumpHeadEfficiency.
            if (in1.Pressure > mParameters.OutletPressure || DifferentialPressure.Abs(mParameters.OutletPressure - in1.Pressure) < PRESSURE_TOLERANCE)
            {
                // Pump operation bypassed
                messages.Add(new Message(MessageType.Warn, ErrorStrings.Warn_PumpOperationBypassed));
            }
            else
            {
                var pressureStream = new Steam97(mParameters.OutletPressure, in1.Temperature);
                // The enthalpy rise from the inlet state to the outlet pressure at inlet
                // temperature, times mass rate, divided by head efficiency, gives the fluid power.
                // For example, 2 kJ/kg at 10 kg/s with 0.75 efficiency gives about 26.7 kW.
                var powerInput = (pressureStream.Enthalpy - steamTemperature.Enthalpy) * in1.MassRate / Output.PumpHeadEfficiency[Percentage.Subunit.ratio];
                // Outlet specific enthalpy is the inlet heat rate plus the fluid power, spread
                // over the outlet mass rate. The outlet state is then fixed by this enthalpy and
                // the outlet pressure.
                var enthalpyOut = (in1.HeatRate() +  powerInput) / out1.MassRate;
                var out1Steam = new Steam97(mParameters.OutletPressure, enthalpyOut);
                out1.Initialize(out1Steam);
                Output.TemperatureDifference = out1.Temperature - in1.Temperature;
                // Motor power is fluid power divided by motor efficiency. For example, 26.7 kW at
                // 0.8 gives about 33.3 kW.
                Output.PowerInput = powerInput / mParameters.MotorEffiency[Percentage.Subunit.ratio];
            }

            OutputStreams = [out1];
            Messages = messages;
        }

        /// <summary>
        /// Values come back in pascal and ratio, the same units SetControlParameterValue expects.
        /// Any other name throws NotSupportedException.
        /// </summary>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            return parameterName switch
            {
                nameof(PumpParameters.OutletPressure) => mParameters.OutletPressure[Pressure.Subunit.pascal],
                nameof(PumpParameters.TotalEfficiency) => mParameters.TotalEfficiency[Percentage.Subunit.ratio],
                nameof(PumpParameters.MotorEffiency) => mParameters.MotorEffiency[Percentage.Subunit.ratio],
                _ => throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName)),
            };
        }

        /// <summary>
        /// Writes straight into mParameters, so the next Solve and the check in ValidateSolveInputs
        /// see the new value. Setting MotorEffiency to 0 makes that next Solve throw.
        /// </summary>
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case nameof(PumpParameters.OutletPressure):
                    mParameters.OutletPressure = new Pressure(value, Pressure.Subunit.pascal);
                    break;
                case nameof(PumpParameters.TotalEfficiency):
                    mParameters.TotalEfficiency = new Percentage(value, Percentage.Subunit.ratio);
                    break;
                case nameof(PumpParameters.MotorEffiency):
                    mParameters.MotorEffiency = new Percentage(value, Percentage.Subunit.ratio);
                    break;
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }
    }
}
