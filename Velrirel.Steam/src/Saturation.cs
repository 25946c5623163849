/*
 * Exposes saturation properties of water through one private Region4 instance, turning any
 * exception into GalroRiaCoreException. Single-phase queries forward straight to Region4, whose
 * caches persist for the life of this object. Enthalpy, Entropy, SpecificVolume and LatentHeat
 * combine liquid and vapor results at one saturation temperature by calling the public wrappers
 * rather than Region4 directly.
 */
using System;
using Velrirel.Numerics.SI;
using Velrirel.Steam.IF97_Region4;

namespace Velrirel.Steam
{
    /// <summary>
    /// Public entry point for saturation properties. Every method rethrows any failure as
    /// GalroRiaCoreException with the original as the inner exception.
    /// </summary>
    [CLSCompliant(true)]
    public sealed class Saturation
    {
        /// <summary>
        /// Assigned only in the constructor, so repeated queries on one Saturation reuse Region4's
        /// cached results.
        /// </summary>
        private Region4 MyR4;

        public Saturation()
        {
            MyR4 = new Region4();
        }

        public Temperature Temperature(Pressure psat)
        {
            try
            {
                return MyR4.Temperature(psat);
            }

            catch (Exception e)
            {
                // The message comes from a resource string, and the caught exception is kept as
                // the inner exception.
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        public Pressure Pressure(Temperature tsat)
        {
            try
            {
                return MyR4.Pressure(tsat);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        public Density LiquidDensity(Temperature tsat)
        {
            try
            {
                return MyR4.LiquidDensity(tsat);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        public SpecificEnthalpy LiquidEnthalpy(Temperature tsat)
        {
            try
            {
                return MyR4.LiquidEnthalpy(tsat);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        public SpecificEntropy LiquidEntropy(Temperature tsat)
        {
            try
            {
                return MyR4.LiquidEntropy(tsat);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        public Density VaporDensity(Temperature tsat)
        {
            try
            {
                return MyR4.VaporDensity(tsat);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        public SpecificEnthalpy VaporEnthalpy(Temperature tsat)
        {
            try
            {
                return MyR4.VaporEnthalpy(tsat);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        public SpecificEntropy VaporEntropy(Temperature tsat)
        {
            try
            {
                return MyR4.VaporEntropy(tsat);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        /// <summary>
        /// Uses Region4's separate exponential vapor-pressure equation rather than the one behind
        /// Pressure, so its result need not match Pressure for the same temperature.
        /// </summary>
        [Obsolete()]
        public Pressure VaporPressure(Temperature tsat)
        {
            try
            {
                return MyR4.VaporPressure(tsat);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        /// <summary>
        /// Linear mix by quality x: h = hL·(1 - x) + hV·x, e.g. x = 0.25 gives 0.75·hL + 0.25·hV.
        /// Quality is not range-checked here; ValidateQuality is the separate check. A failure
        /// inside the inner wrappers arrives already wrapped and is wrapped a second time.
        /// </summary>
        public SpecificEnthalpy Enthalpy(Temperature tsat, double quality)
        {
            try
            {
                SpecificEnthalpy enthalpy_sat_liq = LiquidEnthalpy(tsat);
                SpecificEnthalpy enthalpy_sat_vap = VaporEnthalpy(tsat);
                return enthalpy_sat_liq * (1 - quality) + enthalpy_sat_vap * (quality);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        /// <summary>
        /// The same quality weighting as Enthalpy, applied to the liquid and vapor entropies.
        /// </summary>
        public SpecificEntropy Entropy(Temperature tsat, double quality)
        {
            try
            {
                SpecificEntropy entropy_sat_liq = LiquidEntropy(tsat);
                SpecificEntropy entropy_sat_vap = VaporEntropy(tsat);
                return entropy_sat_liq * (1 - quality) + entropy_sat_vap * (quality);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        /// <summary>
        /// Each phase density goes through the explicit conversion to SpecificVolume before
        /// weighting, so the quality mix is taken over volumes, not densities.
        /// </summary>
        public SpecificVolume SpecificVolume(Temperature tsat, double quality)
        {
            try
            {
                SpecificVolume specificVolume_sat_liq = (SpecificVolume)LiquidDensity(tsat);
                SpecificVolume specificVolume_sat_vap = (SpecificVolume)VaporDensity(tsat);
                return specificVolume_sat_liq * (1 - quality) + specificVolume_sat_vap * (quality);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        /// <summary>
        /// Both enthalpies share alpha and dP/dT, so alpha cancels and the result is T·dP/dT·(1/ρV
        /// - 1/ρL).
        /// </summary>
        public SpecificEnthalpy LatentHeat(Temperature tsat)
        {
            try
            {
                return VaporEnthalpy(tsat) - LiquidEnthalpy(tsat);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        /// <summary>
        /// The range is inclusive, and the property methods never call this check themselves.
        /// </summary>
        public bool ValidatePressure(Pressure psat)
        {
            try
            {
                return MyR4.ValidatePressure(psat);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        public bool ValidateTemperature(Temperature tsat)
        {
            try
            {
                return MyR4.ValidateTemperature(tsat);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }

        /// <summary>
        /// Accepts 0 to 1 inclusive; NaN fails both comparisons and returns false.
        /// </summary>
        public bool ValidateQuality(double quality)
        {
            try
            {
                return (quality <= 1 && quality >= 0);
            }

            catch (Exception e)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamCoreException, e);
            }
        }
    }
}
