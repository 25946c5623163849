/*
 * Sorts a pressure–temperature pair into an IF97 region, and checks whether a pair lies inside the
 * limits of a named region. It also creates one calculator for each region and one for transport
 * properties the first time each is needed, and hands back the same object on later calls. The
 * accessors and the region checks share the same fields, so a Region4 or Region23Boundary created
 * during classification is the instance that Region4() or Region23Boundary() later return.
 * getRegionPT also stores its last inputs and result, so calling it again with the same pair
 * returns the stored region without recomputing it.
 */
using System;
using Velrirel.Numerics.SI;
using Velrirel.Steam.Constants;
using Velrirel.Steam.IF97_Region1;
using Velrirel.Steam.IF97_Region2;
using Velrirel.Steam.IF97_23Boundary;
using Velrirel.Steam.IF97_Region3;
using Velrirel.Steam.IF97_Region3.BackwardPT;
using Velrirel.Steam.IF97_Region4;
using Velrirel.Steam.IF97_Region5;
using Velrirel.Steam.Transport;

namespace Velrirel.Steam
{
    internal sealed class IF97
    {
        #region IF97 sub region member variables
        /// <summary>
        /// Each calculator field starts null and is created either by its accessor or by the region
        /// checks below. It is then reused for the life of this IF97 instance.
        /// </summary>
        private Region1 MyRegion1 = null;
        private Region2 MyRegion2 = null;
        private Region2ms MyRegion2ms = null;
        private Region23Boundary My23Bound = null;
        private Region3 MyRegion3 = null;
        private Region3PT MyRegion3Aux = null;
        private Region4 MyRegion4 = null;
        private Region5 MyRegion5 = null;
        /// <summary>
        /// Shared by Dielectric and Viscosity, and created by whichever of the two is called first.
        /// </summary>
        private Transport.Transport MyTransport = null;
        #endregion
        #region IF97 sub region accessor methods
        public IF97()
            : base()
        {
        }
        internal Region1 Region1()
        {
            if (MyRegion1 == null)
            {
                MyRegion1 = new Region1();
            }
            return MyRegion1;
        }

        internal Region2 Region2()
        {
            if (MyRegion2 == null)
            {
                MyRegion2 = new Region2();
            }
            return MyRegion2;
        }

        internal Region2ms Region2ms()
        {
            if (MyRegion2ms == null)
            {
                MyRegion2ms = new Region2ms();
            }
            return MyRegion2ms;
        }

        internal Region3 Region3()
        {
            if (MyRegion3 == null)
            {
                MyRegion3 = new Region3();
            }
            return MyRegion3;
        }

        /// <summary>
        /// Returns the region 3 pressure–temperature calculator (Region3PT), creating it on the
        /// first call.
        /// </summary>
        internal Region3PT Region3Aux()
        {
            if (MyRegion3Aux == null)
            {
                MyRegion3Aux = new Region3PT();
            }
            return MyRegion3Aux;
        }

        internal Region4 Region4()
        {
            if (MyRegion4 == null)
            {
                MyRegion4 = new Region4();
            }
            return MyRegion4;
        }

        internal Region23Boundary Region23Boundary()
        {
            if (My23Bound == null)
            {
                My23Bound = new Region23Boundary();
            }
            return My23Bound;
        }

        internal Region5 Region5()
        {
            if (MyRegion5 == null)
            {
                MyRegion5 = new Region5();
            }
            return MyRegion5;
        }
        #endregion

        #region IF97 Transport Accessors
        /// <summary>
        /// The transport object is created here or in Viscosity on first use, and the arguments are
        /// passed to it unchanged.
        /// </summary>
        internal double Dielectric(MolarConcentration molarDens, Temperature temperature)
        {
            if (MyTransport == null)
            {
                MyTransport = new Transport.Transport();
            }
            return MyTransport.Dielectric(molarDens, temperature);
        }

        internal Viscosity Viscosity(Density density, Velrirel.Numerics.SI.Temperature temperature)
        {
            if (MyTransport == null)
            {
                MyTransport = new Transport.Transport();
            }
            return MyTransport.Viscosity(density, temperature);
        }
        #endregion
        #region IF97 Utility Methods
        #region getRegionPT
        /// <summary>
        /// Region found by the most recent getRegionPT call, returned directly when the next call
        /// repeats the same pressure and temperature.
        /// </summary>
        Enumerations.IF97Region r = Enumerations.IF97Region.NoRegion;
        /// <summary>
        /// Starts at -1 °C and -1 bar, so only a first call with exactly these values hits the
        /// cache, and it then gets the initial NoRegion.
        /// </summary>
        Temperature oldTemperature = new Temperature(-1, Temperature.Subunit.Celsius);
        Pressure oldPressure = new Pressure(-1, Pressure.Subunit.bar);
        /// <summary>
        /// Boundary pressure at the last classified temperature: the saturation pressure up to
        /// Region13Isotherm, otherwise the region 2/3 boundary pressure.
        /// </summary>
        Pressure region4Pressure;
        /// <summary>
        /// Checks run in this order. A pair outside the overall IF97 limits gives NoRegion. Above
        /// Region25Isotherm the result is Region5 up to R5MaxPressure, and NoRegion beyond it.
        /// Otherwise the pressure is compared with a boundary pressure at this temperature. Below
        /// the boundary gives Region2. At or below Region13Isotherm, above the boundary gives
        /// Region1 and exact equality gives Region4. Above that isotherm, above gives Region3 and
        /// equality gives Region23Bound.
        /// </summary>
        internal Velrirel.Steam.Enumerations.IF97Region getRegionPT(Pressure pressure, Temperature temperature)
        {
            if (oldTemperature == temperature && oldPressure == pressure)
            {  //USE THE CACHED REGION 
                return r;
            }
            // The cache inputs are updated before the range check, so an out-of-range pair is
            // cached together with its NoRegion result.
            oldPressure = pressure;
            oldTemperature = temperature;

            //check for in-range then go
            if ((temperature < Constants.Constants.MinIF97Temperature) ||
                (temperature > Constants.Constants.MaxIF97Temperature) ||
                (pressure > Constants.Constants.MaxIF97Pressure) ||
                (pressure < Constants.Constants.MinIF97Pressure))
                r = Enumerations.IF97Region.NoRegion;
            else if (temperature > Constants.Constants.Region25Isotherm)
            {  //Region5 (SUPERHEATED)
                if (pressure <= Constants.Constants.R5MaxPressure)
                {
                    r = Enumerations.IF97Region.Region5;
                }
                else
                {
                    r = Enumerations.IF97Region.NoRegion;
                }
            }
            else
            {  //(WET) Region3, Region23, Region2, Region4, Region1
                // The boundary comes from the saturation curve up to the region 1/3 isotherm, and
                // from the region 2/3 boundary curve above it.
                if (temperature <= Constants.Constants.Region13Isotherm)
                {
                    if (MyRegion4 == null)
                    {
                        MyRegion4 = new Region4();
                    }
                    //CACHE THE INTERMEDIATE RESULT (Find the sat pressure to determine wet region) 
                    region4Pressure = MyRegion4.Pressure(temperature);
                }
                else
                {
                    if (My23Bound == null)
                    {
                        My23Bound = new Region23Boundary();
                    }
                    //CACHE THE INTERMEDIATE RESULT (Find the sat pressure first to determine wet region)
                    region4Pressure = My23Bound.Pressure(temperature);
                }
                // Below the boundary always means region 2, whichever curve supplied the boundary.
                if (pressure < region4Pressure)
                {
                    r = Enumerations.IF97Region.Region2;
                }
                else if (temperature <= Constants.Constants.Region13Isotherm)
                {
                    if (pressure > region4Pressure)
                    {
                        r = Enumerations.IF97Region.Region1;
                    }
                    else if (pressure == region4Pressure)
                    {
                        r = Enumerations.IF97Region.Region4;
                    }
                }
                else if (pressure > region4Pressure)
                {
                    r = Enumerations.IF97Region.Region3;
                }
                else
                {
                    r = Velrirel.Steam.Enumerations.IF97Region.Region23Bound;
                }
            }
            return r;

        }
        #endregion
        #region IF97 VerifyPTRegionLimits
        /// <summary>
        /// Returns true only when the pair lies inside the limits of the given region. NoRegion,
        /// Region2ms and Region23Bound have no case in the switch, so they always give false.
        /// </summary>
        internal bool VerifyPTRegionLimits(Pressure pressure, Temperature temperature, Enumerations.IF97Region region)
        {
            bool retval = false;
            switch (region)
            {
                case Enumerations.IF97Region.Region1:
                    if (MyRegion4 == null)
                    {
                        MyRegion4 = new Region4();
                    }
                    // Region 1 must lie strictly above the saturation pressure at this
                    // temperature, so points exactly on the saturation curve fail this check.
                    retval = (pressure <= Constants.Constants.R1MaxPressure &&
                            temperature >= Constants.Constants.R1MinTemperature &&
                            temperature <= Constants.Constants.R1MaxTemperature &&
                            pressure > MyRegion4.Pressure(temperature));
                    break;
                case Enumerations.IF97Region.Region2:
                    // First the fixed pressure and temperature limits are checked. The pair must
                    // then also lie at or below the boundary curve chosen next.
                    if (pressure <= Constants.Constants.R2MaxPressure &&
                    temperature >= Constants.Constants.R2MinTemperature &&
                    temperature <= Constants.Constants.R2MaxTemperature &&
                    pressure > Constants.Constants.R2MinPressure)
                    {
                        Pressure bound;
                        // The boundary is the saturation pressure up to R1MaxTemperature and the
                        // region 2/3 boundary above it. The comparison is inclusive, so a point
                        // exactly on the curve passes.
                        if (temperature <= Constants.Constants.R1MaxTemperature)
                        {
                            if (MyRegion4 == null)
                            {
                                MyRegion4 = new Region4();
                            }
                            bound = MyRegion4.Pressure(temperature);
                        }
                        else
                        {
                            if (My23Bound == null)
                            {
                                My23Bound = new Region23Boundary();
                            }
                            bound = My23Bound.Pressure(temperature);
                        }
                        retval = pressure <= bound;
                    }
                    break;
                case Enumerations.IF97Region.Region3:
                    if (My23Bound == null)
                    {
                        My23Bound = new Region23Boundary();
                    }
                    // The region 3 lower edge is inclusive of the 2/3 boundary pressure, whereas
                    // getRegionPT reports that exact pressure as Region23Bound.
                    retval = (pressure > Constants.Constants.R3MinPressure &&
                            temperature > Constants.Constants.R3MinTemperature &&
                            pressure <= Constants.Constants.R3MaxPressure &&
                            temperature < Constants.Constants.R3MaxTemperature &&
                            pressure >= My23Bound.Pressure(temperature));
                    break;
                case Enumerations.IF97Region.Region4:
                    if (MyRegion4 == null)
                    {
                        MyRegion4 = new Region4();
                    }
                    // Besides the saturation limits, the pressure must exactly equal the
                    // saturation pressure computed from the temperature.
                    retval = (pressure >= Constants.Constants.SatMinPressure &&
                            pressure <= Constants.Constants.SatMaxPressure &&
                            temperature >= Constants.Constants.SatMinTemperature &&
                            temperature <= Constants.Constants.SatMaxTemperature &&
                            pressure == MyRegion4.Pressure(temperature));
                    break;
                case Enumerations.IF97Region.Region5:
                    // Region 5 is checked only against fixed pressure and temperature limits; no
                    // boundary curve is involved.
                    retval = (pressure >= Constants.Constants.R5MinPressure &&
                            pressure <= Constants.Constants.R5MaxPressure &&
                            temperature >= Constants.Constants.R5MinTemperature &&
                            temperature <= Constants.Constants.R5MaxTemperature);
                    break;
            }
            return retval;
        }
        #endregion
        #endregion
    }
}

namespace Velrirel.Steam
{
    [CLSCompliant(true)]
    public sealed class Enumerations
    {
        public enum IF97Region
        {
            /// <summary>
            /// getRegionPT returns NoRegion for out-of-range pairs. It never returns Region2ms, and
            /// it returns Region23Bound only for a pair exactly on the 2/3 boundary.
            /// </summary>
            NoRegion = -1,
            Region1 = 0,
            Region2 = 1,
            Region2ms = 2,
            Region3 = 3,
            Region4 = 4,
            Region5 = 5,
            Region23Bound = 6,
        }
    }

}
