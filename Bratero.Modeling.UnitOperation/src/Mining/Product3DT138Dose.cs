/*
 * Estimates a dose from a saturation ratio and a residence time in seconds, both fixed at
 * construction. Doasge sends times up to 3600 s to a piecewise fit that chooses among a linear
 * ramp, LRFDose, MRFDose and HRFDose by comparing the ratio with 150 and the time-dependent bounds
 * X and Y. Correction terms are then added once the time passes 1800 s. Longer times reuse the
 * 3600 s result and add a per-minute increment. For ratios under 150, that path briefly overwrites
 * and restores mSR, so the field is shared state during the call.
 */
using System;

namespace Bratero.Modeling.UnitOperation.Mining
{
    internal class Product3DT138Dose
    {
        public Product3DT138Dose(double saturationRatio, double residenceTimeSeconds)
        {
            mSR = saturationRatio;
            mTAU = residenceTimeSeconds;
        }

        /// <summary>
        /// Exactly 3600 s still takes the shorter-time path.
        /// </summary>
        public double Doasge()
        {
            double dose = 0;
            if (mTAU <= 3600)
            {
                dose = Dosebelow3600seconds(mTAU);
            }
            else
            {
                dose = DoseAbove3600seconds(mTAU);
            }
            return dose;
        }
        /// <summary>
        /// calculate dose for conditions with tau below 3600 seconds (1 hour)
        /// </summary>
        /// <param name="myTau"></param>
        /// <returns></returns>
        double Dosebelow3600seconds(double myTau)
        {
            double dose = 0;
            // Ratios below ZeroDoseSR leave dose at 0; at tau 600 that threshold is 72.203.
            if (mSR>=this.ZeroDoseSR(myTau))
            {

                double X = this.X(myTau);
            double Y = this.Y(myTau);
            // These checks are independent ifs rather than else-ifs, so where ranges overlap the
            // last matching branch sets the dose; a ratio equal to X lands in the LRF band.
            if (mSR < 150)
            {
                var dose150 = LRFDose(150, myTau);
                var zerodose = ZeroDoseSR(myTau);
                // Linear ramp from zero at the zero-dose ratio up to LRFDose(150) at 150. At tau
                // 600 (zerodose 72.203), a ratio of about 111.1 gives half of dose150.
                dose = (dose150) * ((mSR - zerodose)/(150-zerodose));
            }
            if (mSR == 150)
            {
                dose = LRFDose(150, myTau);
            }
            if (mSR > 150 && mSR <= X)
            {
                dose = LRFDose(mSR, myTau);
            }
            if (mSR > X && mSR < Y)
            {
                dose = MRFDose(mSR, myTau);
            }
            if (mSR >= Y)
            {
                dose = HRFDose(mSR, myTau);
            }
            //new equations for > sr 150 & time > 30 min
            if (mSR >= X && X >= 150 && mSR<=301 && myTau > 1800)
            {
                // The two tiny constant and ratio terms add almost nothing, so this correction is
                // driven by the (tau-1800) terms.
                dose = dose + 0.00000000000000158232
                - 0.00000000000000000291419 * mSR
                - 0.0001001540 * (myTau - 1800)
                + 0.000001063270 * mSR * (myTau - 1800);
            }
            // For ratios in 301..356, a cubic fit in ratio and time past 1800 s is added on top of
            // the banded dose.
            if (mSR > 301 && mSR <= 356 && myTau > 1800)
            {
                dose = dose - 64.53341906309200
                + 0.59010081 * mSR
                + 0.021796182137280 * (myTau - 1800)
                - 0.0017961273577782 * mSR * mSR
                + 0.0000000000000000016435805108966 * Math.Pow((myTau - 1800), 2)
                - 0.00014497919442637 * mSR * (myTau - 1800)
                + 0.0000018197845570193 * Math.Pow(mSR, 3)
                - 0.000000000000000000000067724915906445 * Math.Pow((myTau - 1800), 3)
                + 0.000000243490616814220 * mSR * mSR * (myTau - 1800)
                - 0.0000000000000000000042892355933136 * mSR * (myTau - 1800) * (myTau - 1800);
            }
            if (mSR > 356 && myTau > 1800)
            {
                // Linear in time past 1800 s: tau 3600 adds 0.00104262*1800 + 0.0135414, about
                // 1.890.
                dose = dose + 0.00104262 * (myTau - 1800)
                + 0.0135414;
            }

            } // srcheck


            // Returns 0 when the ratio was under ZeroDoseSR.
            return dose;
        }
       /// <summary>
        /// calculate dose for conditions with tau >= 3600 seconds (greater than 1 hour
        /// </summary>
        /// <param name="myTau"></param>
        /// <returns></returns>
        double DoseAbove3600seconds(double myTau)
        {
            double dose = 0;

            //feed rate less than sr 150

            if (mSR < 150)
            {

                // ZeroDoseSR turns negative once tau exceeds about 3897 s, so it is clamped to 0
                // before scaling.
                double zeroSR = ZeroDoseSR(myTau);
                if (zeroSR < 0)
                {
                    zeroSR = 0;
                }
                var tempSR = mSR;
                // Dosebelow3600seconds reads the mSR field rather than a parameter, so the ratio
                // is set to 150 for that call and restored right after.
                mSR = 150;
                dose = Dosebelow3600seconds(3600);
                mSR = tempSR;

                double AvgDosePerMin60_120 = 0.0018005049999999991;

                // Example: tau 7200 adds 60 minutes * 0.0018005, about 0.108.
                dose += (myTau - 3600)/60 * AvgDosePerMin60_120;

                // Scales the ratio-150 dose down by (mSR - zeroSR)/(150 - zeroSR). At tau 7200
                // (zeroSR clamped to 0), a ratio of 75 gives half, and Math.Max keeps the result
                // from going negative.
                dose = dose * Math.Max(0, mSR - zeroSR) /
                    (150 - zeroSR);

            }else
            {


                // For ratios of 150 and up, the shorter-time fit is evaluated at 3600 with the
                // actual ratio.
                dose = Dosebelow3600seconds(3600);
                
                if(mSR>=150 && mSR<301)
                {
                    // At a ratio of 150 this rate is 0.0000643625*150 - 0.00785387 = 0.0018005,
                    // the same per-minute rate used below 150.
                    double AvgDosePerMin150_301 = (0.0000643625 * mSR - 0.00785387);

                    dose += (myTau - 3600) / 60 * AvgDosePerMin150_301;
                    
                }
                if(mSR>=301)
                {
                    // Quadratic per-minute rate; a ratio of 301 gives about 0.0131 per minute.
                    double AvgDosePerMin =
                    (0.0000146094 * mSR * mSR - 0.00869875 * mSR + 1.30777);

                    dose += (myTau - 3600) / 60 * AvgDosePerMin;

                }
            }

            return dose;
        }


        /// <summary>
        /// the saturation ratio below which no treatment is needed.  Same for both vessels
        /// </summary>
        /// <param name="myTau"></param>
        /// <returns></returns>
        private double ZeroDoseSR(double myTau)
        {
            // Linear in tau: 85.343 at tau 0 and 72.203 at tau 600.
            return (-0.0219 * myTau + 85.343);
        }

        /// <summary>
        /// Cubic fit in ratio and time, clipped at zero.
        /// </summary>
        private double LRFDose(double satRatio, double myTau)
        {
            double dose = 0;
            dose = dose + -0.029488246656843
                + -0.0049405898304449 * satRatio
                + 0.00053096559058244 * myTau
                + 0.000036035192882449 * satRatio * satRatio
                - 0.00000018600131853596 * myTau * myTau
                + 0.00000080081923861452 * satRatio * myTau
                - 0.000000023272839252424 * Math.Pow(satRatio, 3)
                + 0.000000000017853847936109 * Math.Pow(myTau, 3)
                + 0.00000000030609686397808 * Math.Pow(satRatio, 2) * myTau
                + 0.000000000017955900533432 * satRatio * Math.Pow(myTau, 2);

            if (dose < 0)
            {
                dose = 0;
            }
            return dose;
        }

        /// <summary>
        /// Tau is capped at 1140, so this bound stays fixed beyond that: 341.649 at tau 0, about
        /// 298.2 at 1140.
        /// </summary>
        private double X(double myTau)
        {
            double dose = 0;
            double tempTau = 0;
            if (myTau > 1140)
            {
                tempTau = 1140;
            }
            else
            {
                tempTau = myTau;
            }
            return dose + 0.000000000051441 * Math.Pow(tempTau, 4)
                - 0.00000019111900 * Math.Pow(tempTau, 3)
                + 0.00026472400000 * Math.Pow(tempTau, 2)
                - 0.1677160000 * tempTau
                + 341.6490000;
        }

        /// <summary>
        /// Tau is capped at 1800: 360.768 at tau 0, about 327.4 at 1800 and beyond.
        /// </summary>
        private double Y(double myTau)
        {
            double dose = 0;
            double tempTau = 0;
            if (myTau > 1800)
            {
                tempTau = 1800;
            }
            else
            {
                tempTau = myTau;
            }
            return dose + 0.0000175755 * Math.Pow(tempTau, 2)
                - 0.0501478 * tempTau + 360.768;

        }
        private double MRFDose(double satRatio, double myTau)
        {
            double dose = 0;
            dose = dose - 44.134940463896
                + 0.42627792061932 * satRatio
                - 0.012101335423172 * myTau
                - 0.0013847439496756 * Math.Pow(satRatio, 2)
                + 0.00000045792169206995 * Math.Pow(myTau, 2)
                + 0.000069196924796759 * myTau * satRatio
                + 0.0000015130909182301 * Math.Pow(satRatio, 3)
                + 0.000000000011971529028374 * Math.Pow(myTau, 3)
                - 0.000000091958588664185 * Math.Pow(satRatio, 2) * myTau
                - 0.0000000019180656679955 * Math.Pow(myTau, 2) * satRatio;
            // The cubic fit is an exponent of ten, so this dose is always positive.
            return Math.Pow(10, dose);
        }

        private double HRFDose(double satRatio, double myTau)
        {
            double dose = 0;
            dose = dose + 590.71306166883
                - 3.6150487504637 * satRatio
                - 0.12611624893951 * myTau
                + 0.0055034873525482 * Math.Pow(satRatio, 2)
                + 0.000012966360980259 * Math.Pow(myTau, 2)
                + 0.00056040199396939 * myTau * satRatio
                + 0.00000000020159406741089 * Math.Pow(myTau, 3)
                - 0.00000044859149906255 * satRatio * satRatio * myTau
                - 0.000000046736842361328 * satRatio * myTau * myTau;
            // Returned without the zero clamp that LRFDose applies.
            return dose;
        }



        /// <summary>
        /// mSR is read by Dosebelow3600seconds and temporarily rewritten by DoseAbove3600seconds.
        /// </summary>
        double mSR;
        double mTAU;
    }
}
