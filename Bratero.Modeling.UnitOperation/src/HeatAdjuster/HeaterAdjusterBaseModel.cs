/*
 * Base model for heaters and adjusters that turns one feed stream, plus any mixed-in products,
 * into one outlet stream with a set thermal state. Solve clones the feed, mixes in products and
 * builds the outlet steam state from a positive target temperature, or otherwise from a specific
 * enthalpy. That enthalpy may first be derived from the heat duty through the subclass hook
 * CalculateOutletHeatContent. Subclasses also validate the target and compute the duty. Control
 * loops can read and write only the target temperature.
 */
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.HeatAdjuster
{
    public abstract class HeaterAdjusterBaseModel : UnitModel
    {
        /// <summary>
        /// The copy constructor assigns this same parameters object to the copy, so both models
        /// share it. Solve may overwrite its Enthalpy, and SetControlParameterValue overwrites its
        /// TargetTemperature.
        /// </summary>
        protected HeatAdjusterParameters mParameters;

        /// <summary>
        /// Replaced on every Solve, then filled with the resulting outlet temperature and specific
        /// enthalpy.
        /// </summary>
        public HeatAdjusterParameters Output
        {
            get;
            set;
        }

        public HeaterAdjusterBaseModel(UnitModel original)
            : base(original)
        {
            mParameters = (original as HeaterAdjusterBaseModel).mParameters;
        }

        protected HeaterAdjusterBaseModel(string unitOpId, params Product[] products)
            : base(unitOpId, products)
        {

        }

        public HeaterAdjusterBaseModel(string unitOpId,
            HeatAdjusterParameters parameters,
            IEnumerable<BaseControlLoop> controlLoops = null,
            params Product[] products)
            : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();
            Output = new HeatAdjusterParameters();
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);

            // This unmixed clone of the first inlet is kept for validation, heat content and duty.
            // The outlet is built from a separate clone.
            Stream feedStream = inStreams.FirstOrDefault().DeepClone();

            List<Message> messages = new List<Message>();

            Stream outStream = inStreams.FirstOrDefault().DeepClone();
            if (Products.Any())
            {
                outStream = MixProducts(outStream, Products, ProductStreams);
            }

            outStream.SpeciateByH();
            outStream.Id = targetStreamIds.First();
            ValidateTargetTemperature(messages, feedStream.Temperature);

            Steam97 streamSteam;
            // A positive target temperature takes precedence. Zero or below means none was given,
            // so the outlet state comes from enthalpy instead.
            if (mParameters.TargetTemperature > Temperature.Zero)
            {
                streamSteam = new Steam97(outStream.Pressure, mParameters.TargetTemperature);
            }
            else
            {
                if (mParameters.HeatDuty > Power.Zero)
                {
                    // Derived enthalpy divides by the feed's mass rate, not the mixed outlet's.
                    // For example, 500 kW over 2 kg/s gives 250 kJ/kg. With no positive duty, the
                    // enthalpy already stored in the parameters is used unchanged.
                    Power feedHeatContent = feedStream.HeatRate();
                    Power outletHeatContent = CalculateOutletHeatContent(feedHeatContent);
                    mParameters.Enthalpy = outletHeatContent / feedStream.MassRate;
                }
                streamSteam = new Steam97(outStream.Pressure, mParameters.Enthalpy);
            }
            outStream.Initialize(streamSteam);

            // This runs after Initialize, so the subclass sees the outlet's final state.
            CalculateHeatDuty(feedStream, outStream);

            Output.TargetTemperature = outStream.Temperature;
            Output.Enthalpy = outStream.SpecificEnthalpy;

            OutputStreams = new[] { outStream };
            Messages = messages;
        }

        protected abstract void ValidateTargetTemperature(List<Message> messages, Temperature feedTemperature);
        protected abstract void CalculateHeatDuty(Stream feedStream, Stream outStream);
        protected abstract Power CalculateOutletHeatContent(Power feedHeatContent);

        protected internal override double? GetControlParameterValue(string parameterName)
        {
            // Only TargetTemperature is exposed to control loops, read in kelvin. Any other name
            // throws NotSupportedException.
            if (parameterName == nameof(HeatAdjusterParameters.TargetTemperature))
            {
                return mParameters.TargetTemperature[Temperature.Subunit.kelvin];
            }
            else
            {
                throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            if (parameterName == nameof(HeatAdjusterParameters.TargetTemperature))
            {
                // A positive value written here makes the next Solve take the temperature branch.
                mParameters.TargetTemperature = new Temperature(value);
            }
            else
            {
                throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }
    }
}
