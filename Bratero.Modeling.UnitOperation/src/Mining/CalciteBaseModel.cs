/*
 * Computes a calcite inhibitor dose in ppm from the fields set in the constructor.
 * GetPTPAdjustedBasisInhibitorDose holds the main rule, and the other helpers feed it. Each helper
 * recomputes the temperature-adjusted residence time from the same fields, so the helpers agree on
 * it and can be called in any order. Up to 1800 adjusted seconds, the dose comes from a
 * two-variable polynomial that is joined to a shifted exponential model above a connection SR and
 * to a straight line below SR 150. Above 1800 seconds, the same three pieces are evaluated at 1800
 * and 3600 seconds and blended linearly. The two public dosage methods scale that dose by product
 * factors.
 */
using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;
using System;
namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// Calcite inhibitor basis dose from residence time, temperature and calcite SR, joining
    /// several fitted curves at connection SRs and blending across residence time bands.
    /// </summary>
    public class CalciteBaseModel
    {
        /// <summary>
        /// Supplies the CalcitePTPDiff shift of the connection SRs, the calcite J factor and the
        /// total actives.
        /// </summary>
        private ProductInfo mProduct;
        /// <summary>
        /// Read in seconds before the temperature multiplier is applied.
        /// </summary>
        private Time mResidenceTime;
        private double mCalciteSR;
        /// <summary>
        /// Read in Celsius by the temperature multiplier.
        /// </summary>
        private Temperature mInputTemp;
        private double mTSSInppm;
        /// <summary>
        /// Coefficients AA9 to AA15 are the constant through sixth-order terms of
        /// GetLineZeroDoseInterceptSR.
        /// </summary>
        private const double COEFFICIENT_AA9 = 44.9528;
        private const double COEFFICIENT_AA10 = 0.0779726;
        private const double COEFFICIENT_AA11 = -0.000129521;
        private const double COEFFICIENT_AA12 = 9.04298 * 1e-8;
        private const double COEFFICIENT_AA13 = -3.4265 * 1e-11;
        private const double COEFFICIENT_AA14 = 6.63332 * 1e-15;
        private const double COEFFICIENT_AA15 = -5.12881 * 1e-19;
        /// <summary>
        /// Used as the zero-dose intercept SR when the adjusted time is below 225 seconds. It is
        /// about 56.88, close to the polynomial's value of about 56.886 at 225, so the switch has
        /// almost no step.
        /// </summary>
        private const double COEFFICIENT_AA3 = 56.88026660632910;
        /// <summary>
        /// Lower SR bound of the polynomial model; below it the dose follows a straight line.
        /// </summary>
        private const int SR_150 = 150;
        private const int RT_1800 = 1800;
        private const int RT_3600 = 3600;
        /// <summary>
        /// At or below this many adjusted seconds, no percentage reduction is applied to the
        /// polynomial dose.
        /// </summary>
        private const int RT_599 = 599;
        /// <summary>
        /// Coefficients of CalculateNewMiddleModelBaseDose, in the term order listed there.
        /// </summary>
        private const double NEW_MIDDLEMODEL_COEFFICIENT1 = 5.87313;
        private const double NEW_MIDDLEMODEL_COEFFICIENT2 = -0.002607;
        private const double NEW_MIDDLEMODEL_COEFFICIENT3 = -0.123523;
        private const double NEW_MIDDLEMODEL_COEFFICIENT4 = 0.000048;
        private const double NEW_MIDDLEMODEL_COEFFICIENT5 = 2.43596e-06;
        private const double NEW_MIDDLEMODEL_COEFFICIENT6 = 0.000981;
        private const double NEW_MIDDLEMODEL_COEFFICIENT7 = -8.71263e-09;
        private const double NEW_MIDDLEMODEL_COEFFICIENT8 = -3.12398e-07;
        private const double NEW_MIDDLEMODEL_COEFFICIENT9 = -1.35154e-09;
        private const double NEW_MIDDLEMODEL_COEFFICIENT10 = -3.51467e-06;
        private const double NEW_MIDDLEMODEL_COEFFICIENT11 = -4.75212e-11;
        private const double NEW_MIDDLEMODEL_COEFFICIENT12 = 9.75195e-12;
        private const double NEW_MIDDLEMODEL_COEFFICIENT13 = 1.26291e-09;
        private const double NEW_MIDDLEMODEL_COEFFICIENT14 = 9.4017e-15;
        private const double NEW_MIDDLEMODEL_COEFFICIENT15 = 6.35283e-09;
        private const double NEW_MIDDLEMODEL_COEFFICIENT16 = 8.93641e-15;
        private const double NEW_MIDDLEMODEL_COEFFICIENT17 = -1.11869e-15;
        private const double NEW_MIDDLEMODEL_COEFFICIENT18 = -1.97503e-15;
        private const double NEW_MIDDLEMODEL_COEFFICIENT19 = -1.57481e-12;
        private const double NEW_MIDDLEMODEL_COEFFICIENT20 = 5.19274e-17;
        private const double NEW_MIDDLEMODEL_COEFFICIENT21 = -4.32933e-12;

        /// <summary>
        /// Only stores the inputs, with no checks; the fields never change afterwards, so repeated
        /// calls return the same dose.
        /// </summary>
        public CalciteBaseModel(ProductInfo product, Time residenceTime, double calciteSR, Temperature temperature, double TSSInppm)
        {
            mResidenceTime = residenceTime;
            mCalciteSR = calciteSR;
            mInputTemp = temperature;
            mProduct = product;
            mTSSInppm = TSSInppm;
        }

        /// <summary>
        /// This dose applies the calcite J factor but not active fraction; the variant below also
        /// divides by active fraction.
        /// </summary>
        public Dosage CalculateProductDosage()
        {
            return new Dosage((GetPTPAdjustedBasisInhibitorDose() * mProduct.CalciteJFactor), SpeciesSubunit.Ppm);
        }

        public Dosage CalculateProductDosageUnAdjTSSAndMn()
        {
            // With 30% actives the ratio is 0.3, so a J-adjusted dose of 3 becomes 10. A zero
            // ratio yields an infinite or NaN double.
            return new Dosage((GetPTPAdjustedBasisInhibitorDose() * mProduct.CalciteJFactor) / GetProductActivesRatio(), SpeciesSubunit.Ppm);
        }

        /// <summary>
        /// Residence time is temperature-adjusted first, and every branch and helper uses that
        /// adjusted time.
        /// </summary>
        public double GetPTPAdjustedBasisInhibitorDose()
        {
            // Helpers recompute this value from the same fields, so it matches what they use.
            double tempAdjustedRTInSeconds = GetTemperatureAdjustedRTInSeconds();

            // Up to 1800 adjusted seconds the dose comes from a single model for that time; above
            // it, doses at 1800 and 3600 are blended.
            if (tempAdjustedRTInSeconds <= RT_1800)
            {
                // Depends on adjusted time: at 400 s with a zero offset, -20 + 287 gives 267.
                double oldRTConnectionSR = GetNewMiddleToOldMiddleModelConnectionSR();
                // Strictly greater, so an SR equal to the connection falls through to the
                // polynomial branch.
                if (mCalciteSR > oldRTConnectionSR)
                {
                    // Above the connection SR the old-model curve is shifted by its value at the
                    // connection, so the two curves meet there without a step.
                    return GetNewMidDoseAtOldMidConnectSR() + (GetOldMidModelDoseAtSRAndRT(oldRTConnectionSR, tempAdjustedRTInSeconds) - GetOldMidDoseAtConnectionSR());
                }
                else if (mCalciteSR < SR_150)
                {
                    // Polynomial dose at SR 150 for the current adjusted time; this is the line's
                    // starting point.
                    double val1 = GetNewMiddleModelDose(SR_150);
                    // Below SR 150 the dose is extended along a straight line from its SR 150
                    // value, and never goes below the fixed line dose.
                    double val2 = val1 + ((SR_150 - mCalciteSR) * GetLineSlopeDoseBasedOnRT(val1));
                    // Floor that the extended line may not drop below.
                    double val4 = GetSR90LineDoseInPpm();

                    if (val2 > val4)
                        return val2;
                    else
                        return val4;
                }
                else
                {
                    // SR between 150 and the connection SR inclusive uses the polynomial directly.
                    return GetNewMiddleModelDose(mCalciteSR);
                }
            }
            else
            {
                // val1 is the dose at 1800 seconds and val2 the dose at 3600 seconds, chosen by
                // the same SR bands as above.
                double val1, val2;
                // Beyond 720 seconds, the time-dependent connection SR equals this fixed value, so
                // both branches split at the same SR.
                if (mCalciteSR > GetOldMidToNewMidConnectSR())
                {
                    val1 = GetCoefficentForCalciteSRGreaterThanConnectSR(RT_1800);
                    val2 = GetCoefficentForCalciteSRGreaterThanConnectSR(RT_3600);
                }
                else if (mCalciteSR < SR_150)
                {
                    val1 = GetCoefficientForCalciteSRLessThan150(RT_1800);
                    val2 = GetCoefficientForCalciteSRLessThan150(RT_3600);
                }
                else
                {
                    // Its 3.481832% cut equals the time-based percentage formula evaluated at 1800
                    // seconds.
                    val1 = GetNewMiddleModelDoseAtSRAndRT_BP2();
                    val2 = NewMiddleModelDoseAtSRRT();
                }
                // Linear weight between 1800 and 3600 seconds: 2700 gives half of each. Above 3600
                // the weights leave that range and extrapolate.
                return ((RT_3600 - tempAdjustedRTInSeconds) / RT_1800 * val1) + ((tempAdjustedRTInSeconds - RT_1800) / RT_1800 * val2);
            }
        }

        /// <summary>
        /// The 5.686724% cut equals the time-based percentage formula at 3600 seconds: 0.00122494 ×
        /// 3600 + 1.27694.
        /// </summary>
        private double NewMiddleModelDoseAtSRRT()
        {
            double val1 = CalculateNewMiddleModelBaseDose(RT_3600, mCalciteSR);
            // Fixed reduction of the 3600 second base dose, about 5.7%.
            return val1 - (val1 * 0.05686724);
        }

        /// <summary>
        /// The argument is a residence time in seconds (1800 or 3600), not a coefficient.
        /// </summary>
        private double GetCoefficentForCalciteSRGreaterThanConnectSR(double coefficient)
        {
            // At SR equal to the connection, the old-model exponent reduces to -9.82605 + 0.032801
            // × 281 = -0.608969, the same exponent as the connection dose, so the bracket is zero
            // and the curves join.
            return GetLineOrNewMidDoseAtOldMidConnectSR(coefficient) + (GetOldMidModelDoseAtSRAndRT(GetOldMidToNewMidConnectSR(), coefficient) - GetOldMidDoseAtConnectionSR(coefficient));
        }

        private double GetCoefficientForCalciteSRLessThan150(double coefficient)
        {
            // The start point uses the given time, but the slope is taken from the 1800/3600 blend
            // at SR 150.
            var val1 = GetDoseValueFromNewMiddleModelFor150SR(coefficient) + ((SR_150 - mCalciteSR) * GetLineSlopeDoseBasedOnRT(GetWeightedRT1800And3600BasedDose()));
            var val2 = GetLineDoseInPpm();
            // The fixed-line floor applies only when the zero-dose intercept SR is positive.
            return (GetSR150LineZeroDoseInterceptSRUseForAllRT() > 0) ? val1 > val2 ? val1 : val2 : val1;
        }

        /// <summary>
        /// At 40 °C the multiplier is about 0.1768 × 16.0 = 2.83, so 1000 s becomes about 2830
        /// adjusted seconds.
        /// </summary>
        private double GetTemperatureAdjustedRTInSeconds()
        {
            // Multiplier 0.1768·e^(0.0693·T): at 25 °C about 1.0, so residence time is almost
            // unchanged; hotter water lengthens it.
            return mResidenceTime[Time.Subunit.second] * (0.1768 * Math.Exp(0.0693131 * mInputTemp[Temperature.Subunit.Celsius]));
        }

        private double GetNewMiddleToOldMiddleModelConnectionSR()
        {
            // At 720 s the sloped formula gives 287 - 36 = 251, matching the fixed value, so the
            // connection SR is continuous.
            var tempAdjustedRTInSeconds = GetTemperatureAdjustedRTInSeconds();
            // Up to 720 adjusted seconds the connection SR falls by 0.05 per second from 287 plus
            // the product offset; beyond that it is the fixed 251 plus offset.
            return tempAdjustedRTInSeconds <= 720 ?
                (-0.05 * (tempAdjustedRTInSeconds) + 306 - 19 + mProduct.CalcitePTPDiff) : GetOldMidToNewMidConnectSR();
        }

        /// <summary>
        /// Polynomial dose at the time-dependent connection SR, with the same 599-second reduction
        /// rule as GetNewMiddleModelDose.
        /// </summary>
        private double GetNewMidDoseAtOldMidConnectSR()
        {
            double oldModelRTConnectionSR = GetNewMiddleToOldMiddleModelConnectionSR();
            var tempAdjustedRTInSeconds = GetTemperatureAdjustedRTInSeconds();
            double newValue = CalculateNewMiddleModelBaseDose(tempAdjustedRTInSeconds, oldModelRTConnectionSR);

            // Taken only when a negative product offset pushes the connection SR below 150.
            if (oldModelRTConnectionSR < SR_150)
            {
                var val1 = GetNewMiddleModelDose(SR_150);
                var val2 = val1 + ((SR_150 - oldModelRTConnectionSR) * GetLineSlopeDoseBasedOnRT(val1));
                // This floor is a line dose evaluated at the connection SR.
                var val4 = GetNewMiddleModelDoseWithTempAdjustedRT();
                return (val2 > val4) ? val2 : val4;
            }
            if (tempAdjustedRTInSeconds <= RT_599)
            {
                return newValue;
            }
            else
            {
                // Past 599 seconds the base dose is reduced by a percentage growing with time: at
                // 1000 s about 2.5%.
                return newValue - (newValue * ((0.00122494 * (tempAdjustedRTInSeconds) + 1.27694) / 100));
            }
        }

        private double GetNewMiddleModelDoseWithTempAdjustedRT()
        {
            var tempAdjustedRTInSeconds = GetTemperatureAdjustedRTInSeconds();
            // Holds the connection SR, which is the x value of the line.
            var TemperatureAdjustedRTInSeconds = GetNewMiddleToOldMiddleModelConnectionSR();
            double val1;
            // Below 237 seconds the line slope depends on time; from then on it is constant.
            if (tempAdjustedRTInSeconds < 237)
            {
                // At 237 s, this slope is about 0.0019816, close to the fixed 0.001980552, so the
                // branches nearly meet.
                val1 = (1.68357e-06 * tempAdjustedRTInSeconds + 0.0015826) * (TemperatureAdjustedRTInSeconds) + 0.015877249;
            }
            else
            {
                val1 = 0.001980552 * TemperatureAdjustedRTInSeconds + 0.015877249;
            }

            return val1;
        }

        /// <summary>
        /// Old-model dose at its own connection SR for the current adjusted time; subtracting it
        /// aligns the curves.
        /// </summary>
        private double GetOldMidDoseAtConnectionSR()
        {
            var tempAdjustedRTInSeconds = GetTemperatureAdjustedRTInSeconds();
            return Math.Exp((-0.6089690000000019) + (0.00181607 * tempAdjustedRTInSeconds) + (-3.27587e-07 * (Math.Pow(tempAdjustedRTInSeconds, 2))));
        }

        private double GetNewMiddleModelDose(double calciteSRValue)
        {
            var tempAdjustedRTInSeconds = GetTemperatureAdjustedRTInSeconds();
            var newValue = CalculateNewMiddleModelBaseDose(tempAdjustedRTInSeconds, calciteSRValue);

            if (tempAdjustedRTInSeconds <= RT_599)
            {
                return newValue;
            }
            else
            {
                // The cut jumps from nothing at 599 s to about 2.01% at 600 s.
                return newValue - (newValue * ((0.00122494 * (tempAdjustedRTInSeconds) + 1.27694) / 100));
            }
        }

        /// <summary>
        /// Same 1800/3600 weights as the main blend, applied to the SR 150 doses.
        /// </summary>
        private double GetWeightedRT1800And3600BasedDose()
        {
            double tempAdjustedRTInSeconds = GetTemperatureAdjustedRTInSeconds();
            return ((RT_3600 - tempAdjustedRTInSeconds) / RT_1800 * GetDoseValueFromNewMiddleModelFor150SR(RT_1800)) + ((tempAdjustedRTInSeconds - RT_1800) / RT_1800 * GetDoseValueFromNewMiddleModelFor150SR(RT_3600));
        }

        /// <summary>
        /// With an offset of 10, the connection SR is 261.
        /// </summary>
        private double GetOldMidToNewMidConnectSR()
        {
            return 251 + mProduct.CalcitePTPDiff;
        }

        /// <summary>
        /// The argument is a residence time in seconds.
        /// </summary>
        private double GetLineOrNewMidDoseAtOldMidConnectSR(double coeficent)
        {
            double oldModelRTConnectionSR = GetOldMidToNewMidConnectSR();

            if (oldModelRTConnectionSR < SR_150)
            {
                var lineVal1 = GetDoseValueFromNewMiddleModelFor150SR(coeficent) + ((SR_150 - oldModelRTConnectionSR) * GetLineSlopeInPpmPerSR(coeficent));
                // Returns the fixed line dose at the connection SR and serves as the floor.
                var lineVal2 = GetOldToNewConnectSR();

                return lineVal1 > lineVal2 ? lineVal1 : lineVal2;
            }
            else
            {
                double val = CalculateNewMiddleModelBaseDose(coeficent, oldModelRTConnectionSR);
                // No 599-second check here, because the callers pass only 1800 or 3600.
                return val - (val * ((0.00122494 * (coeficent) + 1.27694) / 100));
            }
        }

        private double GetSR150LineZeroDoseInterceptSRUseForAllRT()
        {
            // Below 225 adjusted seconds the constant is used; otherwise the polynomial at the
            // adjusted time.
            return GetTemperatureAdjustedRTInSeconds() < 225 ? COEFFICIENT_AA3 : GetLineZeroDoseInterceptSR(GetTemperatureAdjustedRTInSeconds());
        }

        private double GetOldToNewConnectSR()
        {
            // Fixed line dose at the fixed connection SR.
            return (0.001980552 * GetOldMidToNewMidConnectSR()) + 0.015877249;
        }

        private double GetLineSlopeInPpmPerSR(double coeficient)
        {
            // Above 3600 adjusted seconds the intercept comes from the actual time; otherwise from
            // the time argument.
            return (GetTemperatureAdjustedRTInSeconds() > RT_3600) ?
                GetDoseValueFromNewMiddleModelFor150SR(coeficient) / (GetSR150LineZeroDoseInterceptSRUseForAllRT() - SR_150) : GetDoseValueFromNewMiddleModelFor150SR(coeficient) / (GetLineZeroDoseInterceptSR(coeficient) - SR_150);
        }

        /// <summary>
        /// Sixth-order polynomial in the argument, clipped at 0 so the intercept SR is never
        /// negative.
        /// </summary>
        public double GetLineZeroDoseInterceptSR(double multiplier)
        {
            // At argument 0 the result is 44.9528.
            double value = (COEFFICIENT_AA9) +
                         (COEFFICIENT_AA10 * multiplier) +
                         (COEFFICIENT_AA11 * Math.Pow(multiplier, 2)) +
                         (COEFFICIENT_AA12 * Math.Pow(multiplier, 3)) +
                         (COEFFICIENT_AA13 * Math.Pow(multiplier, 4)) +
                         (COEFFICIENT_AA14 * Math.Pow(multiplier, 5)) +
                         (COEFFICIENT_AA15 * Math.Pow(multiplier, 6));

            return (value >= 0) ?
                (COEFFICIENT_AA9) +
                        (COEFFICIENT_AA10 * multiplier) +
                        (COEFFICIENT_AA11 * Math.Pow(multiplier, 2)) +
                        (COEFFICIENT_AA12 * Math.Pow(multiplier, 3)) +
                        (COEFFICIENT_AA13 * Math.Pow(multiplier, 4)) +
                        (COEFFICIENT_AA14 * Math.Pow(multiplier, 5)) +
                        (COEFFICIENT_AA15 * Math.Pow(multiplier, 6)) : 0;
        }

        /// <summary>
        /// Applies the percentage reduction whatever the time argument, even below 599.
        /// </summary>
        private double GetDoseValueFromNewMiddleModelFor150SR(double coeficient)
        {
            var val1 = CalculateNewMiddleModelBaseDose(coeficient, SR_150);
            return val1 - (val1 * ((0.00122494 * (coeficient) + 1.27694) / 100));
        }

        private double GetLineDoseInPpm()
        {
            // At SR 200 this gives 0.3961 + 0.0159 ≈ 0.412 ppm.
            return (0.001980552 * mCalciteSR) + 0.015877249;
        }

        /// <summary>
        /// The first argument is the connection SR and the second the residence time in seconds.
        /// </summary>
        private double GetOldMidModelDoseAtSRAndRT(double coefficient1, double coefficient2)
        {
            // At SR 402 and above the old model contributes zero.
            return mCalciteSR < 402 ? Math.Exp((-9.82605000000000000) + (0.032801 * (mCalciteSR - (coefficient1) + 281)) + (0.00181607 * coefficient2) + (-3.27587e-07 * (Math.Pow(coefficient2, 2)))) : 0;
        }

        private double GetOldMidDoseAtConnectionSR(double coefficient)
        {
            // Same curve as the parameterless version, but at an explicit time.
            return Math.Exp((-0.6089690000000019) + (0.00181607 * coefficient) + (-3.27587e-07 * (Math.Pow(coefficient, 2))));
        }

        private double GetSR90LineDoseInPpm()
        {
            var TemperatureAdjustedRTInSeconds = GetTemperatureAdjustedRTInSeconds();
            // Below 237 adjusted seconds the line slope depends on time; otherwise it is the fixed
            // line dose.
            return (TemperatureAdjustedRTInSeconds < 237) ? (mCalciteSR * (1.68357e-06 * TemperatureAdjustedRTInSeconds + 0.0015826)) + 0.015877249 : GetLineDoseInPpm();
        }

        private double GetNewMiddleModelDoseAtSRAndRT_BP2()
        {
            double val1 = CalculateNewMiddleModelBaseDose(RT_1800, mCalciteSR);
            return val1 - (val1 * 0.03481832);
        }

        /// <summary>
        /// Slope is the dose divided by the distance from SR 150 to the zero-dose intercept; the
        /// intercept must not equal 150.
        /// </summary>
        private double GetLineSlopeDoseBasedOnRT(double dose)
        {
            // With intercept 56.88 and dose 2, the slope is 2 / -93.12 ≈ -0.0215. At SR 100 the
            // line adds -1.07, and it reaches zero exactly at the intercept SR.
            return dose / (GetSR150LineZeroDoseInterceptSRUseForAllRT() - SR_150);
        }

        /// <summary>
        /// Fifth-order two-variable polynomial: first argument is residence time in seconds, second
        /// is SR.
        /// </summary>
        private double CalculateNewMiddleModelBaseDose(double parameter1, double parameter2)
        {
            // No clipping, so the result can be negative outside the fitted range.
            var result = (NEW_MIDDLEMODEL_COEFFICIENT1) +
                         (NEW_MIDDLEMODEL_COEFFICIENT2 * parameter1) +
                         (NEW_MIDDLEMODEL_COEFFICIENT3 * parameter2) +
                         (NEW_MIDDLEMODEL_COEFFICIENT4 * parameter1 * parameter2) +
                         (NEW_MIDDLEMODEL_COEFFICIENT5 * Math.Pow(parameter1, 2)) +
                         (NEW_MIDDLEMODEL_COEFFICIENT6 * Math.Pow(parameter2, 2)) +
                         (NEW_MIDDLEMODEL_COEFFICIENT7 * Math.Pow(parameter1, 2) * parameter2) +
                         (NEW_MIDDLEMODEL_COEFFICIENT8 * parameter1 * Math.Pow(parameter2, 2)) +
                         (NEW_MIDDLEMODEL_COEFFICIENT9 * Math.Pow(parameter1, 3)) +
                         (NEW_MIDDLEMODEL_COEFFICIENT10 * Math.Pow(parameter2, 3)) +
                         (NEW_MIDDLEMODEL_COEFFICIENT11 * Math.Pow(parameter1, 2) * Math.Pow(parameter2, 2)) +
                         (NEW_MIDDLEMODEL_COEFFICIENT12 * Math.Pow(parameter1, 3) * parameter2) +
                         (NEW_MIDDLEMODEL_COEFFICIENT13 * parameter1 * Math.Pow(parameter2, 3)) +
                         (NEW_MIDDLEMODEL_COEFFICIENT14 * Math.Pow(parameter1, 4)) +
                         (NEW_MIDDLEMODEL_COEFFICIENT15 * Math.Pow(parameter2, 4)) +
                         (NEW_MIDDLEMODEL_COEFFICIENT16 * Math.Pow(parameter1, 3) * Math.Pow(parameter2, 2)) +
                         (NEW_MIDDLEMODEL_COEFFICIENT17 * Math.Pow(parameter1, 2) * Math.Pow(parameter2, 3)) +
                         (NEW_MIDDLEMODEL_COEFFICIENT18 * Math.Pow(parameter1, 4) * parameter2) +
                         (NEW_MIDDLEMODEL_COEFFICIENT19 * parameter1 * Math.Pow(parameter2, 4)) +
                         (NEW_MIDDLEMODEL_COEFFICIENT20 * Math.Pow(parameter1, 5)) +
                         (NEW_MIDDLEMODEL_COEFFICIENT21 * Math.Pow(parameter2, 5));
            return result;
        }

        private double GetProductActivesRatio()
        {
            // Read as a ratio, so 30% gives 0.3.
            return mProduct.TotActives[Percentage.Subunit.ratio];
        }
    }
}
