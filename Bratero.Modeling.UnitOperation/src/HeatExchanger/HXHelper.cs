/*
 * Computes the temperature differences at both ends of a heat exchanger and their log-mean, and
 * derives overall heat transfer coefficients from a duty or heat flux and that mean.
 * TemperatureCalculations validates the four stream temperatures and picks end pairings from the
 * flow direction. It returns the log-mean and hands the outlet-end difference back through an out
 * parameter. The UValue overloads divide heat flux by the corrected mean difference, so callers
 * feed the result of TemperatureCalculations into them, as PlateFrame does.
 */
using System;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.HeatExchanger
{
    public static class HXHelper
    {
        /// <summary>
        /// In cooling mode the coolant must warm up, the process must cool down, and the process
        /// must enter hotter than the coolant; otherwise ArgumentOutOfRangeException names the
        /// offending argument. Heating mode skips these checks. Counter-current example, process
        /// 80→40 and coolant 20→30: inDeltaT = 80−30 = 50, outDeltaT = 40−20 = 20, result
        /// (50−20)/ln(2.5) ≈ 32.7.
        /// </summary>
        public static TemperatureInterval TemperatureCalculations(Temperature processIn, Temperature processOut, Temperature coolingIn, Temperature coolingOut, out TemperatureInterval outDeltaT, CoolingDirection current = CoolingDirection.CounterCurrent, TemperatureInterval designDeltaT = default, bool IsCooling = true)
        {
            if (IsCooling)
            {
                if (coolingIn >= coolingOut)
                {
                    throw new ArgumentOutOfRangeException(nameof(coolingOut), string.Format(Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(coolingOut), nameof(coolingIn)));
                }
                else if (processIn <= processOut)
                {
                    throw new ArgumentOutOfRangeException(nameof(processIn), string.Format(Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(processIn), nameof(processOut)));
                }
                else if (processIn <= coolingIn)
                {
                    throw new ArgumentOutOfRangeException(nameof(processIn), string.Format(Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(processIn), nameof(coolingIn)));
                }
            }
            TemperatureInterval inDeltaT;
            // Counter-current pairs each inlet with the other stream's outlet, while co-current
            // pairs the two inlets and the two outlets. The heating branches reverse the
            // subtraction so the differences stay positive when the coolant side is the hotter
            // one.
            if (current == CoolingDirection.CounterCurrent)
            {
                if (IsCooling)
                {

                    inDeltaT = processIn - coolingOut;
                    outDeltaT = processOut - coolingIn;
                }
                else
                {
                    inDeltaT = coolingIn - processOut;
                    outDeltaT = coolingOut - processIn;
                }

            }
            else
            {
                if (IsCooling)
                {
                    inDeltaT = processIn - coolingIn;
                    outDeltaT = processOut - coolingOut;
                }
                else
                {
                    inDeltaT = coolingIn - processIn;
                    outDeltaT = coolingOut - processOut;
                }
            }
            // When a design difference is given, the outlet-end difference is floored at a quarter
            // of it. For example, design 20 K lifts an outlet difference of 3 K to 5 K. This also
            // lifts a negative outlet difference past the positivity check below.
            if (designDeltaT != default && outDeltaT < 0.25 * designDeltaT)
            {
                outDeltaT = 0.25 * designDeltaT;
            }
            // A non-positive end difference would make the logarithm undefined, so it is reported
            // as OverflowException.
            if (outDeltaT <= TemperatureInterval.Zero)
            {
                throw new OverflowException(string.Format(Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(outDeltaT), TemperatureInterval.Zero));
            }
            // Equal end differences make the log-mean formula 0/0, so that case returns the common
            // difference, which is its limit, instead of NaN.
            if (inDeltaT == outDeltaT)
            {
                return outDeltaT;
            }
            // This check comes after the equality shortcut, since equal ends have already passed
            // the outlet check.
            if (inDeltaT <= TemperatureInterval.Zero)
            {
                throw new OverflowException(string.Format(Resources.ErrorStrings.HeatExchangerGreaterThanMessage, nameof(inDeltaT), TemperatureInterval.Zero));
            }
            return (inDeltaT - outDeltaT) / Math.Log(inDeltaT / outDeltaT);
        }

        /// <summary>
        /// U = flux / (F × LMTD). For example, 3000 W/m² over 30 K with F = 1 gives 100 W/m²·K, and
        /// F = 0.9 raises it to about 111.
        /// </summary>
        public static HeatTransferCoefficient UValue(HeatFlux heatFlux, TemperatureInterval lmtd, double correctionFactor = 1)
        {
            return heatFlux / (correctionFactor * lmtd);

        }

        /// <summary>
        /// Converts duty to flux per unit area before applying the same formula.
        /// </summary>
        public static HeatTransferCoefficient UValue(Power heatDuty, Area heatTransferArea, TemperatureInterval lmtd, double correctionFactor = 1)
        {
            return UValue(heatDuty / heatTransferArea, lmtd, correctionFactor);
        }

        /// <summary>
        /// Wraps the cooling-water flow and pressure drop in a HeatExchangerFouling_CFactor.
        /// </summary>
        public static HeatExchangerFouling_CFactor CFactor(VolumeRate coolingWaterFlow, DifferentialPressure pressureDrop)
        {
            return new HeatExchangerFouling_CFactor(coolingWaterFlow, pressureDrop);
        }

        /// <summary>
        /// Duty of condensing steam is latent heat times mass rate, e.g. 0.5 kg/s × 2000 kJ/kg =
        /// 1000 kW.
        /// </summary>
        public static Power GetHeatDuty(MassRate steamMassRate, SpecificEnthalpy steamLatentHeat)
        {
            return steamLatentHeat * steamMassRate;
        }
    }
}
