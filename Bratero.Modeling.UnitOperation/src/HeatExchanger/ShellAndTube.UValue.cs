using System;
using Velrirel.Numerics.SI;
using Velrirel.Steam;

namespace Bratero.Modeling.UnitOperation.HeatExchanger
{
    public partial class ShellAndTube
    {
        private static readonly SpecificHeatCapacity SPECIFIC_HEAT_WATER = new SpecificHeatCapacity(4.182, SpecificHeatCapacity.Subunit.kilojoule_per_kilogram_kelvin);

        /// <summary>
        /// Actual U-value of the exchanger. With no outlet state the duty is the sensible heat of
        /// the water side (the cooling water when isCooling, else the process water), with the
        /// density of the inlet state; with an outlet state (condensing steam) it is the process
        /// flow, as condensate, times the enthalpy drop from inlet to outlet. Also stores
        /// ActualHeatDuty, CalculatedHeatFlux, NITD, LMTD, SkinTemperature and CleanlinessFactor.
        /// </summary>
        private HeatTransferCoefficient UValue(Steam97 inlet, Steam97 outlet, bool isCooling)
        {
            if (inlet == null)
                throw new ArgumentNullException(nameof(inlet));

            var specs = ActualHXOperationalSpecs;
            if (outlet == null)
            {
                var flow = isCooling ? specs.CoolingWaterInFlow : specs.ProcessFlowRate;
                var deltaT = isCooling ? specs.CoolingWaterOut - specs.CoolingWaterIn : specs.ProcessIn - specs.ProcessOut;
                ActualHeatDuty = flow * (Density)inlet.SpecificVolume * (SPECIFIC_HEAT_WATER * deltaT);
            }
            else
            {
                ActualHeatDuty = specs.ProcessFlowRate * (Density)outlet.SpecificVolume * (inlet.Enthalpy - outlet.Enthalpy);
            }

            var area = HeatTransferArea ?? TubeDimension.OuterCircumference * TubeLength * Tubes;
            CalculatedHeatFlux = ActualHeatDuty / area;
            NITD = (specs.ProcessIn - specs.CoolingWaterIn) / CalculatedHeatFlux;
            LMTD = HXHelper.TemperatureCalculations(specs.ProcessIn, specs.ProcessOut, specs.CoolingWaterIn, specs.CoolingWaterOut,
                out TemperatureInterval _, CoolingDirection, IsCooling: isCooling);
            SkinTemperature = CalcSkinTemperature();

            var uValue = HXHelper.UValue(CalculatedHeatFlux, LMTD, specs.CorrectionFactor);
            // Cleanliness is the actual over the ideal U-value, capped at 1; unknown without an ideal value.
            CleanlinessFactor = specs.IdealUValue > HeatTransferCoefficient.Zero
                ? new Percentage(Math.Min(1d, uValue / specs.IdealUValue), Percentage.Subunit.ratio)
                : new Percentage(double.NaN, Percentage.Subunit.ratio);
            return uValue;
        }
    }
}
