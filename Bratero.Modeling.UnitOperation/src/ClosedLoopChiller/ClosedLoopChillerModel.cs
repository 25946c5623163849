/*
 * Models a closed-loop chiller that takes one feed stream and sets its outlet enthalpy, and so its
 * temperature, from the chosen calculation mode. Solve resets Output, checks the inputs, mixes any
 * products into a copy of the feed and speciates it. CalculateChillerOutput then fills Output's
 * heat added and outlet enthalpy. The outlet stream is rebuilt from steam properties at feed
 * pressure and that enthalpy, and its temperature is copied back into Output. Control loops read
 * and write the parameters by name through Get/SetControlParameterValue.
 */
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Clarifier;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.ClosedLoopChiller
{
    public class ClosedLoopChillerModel : UnitModel
    {
        #region member
        /// <summary>
        /// Clones made through DeepClone share this same object, so a SetControlParameterValue call
        /// on one instance changes the parameters every clone reads.
        /// </summary>
        private ClosedLoopChillerParameters mParameters;

        /// <summary>
        /// ClearOutput replaces this with a fresh instance at the start of each Solve, so results
        /// from an earlier solve never carry over.
        /// </summary>
        public ClosedLoopChillerOutputParameters Output
        {
            get; set;
        }
        #endregion

        #region constructors
        public ClosedLoopChillerModel(string id,
            ClosedLoopChillerParameters parameters,
            IEnumerable<BaseControlLoop> controlLoops = null,
            params Product[] products) : base(id, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        /// <summary>
        /// Copies only the parameters reference; the clone gets its own Output when it next solves
        /// and ClearOutput runs.
        /// </summary>
        private ClosedLoopChillerModel(UnitModel original) : base(original)
        {
            this.mParameters = (original as ClosedLoopChillerModel).mParameters;
        }
        #endregion
        #region UnitModelAbstract implementations

        protected internal override UnitModel DeepClone()
        {
            return new ClosedLoopChillerModel(this);
        }

        /// <summary>
        /// Extends the base reset with a new Output object. If CalculationMode matches no case,
        /// Output keeps these defaults.
        /// </summary>
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new ClosedLoopChillerOutputParameters();
        }

        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput(); // <= resets output fields to defaults
            // Exactly one input stream is allowed.
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, minInputStreams: 1, maxInputStreams: 1);

            // Mix out
            Stream mixedCloneInStream;
            if (inStreams.Count() > 1)
            {
                mixedCloneInStream = UnitModel.Mix(inStreams.ToList());
            }
            else
            {
                // The feed is cloned so that mixing in products and speciating do not change the
                // caller's stream.
                mixedCloneInStream = inStreams.FirstOrDefault().DeepClone();
            }


            // Add products
            if (Products.Any())
            {
                mixedCloneInStream = UnitModel.MixProducts(mixedCloneInStream, this.Products, ProductStreams);
            }

            // ensure species are balanced
            mixedCloneInStream.SpeciateByH();

            // Initialize actual outlet properties
            Stream outStream = mixedCloneInStream.DeepClone();
            // The single outlet takes the first target id.
            outStream.Id = targetStreamIds.First();

            // This is the inlet heat rate after products are mixed in. The HeatAdded and
            // ClosedLoopHeatLoss modes add their heat to it.
            Power energyInlet = mixedCloneInStream.HeatRate();

            CalculateChillerOutput(mixedCloneInStream, energyInlet);
            // The outlet state comes from feed pressure and the computed enthalpy, so pressure
            // passes through unchanged and temperature follows from enthalpy. In OutletTemperature
            // mode this recomputes the temperature that was requested.
            Steam97 steamProps = new Steam97(mixedCloneInStream.Pressure, Output.OutletEnthalpy);
            outStream.Initialize(steamProps);
            Output.OutletTemperature = outStream.Temperature;

            // Messages is reset to an empty list; this unit adds no messages.
            Messages = new List<Message>();

            OutputStreams = new[] { outStream };
        }

        /// <summary>
        /// Values are returned in m³/s, °C and W, the same units SetControlParameterValue reads, so
        /// a value read can be written back with no conversion. An unknown name throws
        /// NotSupportedException.
        /// </summary>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            switch (parameterName)
            {
                case nameof(ClosedLoopChillerParameters.ChilledWaterFlowRate):
                    return mParameters.ChilledWaterFlowRate[VolumeRate.Subunit.cubic_meter_per_second];
                case nameof(ClosedLoopChillerParameters.ChilledWaterInletTemperature):
                    return mParameters.ChilledWaterInletTemperature[Temperature.Subunit.Celsius];
                case nameof(ClosedLoopChillerParameters.ChilledWaterOutletTemperature):
                    return mParameters.ChilledWaterOutletTemperature[Temperature.Subunit.Celsius];
                case nameof(ClosedLoopChillerParameters.HeatAdded):
                    return mParameters.HeatAdded[Power.Subunit.watt];
                case nameof(ClosedLoopChillerParameters.OutletTemperature):
                    return mParameters.OutletTemperature[Temperature.Subunit.Celsius];
                default:
                    throw new NotSupportedException(String.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case nameof(ClosedLoopChillerParameters.ChilledWaterInletTemperature):
                    mParameters.ChilledWaterInletTemperature = new Temperature(value, Temperature.Subunit.Celsius);
                    break;
                case nameof(ClosedLoopChillerParameters.ChilledWaterOutletTemperature):
                    mParameters.ChilledWaterOutletTemperature = new Temperature(value, Temperature.Subunit.Celsius);
                    break;
                case nameof(ClosedLoopChillerParameters.ChilledWaterFlowRate):
                    mParameters.ChilledWaterFlowRate = new VolumeRate(value, VolumeRate.Subunit.cubic_meter_per_second);
                    break;
                case nameof(ClosedLoopChillerParameters.HeatAdded):
                    mParameters.HeatAdded = new Power(value, Power.Subunit.watt);
                    break;
                case nameof(ClosedLoopChillerParameters.OutletTemperature):
                    mParameters.OutletTemperature = new Temperature(value, Temperature.Subunit.Celsius);
                    break;
                default:
                    throw new NotSupportedException(String.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        #endregion
        #region helpers

        /// <summary>
        /// Calculates the outlet enthalpy and the heat added for the selected calculation mode.
        /// </summary>
        /// <param name="inStream"></param>
        /// <param name="energyInlet"></param>
        private void CalculateChillerOutput(Stream inStream, Power energyInlet)
        {

            ClosedLoopChillerCalculationMode mode = mParameters.CalculationMode;

            // The switch has no default, so an unlisted mode leaves OutletEnthalpy at its default
            // from ClearOutput.
            switch (mode)
            {
                // The outlet enthalpy is (Q + inlet heat rate) / mass rate. For example, 100 kW
                // added to a 400 kW feed at 2 kg/s gives 250 kJ/kg.
                case ClosedLoopChillerCalculationMode.HeatAdded:
                    Output.HeatAdded = mParameters.HeatAdded;
                    // Total feed and heat added energy
                    Output.OutletEnthalpy = (mParameters.HeatAdded + energyInlet) / inStream.MassRate;
                    break;
                // Enthalpy is looked up at feed pressure and the target temperature. Heat added is
                // that enthalpy minus the feed's specific enthalpy, times the mass rate. For
                // example, 2 kg/s going from 250 to 200 kJ/kg gives −100 kW.
                case ClosedLoopChillerCalculationMode.OutletTemperature:
                    Output.OutletTemperature = mParameters.OutletTemperature;
                    Steam97 steamProps = new Steam97(inStream.Pressure, Output.OutletTemperature);
                    Output.OutletEnthalpy = steamProps.Enthalpy;
                    // Calculate amount of heat ADDED here, NEGATIVE implies a heat loss.
                    Output.HeatAdded = (Output.OutletEnthalpy - inStream.SpecificEnthalpy) * inStream.MassRate;
                    break;
                // Heat added is chilled-water volume rate × standard water density × (inlet −
                // outlet temperature) × Cp. When the chilled water leaves warmer than it enters,
                // the result is negative and the outlet enthalpy drops below the feed's.
                case ClosedLoopChillerCalculationMode.ClosedLoopHeatLoss:
                    Output.HeatAdded = mParameters.ChilledWaterFlowRate * Density.STANDARD_WATER() * ((mParameters.ChilledWaterInletTemperature - mParameters.ChilledWaterOutletTemperature) * WaterProperties.Cp);
                    Output.OutletEnthalpy = (Output.HeatAdded + energyInlet) / inStream.MassRate;
                    break;

            }

        }
        #endregion

    }
}
