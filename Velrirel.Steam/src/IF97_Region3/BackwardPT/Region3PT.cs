/*
 * Classifies a pressure–temperature point in IF97 region 3 into one of twenty-six lettered
 * subregions and hands back the specific-volume function for that subregion. SpecificVolume calls
 * SpecificVolumeFunction, which calls SpecificVolumeRegionIndex. That method splits the pressure
 * range into descending bands and sends each band to a helper that compares the temperature
 * against boundary temperatures. Each boundary temperature comes from one of the TfP3xx curves of
 * pressure. The curves, the lazily built Region4 instance and the lazily built subregion objects
 * are all instance state, kept between calls.
 */
namespace Velrirel.Steam.IF97_Region3.BackwardPT
{
    using System;
    using Constants;
    using Velrirel.Numerics.SI;
    using SubRegions;

    internal sealed class Region3PT
    {
        /// <summary>
        /// Stays null until a band below the CriticalPressure constant, or one of the two lowest
        /// bands, needs a saturation temperature. It is then created once, and every later
        /// saturation lookup in this instance reuses it.
        /// </summary>
        private Velrirel.Steam.IF97_Region4.Region4 MyR4; //A reference to the Region4
        /// <summary>
        /// Letter indices a..z map to 0..25. The classifier returns them and the switch in
        /// SpecificVolumeFunction(int) uses them as keys, so both must use the same constants.
        /// </summary>
        private const int idxA = 0;
        private const int idxB = 1;
        private const int idxC = 2;
        private const int idxD = 3;
        private const int idxE = 4;
        private const int idxF = 5;
        private const int idxG = 6;
        private const int idxH = 7;
        private const int idxI = 8;
        private const int idxJ = 9;
        private const int idxK = 10;
        private const int idxL = 11;
        private const int idxM = 12;
        private const int idxN = 13;
        private const int idxO = 14;
        private const int idxP = 15;
        private const int idxQ = 16;
        private const int idxR = 17;
        private const int idxS = 18;
        private const int idxT = 19;
        private const int idxU = 20;
        private const int idxV = 21;
        private const int idxW = 22;
        private const int idxX = 23;
        private const int idxY = 24;
        private const int idxZ = 25;
        #region "Arbitrary Limits"
        /// <summary>
        /// Lower edge of the lowest pressure band in SpecificVolumeRegionIndex; the constructor
        /// sets it from Constants.R3MinPressure.
        /// </summary>
        private Velrirel.Numerics.SI.Pressure P97Sat623p15;
        /// <summary>
        /// Boundary at 19.00881189173929 MPa: above it, a temperature at or below TfP3cd selects
        /// subregion c before the band helpers run.
        /// </summary>
        private Velrirel.Numerics.SI.Pressure P3cd;
        /// <summary>
        /// Shared by all instances. It sits between 20.5 and 22.5 MPa, so it separates the band
        /// handled by PGreySubregions from the one handled by P20p5Subregions.
        /// </summary>
        private static Velrirel.Numerics.SI.Pressure P97Sat643p15 = new Velrirel.Numerics.SI.Pressure(21.04336732, Velrirel.Numerics.SI.Pressure.Subunit.megapascal);
        #endregion

        /// <summary>
        /// Only the two instance-level limits are set here; every other pressure threshold is a
        /// field initializer, and Region4 and the subregion objects are created later on demand.
        /// </summary>
        internal Region3PT()
        {
            this.P97Sat623p15 = Velrirel.Steam.Constants.Constants.R3MinPressure;
            this.P3cd = new Velrirel.Numerics.SI.Pressure(19.00881189173929, Velrirel.Numerics.SI.Pressure.Subunit.megapascal);
        }

        /// <summary>
        /// Cache for TfP3ab. The -1 Pa sentinel cannot equal a real positive pressure, so the first
        /// call always computes. Each boundary function below has its own pair of cache fields in
        /// the same pattern.
        /// </summary>
        private Pressure lastpressure_r1_0 = new Pressure(-1, Pressure.Subunit.pascal);
        private double lastresult_r1_0 = -1;
        /// <summary>
        /// Boundary between subregions a and b, as a sum of c_i·(ln p)^n_i with p in MPa. The
        /// powers -1 and -2 add terms in 1/ln p and 1/(ln p)^2.
        /// </summary>
        private Temperature TfP3ab(Pressure pressure)
        {
            //private set of Tf(P) functions
            int[] powers_r1_0 = { 0, 1, 2, -1, -2 };
            double[] coefficients_r1_0 = { 1547.93642129415, -187.661219490113, 21.3144632222113, -1918.87498864292, 918.419702359447 };
            // Only a pressure that differs from the cached one triggers a new evaluation. A repeat
            // of the same pressure returns the stored kelvin value, and the coefficient arrays
            // above are still built on each call.
            if (pressure != lastpressure_r1_0)
            {
                lastpressure_r1_0 = pressure;
                lastresult_r1_0 = 0.0;
                // The logarithm is taken in megapascals, so the coefficients assume MPa input.
                double lnP = Math.Log(pressure[Pressure.Subunit.megapascal]);
                for (int i = 0, loopTo = (powers_r1_0.GetUpperBound(0)); i <= loopTo; i++)
                    lastresult_r1_0 += coefficients_r1_0[i] * Math.Pow(lnP, powers_r1_0[i]);
            }
            return new Temperature(lastresult_r1_0, Temperature.Subunit.kelvin);
        }

        private Pressure lastpressure_r1_3 = new Pressure(-1, Pressure.Subunit.pascal);
        private double lastresult_r1_3 = -1;
        /// <summary>
        /// Boundary between c and d. The variable named lnP holds p in MPa itself, not its log, so
        /// this is a plain cubic in p. For p = 20 MPa: 585.277 + 55.647 − 5.091 + 1.273 ≈ 637.1 K.
        /// </summary>
        private Temperature TfP3cd(Pressure pressure)
        {
            int[] powers_r1_3 = { 0, 1, 2, 3 };
            double[] coefficients_r1_3 = { 585.276966696349, 2.78233532206915, -0.0127283549295878, 0.000159090746562729 };
            if (pressure != lastpressure_r1_3)
            {
                lastpressure_r1_3 = pressure;
                lastresult_r1_3 = 0.0;
                double lnP = pressure[Pressure.Subunit.megapascal];
                for (int i = 0, loopTo = (powers_r1_3.GetUpperBound(0)); i <= loopTo; i++)
                    lastresult_r1_3 += coefficients_r1_3[i] * Math.Pow(lnP, powers_r1_3[i]);
            }

            return new Temperature(lastresult_r1_3, Temperature.Subunit.kelvin);
        }

        private Pressure lastpressure_r1_7 = new Pressure(-1, Pressure.Subunit.pascal);
        private double lastresult_r1_7 = -1;
        /// <summary>
        /// Boundary between g and h as a quartic in p (MPa). As in TfP3cd, the lnP variable holds
        /// the raw pressure.
        /// </summary>
        private Temperature TfP3gh(Pressure pressure)
        {
            int[] powers_r1_7 = { 0, 1, 2, 3, 4 };
            double[] coefficients_r1_7 = { -24928.4240900418, 4281.43584791546, -269.02917314013, 7.51608051114157, -0.0787105249910383 };
            if (pressure != lastpressure_r1_7)
            {
                lastpressure_r1_7 = pressure;
                lastresult_r1_7 = 0.0;
                double lnP = pressure[Pressure.Subunit.megapascal];
                for (int i = 0, loopTo = (powers_r1_7.GetUpperBound(0)); i <= loopTo; i++)
                    lastresult_r1_7 += coefficients_r1_7[i] * Math.Pow(lnP, powers_r1_7[i]);
            }
            return new Temperature(lastresult_r1_7, Temperature.Subunit.kelvin);
        }

        private Pressure lastpressure_r1_9 = new Pressure(-1, Pressure.Subunit.pascal);
        private double lastresult_r1_9 = -1;
        /// <summary>
        /// Boundary between i and j: quartic in the raw pressure in MPa, cached like the others.
        /// </summary>
        private Temperature TfP3ij(Pressure pressure)
        {
            int[] powers_r1_9 = { 0, 1, 2, 3, 4 };
            double[] coefficients_r1_9 = { 584.814781649163, -0.616179320924617, 0.260763050899562, -0.00587071076864459, 0.0000515308185433082 };
            if (pressure != lastpressure_r1_9)
            {
                lastpressure_r1_9 = pressure;
                lastresult_r1_9 = 0.0;
                double lnP = pressure[Pressure.Subunit.megapascal];
                for (int i = 0, loopTo = (powers_r1_9.GetUpperBound(0)); i <= loopTo; i++)
                    lastresult_r1_9 += coefficients_r1_9[i] * Math.Pow(lnP, powers_r1_9[i]);
            }
            return new Temperature(lastresult_r1_9, Temperature.Subunit.kelvin);
        }

        private Pressure lastpressure_r1_10 = new Pressure(-1, Pressure.Subunit.pascal);
        private double lastresult_r1_10 = -1;
        /// <summary>
        /// Boundary between j and k, also a quartic in raw MPa. Three helpers use it as the upper
        /// limit of subregion r or j, and everything hotter falls to k.
        /// </summary>
        private Temperature TfP3jk(Pressure pressure)
        {
            int[] powers_r1_10 = { 0, 1, 2, 3, 4 };
            double[] coefficients_r1_10 = { 617.229772068439, -7.70600270141675, 0.697072596851896, -0.0157391839848015, 0.000137897492684194 };
            if (pressure != lastpressure_r1_10)
            {
                lastpressure_r1_10 = pressure;
                lastresult_r1_10 = 0.0;
                double lnP = pressure[Pressure.Subunit.megapascal];
                for (int i = 0, loopTo = (powers_r1_10.GetUpperBound(0)); i <= loopTo; i++)
                    lastresult_r1_10 += coefficients_r1_10[i] * Math.Pow(lnP, powers_r1_10[i]);
            }
            return new Temperature(lastresult_r1_10, Temperature.Subunit.kelvin);
        }

        private Pressure lastpressure_r1_14 = new Pressure(-1, Pressure.Subunit.pascal);
        private double lastresult_r1_14 = -1;
        /// <summary>
        /// Boundary between m and n, a cubic in raw MPa. It is used only by P22p5Subregions.
        /// </summary>
        private Temperature TfP3mn(Pressure pressure)
        {
            int[] powers_r1_14 = { 0, 1, 2, 3 };
            double[] coefficients_r1_14 = { 535.339483742384, 7.61978122720128, -0.158365725441648, 0.00192871054508108 };

            if (pressure != lastpressure_r1_14)
            {
                lastpressure_r1_14 = pressure;
                lastresult_r1_14 = 0.0;
                double lnP = pressure[Pressure.Subunit.megapascal];
                for (int i = 0, loopTo = (powers_r1_14.GetUpperBound(0)); i <= loopTo; i++)
                    lastresult_r1_14 += coefficients_r1_14[i] * Math.Pow(lnP, powers_r1_14[i]);
            }
            return new Temperature(lastresult_r1_14, Temperature.Subunit.kelvin);
        }

        private Pressure lastpressure_r1_15 = new Pressure(-1, Pressure.Subunit.pascal);
        private double lastresult_r1_15 = -1;
        /// <summary>
        /// Boundary between o and p. Like TfP3ab, it sums powers of ln p, including the powers -1
        /// and -2.
        /// </summary>
        private Temperature TfP3op(Pressure pressure)
        {
            int[] powers_r1_15 = { 0, 1, 2, -1, -2 };
            double[] coefficients_r1_15 = { 969.461372400213, -332.500170441278, 64.2859598466067, 773.845935768222, -1523.13732937084 };
            if (pressure != lastpressure_r1_15)
            {
                lastpressure_r1_15 = pressure;
                lastresult_r1_15 = 0.0;
                // Natural log of the pressure in MPa, as in TfP3ab and TfP3wx; the remaining
                // curves use p directly.
                double lnP = Math.Log(pressure[Pressure.Subunit.megapascal]);
                for (int i = 0, loopTo = (powers_r1_15.GetUpperBound(0)); i <= loopTo; i++)
                    lastresult_r1_15 += coefficients_r1_15[i] * Math.Pow(lnP, powers_r1_15[i]);
            }

            return new Temperature(lastresult_r1_15, Temperature.Subunit.kelvin);
        }

        private Pressure lastpressure_r1_16 = new Pressure(-1, Pressure.Subunit.pascal);
        private double lastresult_r1_16 = -1;
        /// <summary>
        /// Boundary between q and u, a cubic in raw MPa. PGreySubregions uses it as the upper
        /// temperature of subregion q.
        /// </summary>
        private Temperature TfP3qu(Pressure pressure)
        {
            int[] powers_r1_16 = { 0, 1, 2, 3 };
            double[] coefficients_r1_16 = { 565.603648239126, 5.29062258221222, -0.102020639611016, 0.00122240301070145 };
            if (pressure != lastpressure_r1_16)
            {
                lastpressure_r1_16 = pressure;
                lastresult_r1_16 = 0.0;
                double lnP = pressure[Pressure.Subunit.megapascal];
                for (int i = 0, loopTo = (powers_r1_16.GetUpperBound(0)); i <= loopTo; i++)
                    lastresult_r1_16 += coefficients_r1_16[i] * Math.Pow(lnP, powers_r1_16[i]);
            }

            return new Temperature(lastresult_r1_16, Temperature.Subunit.kelvin);
        }

        private Pressure lastpressure_r1_18 = new Pressure(-1, Pressure.Subunit.pascal);
        private double lastresult_r1_18 = -1;
        /// <summary>
        /// Boundary between r and x, a cubic in raw MPa. PGreySubregions uses it to split the
        /// near-critical subregions from r and k.
        /// </summary>
        private Temperature TfP3rx(Pressure pressure)
        {
            int[] powers_r1_18 = { 0, 1, 2, 3 };
            double[] coefficients_r1_18 = { 584.561202520006, -1.02961025163669, 0.243293362700452, -0.00294905044740799 };
            if (pressure != lastpressure_r1_18)
            {
                lastpressure_r1_18 = pressure;
                lastresult_r1_18 = 0.0;
                double lnP = pressure[Pressure.Subunit.megapascal];
                for (int i = 0, loopTo = (powers_r1_18.GetUpperBound(0)); i <= loopTo; i++)
                    lastresult_r1_18 += coefficients_r1_18[i] * Math.Pow(lnP, powers_r1_18[i]);
            }

            return new Temperature(lastresult_r1_18, Temperature.Subunit.kelvin);
        }

        private Pressure lastpressure_r1_23 = new Pressure(-1, Pressure.Subunit.pascal);
        private double lastresult_r1_23 = -1;
        /// <summary>
        /// Boundary between e and f as a straight line in p. For p = 23 MPa: 3.727888004 × 0.936 +
        /// 647.096 ≈ 650.585 K. At p = 22.064 MPa it gives exactly 647.096 K.
        /// </summary>
        private Temperature TfP3ef(Pressure pressure)
        {
            // Unlike the other curves, this branch does not store the pressure, so it recomputes
            // on every call; the formula is cheap.
            if (pressure != lastpressure_r1_23)
                lastresult_r1_23 = 3.727888004 * (pressure[Pressure.Subunit.megapascal] - 22.064) + 647.096;

            return new Temperature(lastresult_r1_23, Temperature.Subunit.kelvin);
        }

        private Pressure lastpressure_r1_26 = new Pressure(-1, Pressure.Subunit.pascal);
        private double lastresult_r1_26 = -1;
        /// <summary>
        /// Boundary between u and v, a cubic in raw MPa. It separates u from the v or y side in
        /// PGreySubregions.
        /// </summary>
        private Temperature TfP3uv(Pressure pressure)
        {
            int[] powers_r1_26 = { 0, 1, 2, 3 };
            double[] coefficients_r1_26 = { 528.199646263062, 8.90579602135307, -0.222814134903755, 0.00286791682263697 };
            if (pressure != lastpressure_r1_26)
            {
                lastpressure_r1_26 = pressure;
                lastresult_r1_26 = 0.0;
                double lnP = pressure[Pressure.Subunit.megapascal];
                for (int i = 0, loopTo = (powers_r1_26.GetUpperBound(0)); i <= loopTo; i++)
                    lastresult_r1_26 += coefficients_r1_26[i] * Math.Pow(lnP, powers_r1_26[i]);
            }

            return new Temperature(lastresult_r1_26, Temperature.Subunit.kelvin);
        }

        private Pressure lastpressure_r1_28 = new Pressure(-1, Pressure.Subunit.pascal);
        private double lastresult_r1_28 = -1;
        /// <summary>
        /// Boundary between w and x, a sum of powers of ln p including negative powers. It
        /// separates w or z from x in PGreySubregions.
        /// </summary>
        private Temperature TfP3wx(Pressure pressure)
        {
            int[] powers_r1_28 = { 0, 1, 2, -1, -2 };
            double[] coefficients_r1_28 = { 7.2805260914538, 97.3505869861952, 14.7370491183191, 329.196213998375, 873.371668682417 };
            if (pressure != lastpressure_r1_28)
            {
                lastpressure_r1_28 = pressure;
                lastresult_r1_28 = 0.0;
                // Log of the pressure in MPa, as in TfP3ab.
                double lnP = Math.Log(pressure[Pressure.Subunit.megapascal]);
                for (int i = 0, loopTo = (powers_r1_28.GetUpperBound(0)); i <= loopTo; i++)
                    lastresult_r1_28 += coefficients_r1_28[i] * Math.Pow(lnP, powers_r1_28[i]);
            }

            return new Temperature(lastresult_r1_28, Temperature.Subunit.kelvin);
        }
        //end of private functions
        //region 3 has some functions that act over all of region 3 as well.
        private Pressure P100 = new Pressure(100, Pressure.Subunit.megapascal);
        /// <summary>
        /// Band limits for SpecificVolumeRegionIndex. The pressure bands are tested from highest to
        /// lowest, so each branch sees only pressures below every earlier limit.
        /// </summary>
        private Pressure P40 = new Pressure(40, Pressure.Subunit.megapascal);
        private Pressure P25 = new Pressure(25, Pressure.Subunit.megapascal);
        private Pressure P23 = new Pressure(23, Pressure.Subunit.megapascal);
        private Pressure P22p5 = new Pressure(22.5, Pressure.Subunit.megapascal);
        private Pressure P20p5 = new Pressure(20.5, Pressure.Subunit.megapascal);
        /// <summary>
        /// Returns an idx constant, or -1 when no subregion is assigned. That happens above 100 MPa
        /// and at or below P97Sat623p15. Bands: above 40 MPa a/b, above 25 c–f, then the
        /// subregion-c check, then the 23, 22.5, P97Sat643p15, 20.5, P3cd and P97Sat623p15 bands.
        /// For example, P = 30 MPa goes to P25Subregions.
        /// </summary>
        internal int SpecificVolumeRegionIndex(Pressure P, Temperature T)
        {
            // -1 matches the default case of SpecificVolumeFunction(int), which returns null for
            // it.
            int index = -1;
            bool found = false;
            // Above 100 MPa, found is set but index stays -1.
            if (P > P100)
            {
                found = true;
            }
            else if (P > P40)
            {
                found = true;
                index = P40Subregions(P, T);
            }

            else if (P > P25)
            {
                found = true;
                index = P25Subregions(P, T);
            }
            // Runs only for pressures at or below 25 MPa.
            if (!found)
            {
                // The c/d curve is needed here for any pressure at or below 25 MPa, so it is
                // evaluated before the lower bands and then cached.
                Temperature Tab = TfP3cd(P);
                // Below-curve points above P3cd all go to c here, which is why the lower band
                // helpers only test temperatures above the c/d curve.
                if (P > P3cd & T <= Tab)
                {
                    found = true;
                    index = idxC;
                }
            }
            // The else-if chain must stay in descending pressure order: P97Sat643p15 (21.04336732
            // MPa) lies between 22.5 and 20.5, and moving a branch would give its band the wrong
            // helper.
            if (!found)
            {
                if (P > P23)
                {
                    found = true;
                    index = P23Subregions(P, T);
                }
                else if (P > P22p5)
                {
                    found = true;
                    index = P22p5Subregions(P, T);
                }
                else if (P > P97Sat643p15)
                {
                    found = true;
                    index = PGreySubregions(P, T);
                }
                else if (P > P20p5)
                {
                    found = true;
                    index = P20p5Subregions(P, T);
                }
                else if (P > P3cd)
                {
                    found = true;
                    index = P3CDSubregions(P, T);
                }
                else if (P > P97Sat623p15)
                {
                    // Between P97Sat623p15 and P3cd, the split is made by the Region4 saturation
                    // temperature alone: c at or below it, t above it.
                    if (MyR4 == null) MyR4 = new Velrirel.Steam.IF97_Region4.Region4();
                    Temperature Tsat = MyR4.Temperature(P);
                    found = true;
                    if (T <= Tsat) index = idxC;
                    else index = idxT;
                }
            }
            // Pressures at or below P97Sat623p15 leave found false and return -1.
            return index;
        }

        /// <summary>
        /// Classifies the point, then looks up or builds the matching subregion object. A -1 index
        /// gives null.
        /// </summary>
        internal Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.IRegion3VfPT SpecificVolumeFunction(Pressure pressure, Temperature temperature)
        {
            int index = SpecificVolumeRegionIndex(pressure, temperature);
            return SpecificVolumeFunction(index);
        }
        /// <summary>
        /// Each index from 0 to 25 maps to one cached subregion object. The object is built on the
        /// first request for that letter and the same instance is returned afterwards. Any other
        /// index, including -1, returns null.
        /// </summary>
        internal Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.IRegion3VfPT SpecificVolumeFunction(int index)
        {
            Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.IRegion3VfPT returnValue;
            // The case labels are the idx constants, so a letter added to the classifier also
            // needs a case and a cache field here.
            switch (index)
            {
                case idxA:
                    {
                        if (My3A == null) My3A = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3A();
                        returnValue = My3A;
                        break;
                    }

                case idxB:
                    {
                        if (My3B == null) My3B = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3B();
                        returnValue = My3B;
                        break;
                    }

                case idxC:
                    {
                        if (My3C == null) My3C = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3C();
                        returnValue = My3C;
                        break;
                    }

                case idxD:
                    {
                        if (My3D == null) My3D = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3D();
                        returnValue = My3D;
                        break;
                    }

                case idxE:
                    {
                        if (My3E == null) My3E = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3E();
                        returnValue = My3E;
                        break;
                    }

                case idxF:
                    {
                        if (My3F == null) My3F = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3F();
                        returnValue = My3F;
                        break;
                    }

                case idxG:
                    {
                        if (My3G == null) My3G = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3G();
                        returnValue = My3G;
                        break;
                    }

                case idxH:
                    {
                        if (My3H == null) My3H = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3H();
                        returnValue = My3H;
                        break;
                    }

                case idxI:
                    {
                        if (My3I == null) My3I = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3I();
                        returnValue = My3I;
                        break;
                    }

                case idxJ:
                    {
                        if (My3J == null) My3J = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3J();
                        returnValue = My3J;
                        break;
                    }

                case idxK:
                    {
                        if (My3K == null) My3K = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3K();
                        returnValue = My3K;
                        break;
                    }

                case idxL:
                    {
                        if (My3L == null) My3L = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3L();
                        returnValue = My3L;
                        break;
                    }

                case idxM:
                    {
                        if (My3M == null) My3M = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3M();
                        returnValue = My3M;
                        break;
                    }

                case idxN:
                    {
                        if (My3N == null) My3N = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3N();
                        returnValue = My3N;
                        break;
                    }

                case idxO:
                    {
                        if (My3O == null) My3O = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3O();
                        returnValue = My3O;
                        break;
                    }

                case idxP:
                    {
                        if (My3P == null) My3P = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3P();
                        returnValue = My3P;
                        break;
                    }

                case idxQ:
                    {
                        if (My3Q == null) My3Q = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3Q();
                        returnValue = My3Q;
                        break;
                    }

                case idxR:
                    {
                        if (My3R == null) My3R = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3R();
                        returnValue = My3R;
                        break;
                    }

                case idxS:
                    {
                        if (My3S == null) My3S = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3S();
                        returnValue = My3S;
                        break;
                    }

                case idxT:
                    {
                        if (My3T == null) My3T = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3T();
                        returnValue = My3T;
                        break;
                    }

                case idxU:
                    {
                        if (My3U == null) My3U = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3U();
                        returnValue = My3U;
                        break;
                    }

                case idxV:
                    {
                        if (My3V == null) My3V = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3V();
                        returnValue = My3V;
                        break;
                    }

                case idxW:
                    {
                        if (My3W == null) My3W = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3W();
                        returnValue = My3W;
                        break;
                    }

                case idxX:
                    {
                        if (My3X == null) My3X = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3X();
                        returnValue = My3X;
                        break;
                    }

                case idxY:
                    {
                        if (My3Y == null) My3Y = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3Y();
                        returnValue = My3Y;
                        break;
                    }

                case idxZ:
                    {
                        if (My3Z == null) My3Z = new Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.Region3Z();
                        returnValue = My3Z;
                        break;
                    }

                // Reached for -1 and for any value outside 0..25.
                default:
                    {
                        returnValue = null;
                        break;
                    }
            }
            return returnValue;
        }
        /// <summary>
        /// Cached subregion objects a–t, declared as R3VfPTBase. Each stays null until
        /// SpecificVolumeFunction(int) first asks for its letter.
        /// </summary>
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3A;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3B;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3C;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3D;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3E;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3F;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3G;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3H;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3I;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3J;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3K;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3L;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3M;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3N;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3O;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3P;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3Q;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3R;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3S;
        private Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions.R3VfPTBase My3T;
        /// <summary>
        /// Subregions u–z are cached under their concrete types and start null explicitly; the
        /// switch treats them the same way as a–t.
        /// </summary>
        private Region3U My3U = null;
        private Region3V My3V = null;
        private Region3W My3W = null;
        private Region3X My3X = null;
        private Region3Y My3Y = null;
        private Region3Z My3Z = null;

        /// <summary>
        /// Classifies (pressure, temperature) and evaluates the chosen subregion function. The
        /// result depends on SpecificVolumeFunction giving back a non-null object for the point.
        /// </summary>
        internal Velrirel.Numerics.SI.SpecificVolume SpecificVolume(Pressure pressure, Temperature temperature)
        {
            var vfunc = SpecificVolumeFunction(pressure, temperature);
            return vfunc.SpecificVolume(pressure, temperature);
        }
        /// <summary>
        /// Above 40 MPa, only the a/b curve is used: a when T ≤ TfP3ab(P), b otherwise.
        /// </summary>
        private int P40Subregions(Pressure P, Temperature T)
        {
            //Now, for subregion A or B
            int returnValue;
            Temperature Tab = TfP3ab(P);
            if (T <= Tab)
            {
                returnValue = idxA;
            }
            else
            {
                returnValue = idxB;
            }
            return returnValue;
        }

        /// <summary>
        /// Same value as the P3cd field, kept as a separate instance field.
        /// </summary>
        private Pressure P19_00881189 = new Pressure(19.00881189173929, Pressure.Subunit.megapascal);
        /// <summary>
        /// Band 25–40 MPa, where the subregions c, d, e and f follow in rising temperature and are
        /// separated by the cd, ab and ef curves.
        /// </summary>
        private int P25Subregions(Pressure P, Temperature T)
        {
            int returnValue;
            Temperature Tcd = TfP3cd(P);
            // The caller only sends pressures above 25 MPa, so the pressure test always holds
            // here. The subregion is c exactly when T ≤ Tcd.
            if (P > P19_00881189 && T <= Tcd) returnValue = idxC;
            else
            {
                Temperature Tab = TfP3ab(P);
                // When T is above Tab, this test fails and the e/f curve decides.
                if (T > Tcd & T <= Tab) returnValue = idxD;
                else
                {
                    Temperature Tef = TfP3ef(P);
                    // At 30 MPa the e/f boundary is 3.727888004 × 7.936 + 647.096 ≈ 676.68 K, so T
                    // = 670 K above Tab gives e and T = 690 K gives f.
                    if (T > Tab && T <= Tef) returnValue = idxE;
                    else returnValue = idxF;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Inside the 23–25 MPa band this splits the lowest subregion: g above 23.5 MPa, l at or
        /// below it.
        /// </summary>
        private Pressure Preg23p5 = new Pressure(23.5, Pressure.Subunit.megapascal);
        /// <summary>
        /// Band 23–25 MPa with T above the c/d curve: g or l, h, i, j and k follow in rising
        /// temperature. All five curves are evaluated up front, even when an early branch decides.
        /// </summary>
        private int P23Subregions(Pressure P, Temperature T)
        {
            int returnValue;
            Temperature Tcd = TfP3cd(P);
            Temperature Tef = TfP3ef(P);
            Temperature Tgh = TfP3gh(P);
            Temperature Tij = TfP3ij(P);
            Temperature Tjk = TfP3jk(P);
            // Every branch takes a half-open interval (lower, upper], so a point exactly on a
            // curve goes to the colder subregion.
            if (T > Tcd && T <= Tgh)
            {
                if (P > Preg23p5) returnValue = idxG;
                else returnValue = idxL;
            }
            else if (T > Tgh && T <= Tef)
            {
                returnValue = idxH;
            }
            else if (T > Tef && T <= Tij)
            {
                returnValue = idxI;
            }
            else if (T > Tij && T <= Tjk)
            {
                returnValue = idxJ;
            }
            else returnValue = idxK;
            return returnValue;
        }

        /// <summary>
        /// Band 22.5–23 MPa, split into seven subregions by the cd, gh, mn, ef, op, ij and jk
        /// curves. These branches use the non-short-circuit &amp;, so both comparisons always run;
        /// the result is the same as with &amp;&amp;.
        /// </summary>
        private int P22p5Subregions(Pressure P, Temperature T)
        {
            int returnValue;
            Temperature Tcd = TfP3cd(P);
            Temperature Tef = TfP3ef(P);
            Temperature Tgh = TfP3gh(P);
            Temperature Tij = TfP3ij(P);
            Temperature Tjk = TfP3jk(P);
            Temperature Tmn = TfP3mn(P);
            Temperature Top = TfP3op(P);
            // Every test is (lower, upper] and the tests run in rising temperature. Any point
            // above Tjk, or not caught by an earlier interval, becomes k.
            if (T > Tcd & T <= Tgh) returnValue = idxL;
            else if (T > Tgh & T <= Tmn) returnValue = idxM;
            else if (T > Tmn & T <= Tef) returnValue = idxN;
            else if (T > Tef & T <= Top) returnValue = idxO;
            else if (T > Top & T <= Tij) returnValue = idxP;
            else if (T > Tij & T <= Tjk) returnValue = idxJ;
            else returnValue = idxK;
            return returnValue;
        }

        /// <summary>
        /// Above this pressure, a point below saturation is split between u and y by the u/v curve.
        /// At or below it, such a point is always u.
        /// </summary>
        private Velrirel.Numerics.SI.Pressure P21p93161551 = new Velrirel.Numerics.SI.Pressure(21.93161551, Velrirel.Numerics.SI.Pressure.Subunit.megapascal);
        /// <summary>
        /// Above this pressure, a point above saturation is split between z and x by the w/x curve.
        /// At or below it, such a point is always x.
        /// </summary>
        private Velrirel.Numerics.SI.Pressure P21p90096265 = new Velrirel.Numerics.SI.Pressure(21.90096265, Velrirel.Numerics.SI.Pressure.Subunit.megapascal);
        /// <summary>
        /// Band from P97Sat643p15 to 22.5 MPa. First it checks q, then r or k above the r/x curve,
        /// and only below that curve does it look at the near-critical subregions u, v, w, x, y and
        /// z. Those are split by the 22.11 MPa limit and the CriticalPressure constant, with
        /// Region4 saturation below that constant.
        /// </summary>
        private int PGreySubregions(Pressure P, Temperature T)
        {
            int returnValue;
            Temperature Tbc = TfP3cd(P);
            Temperature Tqu = TfP3qu(P);
            // Tbc holds the c/d curve despite its name. Points at or below it were already sent to
            // c by the caller.
            if (T > Tbc && T <= Tqu) returnValue = idxQ;
            else
            {
                Temperature Trx = TfP3rx(P);
                // Above Trx, only r (up to the j/k curve) or k are possible. The more costly
                // near-critical curves are evaluated only on the other branch.
                if (T > Trx)
                {
                    Temperature Tjk = TfP3jk(P);
                    if (T <= Tjk) returnValue = idxR;
                    else returnValue = idxK;
                }
                else
                {
                    Temperature Tuv = TfP3uv(P);
                    Temperature Twx = TfP3wx(P);
                    Temperature Tef = TfP3ef(P);
                    // Above 22.11 MPa, the order from cold to hot is u, v, w, x. Between the
                    // critical pressure constant and 22.11 MPa, y and z take the places of v and
                    // w.
                    if (P > new Velrirel.Numerics.SI.Pressure(22.11, Velrirel.Numerics.SI.Pressure.Subunit.megapascal))
                    {
                        if (T <= Tuv) returnValue = idxU;
                        else if (T <= Tef) returnValue = idxV;
                        else if (T <= Twx) returnValue = idxW;
                        else returnValue = idxX;
                    }
                    else if (P > Velrirel.Steam.Constants.Constants.CriticalPressure)
                    {
                        if (T <= Tuv) returnValue = idxU;
                        else if (T <= Tef) returnValue = idxY;
                        else if (T <= Twx) returnValue = idxZ;
                        else returnValue = idxX;
                    }
                    else
                    {
                        //This is the Saturation case
                        //Get an R4 reference
                        if (MyR4 == null) MyR4 = new Velrirel.Steam.IF97_Region4.Region4();
                        // Below the critical pressure constant, saturation splits the band into a
                        // liquid side (T ≤ Tsat) and a vapour side.
                        Temperature Tsat = MyR4.Temperature(P);
                        if (T <= Tsat)
                        {
                            // Liquid side: u near the saturation curve. Only above 21.93161551 MPa
                            // can a point between the u/v curve and Tsat be y.
                            if (P > P21p93161551)
                            {
                                if (T <= Tuv) returnValue = idxU;
                                else returnValue = idxY;
                            }
                            else returnValue = idxU;
                        }
                        else
                        {
                            // Vapour side: z is possible only above 21.90096265 MPa, and only up
                            // to the w/x curve. Otherwise the point is x.
                            if (P > P21p90096265)
                            {
                                if (T <= Twx) returnValue = idxZ;
                                else returnValue = idxX;
                            }
                            else returnValue = idxX;
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Band 20.5 MPa to P97Sat643p15: s between the c/d curve and saturation, r from saturation
        /// up to the j/k curve, k above that. Region4 is created here on first use.
        /// </summary>
        private int P20p5Subregions(Pressure P, Temperature T)
        {
            int returnValue;
            if (MyR4 == null) MyR4 = new Velrirel.Steam.IF97_Region4.Region4();
            Temperature Tsat = MyR4.Temperature(P);
            Temperature Tbc = TfP3cd(P);
            Temperature Tjk = TfP3jk(P);
            // A T at or below Tbc cannot reach this line, because the caller's subregion-c check
            // catches it first, so the final else covers only T above Tjk.
            if (T > Tbc && T <= Tsat) returnValue = idxS;
            else if (T > Tsat && T <= Tjk) returnValue = idxR;
            else returnValue = idxK;
            return returnValue;
        }

        /// <summary>
        /// Band P3cd to 20.5 MPa: s between the c/d curve and saturation, t above saturation.
        /// </summary>
        private int P3CDSubregions(Pressure P, Temperature T)
        {
            int returnValue;
            Temperature Tbc = TfP3cd(P);
            // At or below the curve the result is t. The caller has already claimed those points
            // for c, so in practice only the upper branch decides.
            if (T > Tbc)
            {
                if (MyR4 == null) MyR4 = new Velrirel.Steam.IF97_Region4.Region4();
                if (T <= MyR4.Temperature(P)) returnValue = idxS;
                else returnValue = idxT;
            }
            else returnValue = idxT;
            return returnValue;
        }
    }
}
