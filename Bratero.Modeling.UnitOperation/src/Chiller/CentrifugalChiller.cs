using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System;

namespace Bratero.Modeling.UnitOperation.Chiller
{
    /// <summary>
    /// Chiller efficiency is rated from measured flow, temperatures and power, or from regression
    /// coefficients and design power.
    /// </summary>
    public class CentrifugalChiller : ChillerBase
    {
        /// <summary>
        /// Returns electrical power per unit of heat removed. Water properties come from the steam
        /// tables at standard pressure and the mean of the inlet and outlet temperatures.
        /// </summary>
        public static PowerEfficiency ElectricalEfficiency(VolumeRate chilledWaterFlow, Temperature chilledWaterIn, Temperature chilledWaterOut, Velrirel.Numerics.SI.Power electricalConsumption)
        {
            // The mean of inlet and outlet temperature stands in for the whole stream, so the
            // properties hold only while the two stay close.
            var steam = new Steam97(Velrirel.Numerics.SI.Pressure.ISAPressure, Velrirel.Numerics.SI.Temperature.Average(chilledWaterIn, chilledWaterOut));
            // Specific volume is cast to density before multiplying. A reversed temperature pair,
            // with outlet above inlet, gives a negative duty and a negative efficiency.
            var thermalEnergyTransferred = chilledWaterFlow * (Density)steam.SpecificVolume * (steam.HeatCapacity * (chilledWaterIn - chilledWaterOut));
            return new PowerEfficiency(electricalConsumption, thermalEnergyTransferred);
        }

        /// <summary>
        /// This is the reciprocal of ElectricalEfficiency, so it gives heat removed per unit of
        /// electrical power. It fails the same way when the duty is zero.
        /// </summary>
        public static PowerEfficiency COP(VolumeRate chilledWaterFlow, Temperature chilledWaterIn, Temperature chilledWaterOut, Velrirel.Numerics.SI.Power electricalConsumption)
        {
            return ElectricalEfficiency(chilledWaterFlow, chilledWaterIn, chilledWaterOut, electricalConsumption).Reciprocal();
        }

        /// <summary>
        /// Calculates predicted COP of the Centrifugal Chiller given the appropriate regression coefficients.
        /// </summary>
        /// <param name="modelCoefficient">Set of Alpha, Beta, and Gamma regression coefficients</param>
        /// <param name="designElectricalConsumption">Power read from the READ NAMEPLATE defined in the hxdeck for the chiller</param>
        /// <param name="chillerTonnage">Chilling Load on the chiller,</param>
        /// <param name="evapOutTemp">Evaporator outlet temperature (in Kelvin)</param>
        /// <param name="condInTemp">Condenser inlet temperature (in Kelvin)</param>
        /// <param name="partialLoadRatio">Partial Load Ratio percentage of the Chiller (default is 100 %)</param>
        /// <returns>Performance of chiller in terms of COP</returns>
        public static PowerEfficiency COP(ChillerRegressionCoefficient modelCoefficient,
                                          Velrirel.Numerics.SI.Power designElectricalConsumption,
                                          Velrirel.Numerics.SI.Power chillerTonnage,
                                          Temperature evapOutTemp,
                                          Temperature condInTemp,
                                          Percentage partialLoadRatio)
        {
            //'Calculate reduced evaporator and condenser temperatures
            var reducedCondInTemp = condInTemp / Temperature.FreezingPoint;
            // Both temperatures are divided by the freezing point to get the dimensionless inputs
            // the coefficients were fitted against. For example, 280 K divided by 273.15 K gives
            // about 1.025.
            var reducedEvapOutTemp = evapOutTemp / Temperature.FreezingPoint;

            //'Perform validation for coefficients
            ValidateCoefficients(modelCoefficient);

            //'Calculate non-linear model coefficients
            double modelCoeffF1 = RunNonLinearModel(modelCoefficient.Alpha[0], modelCoefficient.Alpha[1],
                                                   modelCoefficient.Alpha[2], modelCoefficient.Alpha[3],
                                                   modelCoefficient.Alpha[4], modelCoefficient.Alpha[5],
                                                   reducedEvapOutTemp, reducedCondInTemp);

            // F2 uses the same polynomial form as F1, with Beta in place of Alpha.
            double modelCoeffF2 = RunNonLinearModel(modelCoefficient.Beta[0], modelCoefficient.Beta[1],
                                                  modelCoefficient.Beta[2], modelCoefficient.Beta[3],
                                                  modelCoefficient.Beta[4], modelCoefficient.Beta[5],
                                                  reducedEvapOutTemp, reducedCondInTemp);

            //'Power consumption calculations
            Velrirel.Numerics.SI.Power powerConsumption = 
                CalcPartialLoadEff(modelCoefficient.Gamma[0], modelCoefficient.Gamma[1], modelCoefficient.Gamma[2], partialLoadRatio[Percentage.Subunit.ratio]) 
                * designElectricalConsumption
                * modelCoeffF1
                * modelCoeffF2;
            // The result is tons of refrigeration times the load ratio, divided by kilowatts. For
            // example, 500 ton at a ratio of 1.0 and 350 kW gives about 1.43 ton/kW. A zero power
            // term divides by zero.
            // Tons per kilowatt are held as their inverse, kilowatts per ton.
            return new PowerEfficiency(
                1d / (chillerTonnage[Velrirel.Numerics.SI.Power.Subunit.ton_of_refridgeration] * partialLoadRatio[Percentage.Subunit.ratio] / powerConsumption[Velrirel.Numerics.SI.Power.Subunit.kilowatt]),
                PowerEfficiency.Subunit.kilowatt_per_ton_of_refrigeration);
        }

        /// <summary>
        /// Validates the chiller model coefficients
        /// </summary>
        /// <param name="modelCoefficient">Set of Alpha, Beta, and Gamma regression coefficients</param>
        private static void ValidateCoefficients(ChillerRegressionCoefficient modelCoefficient)
        {
            // Count is read directly, so a null coefficient list throws a null reference error
            // rather than ArgumentException.
            if (modelCoefficient.Alpha.Count != 6)
                throw new ArgumentException(ErrorStrings.InvalidNumberOfAlphaCoefficient);

            // Gamma needs exactly three terms: constant, linear and square in the load ratio.
            if (modelCoefficient.Gamma.Count != 3)
                throw new ArgumentException(ErrorStrings.InvalidNumberOfGammaCoefficient);

            // Beta is checked last, so when several lists are wrong the Alpha or Gamma message
            // wins.
            if (modelCoefficient.Beta.Count != 6)
                throw new ArgumentException(ErrorStrings.InvalidNumberOfBetaCoefficient);
        }

        /// <summary>
        /// Runs second degree polynomial to calculate and obtain F1 and F2 values used in chiller performance model
        /// </summary>
        /// <param name="Coeff0">Coefficient value at Alpha0 or Beta0 </param>
        /// <param name="Coeff1">Coefficient value at Alpha1 or Beta1 </param>
        /// <param name="Coeff2">Coefficient value at Alpha2 or Beta2 </param>
        /// <param name="Coeff3">Coefficient value at Alpha3 or Beta3 </param>
        /// <param name="Coeff4">Coefficient value at Alpha4 or Beta4 </param>
        /// <param name="Coeff5">Coefficient value at Alpha5 or Beta5 </param>
        /// <param name="reducedEvapOutTemp">Evaporator outlet temperature (in Kelvin) divided by 273.15</param>
        /// <param name="reducedCondInTemp">Condenser inlet temperature (in Kelvin) divided by 273.15</param>
        /// <returns>F1 and F2 values for chiller performance model to be used in COP calculations</returns>
        private static double RunNonLinearModel(double Coeff0, double Coeff1, double Coeff2, double Coeff3,
                                             double Coeff4, double Coeff5, double reducedEvapOutTemp, double reducedCondInTemp)
        {
            // Terms in order are constant, evap, evap squared, cond, cond squared and the cross
            // term. Coefficients must be supplied in that order.
            return 0
                         + Coeff0
                         + Coeff1 * reducedEvapOutTemp
                         + Coeff2 * Math.Pow(reducedEvapOutTemp, 2)
                         + Coeff3 * reducedCondInTemp
                         + Coeff4 * Math.Pow(reducedCondInTemp, 2)
                         + Coeff5 * reducedEvapOutTemp * reducedCondInTemp;

        }

        /// <summary>
        /// Runs second degree polynomial to calculate and obtain F3 value used in chiller performance model
        /// </summary>
        /// <param name="Gamma0">Coefficient value at Gamma0</param>
        /// <param name="Gamma1">Coefficient value at Gamma1</param>
        /// <param name="Gamma2">Coefficient value at Gamma2</param>
        /// <param name="partialLoadRatio">The partial load ratio percentage of the chiller, default is typically 100 %</param>
        /// <returns>F3 value to be used in chiller performance model</returns>
        private static double CalcPartialLoadEff(double Gamma0, double Gamma1, double Gamma2, double partialLoadRatio)
        {
            // The ratio is used as it stands in Subunits, so the Gamma fit must share its scale,
            // whether that is a fraction or a percent.
            return 0
                            + (Gamma0
                            + Gamma1 * partialLoadRatio
                            + Gamma2 * Math.Pow(partialLoadRatio, 2));
        }
    }
}
