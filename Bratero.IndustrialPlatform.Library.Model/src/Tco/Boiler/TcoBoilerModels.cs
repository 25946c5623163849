using System;
using System.Collections.Generic;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;

namespace Bratero.IndustrialPlatform.Library.Model.Tco.Boiler
{
    /// <summary>
    /// To cache formula calculation result, Server side caching
    /// </summary>
    public static class CachingModel
    {
        /// <summary>
        /// A single cache per process, shared by every caller of this class and not shared between
        /// server instances. No size limit is configured, so entries need no Size and stay until
        /// their expiration passes.
        /// </summary>
        private static readonly IMemoryCache cacheCalculation = new MemoryCache(new MemoryCacheOptions { });
        /// <summary>
        /// Returns default(T) on a miss, or when the stored value is not a T. For a non-nullable
        /// value type, a miss therefore looks the same as a cached 0. A null key throws.
        /// </summary>
        public static T Get<T>(string key)
        {
            T item;
            // The hit flag is discarded, so only a nullable or reference T lets a caller tell "not
            // cached" from a stored value.
            cacheCalculation.TryGetValue(key, out item);
            return item;
        }
        /// <summary>
        /// Expiration is absolute, counted from the moment of this call, and reads do not extend
        /// it. For example, an entry set for 10 minutes is gone 10 minutes later however often it
        /// is read. The TimeSpan must be positive or the cache throws. Setting an existing key
        /// replaces its value and restarts its expiration.
        /// </summary>
        public static bool Set<T>(string key, T item, TimeSpan expiration)
        {
            cacheCalculation.Set(key, item, expiration);
            // Always true, so the result carries no success or failure information.
            return true;
        }
    }
    /// <summary>
    /// Savings inputs and results where condensate return is given as a mass flow in lb/hr.
    /// ProposedHeatRecorveryPercentageEfficiency is not nullable, so an omitted value binds as 0,
    /// not null.
    /// </summary>
    public class TcoBoilerEnergySavingsByHeatRecoveryWithcondensateReturnMassFlow
    {
        #region | Boiler Form |
        /// <summary>
        /// Boiler Efficiency Percentage (Typically, 80% to 85%)
        /// </summary>
        public double? BoilerEfficiency { get; set; }
        /// <summary>
        /// Days/Year
        /// </summary>
        public double? OperatingDays { get; set; }
        /// <summary>
        /// Reduction in Boiler Blowdown via Heat Recovery (kW)
        /// </summary>
        public double? ProposedBdHeatRecovery { get; set; }
        /// <summary>
        /// % Thermal Efficiency Improvement (100% = Perfect Heat Recovery)
        /// </summary>
        public double ProposedHeatRecorveryPercentageEfficiency { get; set; }
        /// <summary>
        /// Condensate Return (lb/hr)
        /// </summary>
        public double? CondensateReturnMassFlow { get; set; }
        /// <summary>
        /// Current Cycles of Concentration
        /// </summary>
        public double? CurrentBoilerCycles { get; set; }
        /// <summary>
        /// Boiler Steam Rate (lb/hr)
        /// </summary>
        public double? SteamRate { get; set; }
        /// <summary>
        /// Boiler Steam Pressure (psig)
        /// </summary>
        public double? SteamPressure { get; set; }
        /// <summary>
        /// Boiler Saturated Steam Temperature (Tsat)
        /// </summary>
        public double? SteamTemperatureSaturated { get; set; }
        /// <summary>
        /// Boiler Steam Temperature (in ?F)
        /// </summary>
        public double? SteamTemperatureSuperheated { get; set; }
        /// <summary>
        /// Make-up Water Temperature (in ?F)
        /// </summary>
        public double? MakeupWaterTemperature { get; set; }
        /// <summary>
        /// Return Condensate Temperature (in ?F)
        /// </summary>
        public double? ReturnCondensateTemperature { get; set; }
        /// <summary>
        /// Boiler Fuel Type - Natural Gas = MMBTU/KCF, Fuel Oil = MMBTU/Gal, or Coal = MMBTU/Ton
        /// </summary>
        public double? FuelType { get; set; }
        /// <summary>
        /// $/MMBTU
        /// </summary>
        public double? FuelCost { get; set; }
        public double? CurrentEnergyCost { get; set; }
        #endregion

        /// <summary>
        /// Null until assigned, and each entry may itself be null. This model fixes neither the
        /// number nor the order of entries.
        /// </summary>
        public List<double?> Result { get; set; }
    }

    /// <summary>
    /// Same fields as the mass-flow savings model, except that CurrentPercentCondensateReturn (%)
    /// replaces CondensateReturnMassFlow. ProposedHeatRecorveryPercentageEfficiency is again
    /// non-nullable and reads 0 when omitted.
    /// </summary>
    public class TcoBoilerEnergySavingsByHeatRecoveryWithcondensateReturnPercent
    {
        #region | Boiler Form |
        /// <summary>
        /// Boiler Efficiency Percentage (Typically, 80% to 85%)
        /// </summary>
        public double? BoilerEfficiency { get; set; }
        /// <summary>
        /// Days/Year
        /// </summary>
        public double? OperatingDays { get; set; }
        /// <summary>
        /// Reduction in Boiler Blowdown via Heat Recovery (kW)
        /// </summary>
        public double? ProposedBdHeatRecovery { get; set; }
        /// <summary>
        /// % Thermal Efficiency Improvement (100% = Perfect Heat Recovery)
        /// </summary>
        public double ProposedHeatRecorveryPercentageEfficiency { get; set; }
        /// <summary>
        /// Condensate Return (%)
        /// </summary>
        public double? CurrentPercentCondensateReturn { get; set; }
        /// <summary>
        /// Current Cycles of Concentration
        /// </summary>
        public double? CurrentBoilerCycles { get; set; }
        /// <summary>
        /// Boiler Steam Rate (lb/hr)
        /// </summary>
        public double? SteamRate { get; set; }
        /// <summary>
        /// Boiler Steam Pressure (psig)
        /// </summary>
        public double? SteamPressure { get; set; }
        /// <summary>
        /// Boiler Saturated Steam Temperature (Tsat)
        /// </summary>
        public double? SteamTemperatureSaturated { get; set; }
        /// <summary>
        /// Boiler Steam Temperature (in ?F)
        /// </summary>
        public double? SteamTemperatureSuperheated { get; set; }
        /// <summary>
        /// Make-up Water Temperature (in ?F)
        /// </summary>
        public double? MakeupWaterTemperature { get; set; }
        /// <summary>
        /// Return Condensate Temperature (in ?F)
        /// </summary>
        public double? ReturnCondensateTemperature { get; set; }
        /// <summary>
        /// Boiler Fuel Type - Natural Gas = MMBTU/KCF, Fuel Oil = MMBTU/Gal, or Coal = MMBTU/Ton
        /// </summary>
        public double? FuelType { get; set; }
        /// <summary>
        /// $/MMBTU
        /// </summary>
        public double? FuelCost { get; set; }
        public double? CurrentEnergyCost { get; set; }
        #endregion

        /// <summary>
        /// Null until assigned, and entries may be null; its length and order are not fixed here.
        /// </summary>
        public List<double?> Result { get; set; }
    }

    /// <summary>
    /// Boiler readings without FuelCost, CurrentEnergyCost or Result, and without the Proposed or
    /// Current prefixes of the savings models. HeatRecorveryPercentageEfficiency is non-nullable,
    /// so it reads 0 when not supplied.
    /// </summary>
    public class TcoBoilerReading
    {
        #region | Boiler Form |
        /// <summary>
        /// Boiler Efficiency Percentage (Typically, 80% to 85%)
        /// </summary>
        public double? BoilerEfficiency { get; set; }
        /// <summary>
        /// Days/Year
        /// </summary>
        public double? OperatingDays { get; set; }
        /// <summary>
        /// Reduction in Boiler Blowdown via Heat Recovery (kW)
        /// </summary>
        public double? BdHeatRecovery { get; set; }
        /// <summary>
        /// % Thermal Efficiency Improvement (100% = Perfect Heat Recovery)
        /// </summary>
        public double HeatRecorveryPercentageEfficiency { get; set; }
        /// <summary>
        /// Condensate Return (%)
        /// </summary>
        public double? PercentCondensateReturn { get; set; }
        /// <summary>
        /// Current Cycles of Concentration
        /// </summary>
        public double? BoilerCycles { get; set; }
        /// <summary>
        /// Boiler Steam Rate (lb/hr)
        /// </summary>
        public double? SteamRate { get; set; }
        /// <summary>
        /// Boiler Steam Pressure (psig)
        /// </summary>
        public double? SteamPressure { get; set; }
        /// <summary>
        /// Boiler Saturated Steam Temperature (Tsat)
        /// </summary>
        public double? SteamTemperatureSaturated { get; set; }
        /// <summary>
        /// Boiler Steam Temperature (in ?F)
        /// </summary>
        public double? SteamTemperatureSuperheated { get; set; }
        /// <summary>
        /// Make-up Water Temperature (in ?F)
        /// </summary>
        public double? MakeupWaterTemperature { get; set; }
        /// <summary>
        /// Return Condensate Temperature (in ?F)
        /// </summary>
        public double? ReturnCondensateTemperature { get; set; }
        /// <summary>
        /// Boiler Fuel Type - Natural Gas = MMBTU/KCF, Fuel Oil = MMBTU/Gal, or Coal = MMBTU/Ton
        /// </summary>
        public double? FuelType { get; set; }
        /// <summary>
        /// Defaults to false when not supplied.
        /// </summary>
        public bool IsPercentCondenSateReturn { get; set; }
        #endregion
    }

    /// <summary>
    /// Solve inputs with condensate given as CondensateReturnFlow, whose unit its summary does not
    /// state. Here HeatRecorveryPercentageEfficiency is nullable, so an omitted value stays null
    /// rather than becoming 0 as in the savings models and TcoBoilerReading. There are no cost
    /// fields.
    /// </summary>
    public class TcoBoilerSolveWithcondensateReturnMassFlow
    {
        #region | Boiler Form |
        /// <summary>
        /// Boiler Efficiency Percentage (Typically, 80% to 85%)
        /// </summary>
        public double? BoilerEfficiency { get; set; }
        /// <summary>
        /// Days/Year
        /// </summary>
        public double? OperatingDays { get; set; }
        /// <summary>
        /// Reduction in Boiler Blowdown via Heat Recovery (kW)
        /// </summary>
        public double? BdHeatRecovery { get; set; }
        /// <summary>
        /// % Thermal Efficiency Improvement (100% = Perfect Heat Recovery)
        /// </summary>
        public double? HeatRecorveryPercentageEfficiency { get; set; }
        /// <summary>
        /// Condensate Return Flow
        /// </summary>
        public double? CondensateReturnFlow { get; set; }
        /// <summary>
        /// Current Cycles of Concentration
        /// </summary>
        public double? BoilerCycles { get; set; }
        /// <summary>
        /// Boiler Steam Rate (lb/hr)
        /// </summary>
        public double? SteamRate { get; set; }
        /// <summary>
        /// Boiler Steam Pressure (psig)
        /// </summary>
        public double? SteamPressure { get; set; }
        /// <summary>
        /// Boiler Saturated Steam Temperature (Tsat)
        /// </summary>
        public double? SteamTemperatureSaturated { get; set; }
        /// <summary>
        /// Boiler Steam Temperature (in ?F)
        /// </summary>
        public double? SteamTemperatureSuperheated { get; set; }
        /// <summary>
        /// Make-up Water Temperature (in ?F)
        /// </summary>
        public double? MakeupWaterTemperature { get; set; }
        /// <summary>
        /// Return Condensate Temperature (in ?F)
        /// </summary>
        public double? ReturnCondensateTemperature { get; set; }
        /// <summary>
        /// Boiler Fuel Type - Natural Gas = MMBTU/KCF, Fuel Oil = MMBTU/Gal, or Coal = MMBTU/Ton
        /// </summary>
        public double? FuelType { get; set; }
        #endregion

        /// <summary>
        /// Null until assigned, and entries may be null.
        /// </summary>
        public List<double?> Result { get; set; }
    }
    /// <summary>
    /// Percent counterpart of the flow Solve model, identical apart from PercentCondensateReturn
    /// replacing CondensateReturnFlow. HeatRecorveryPercentageEfficiency is nullable here as well.
    /// </summary>
    public class TcoBoilerSolveWithcondensateReturnPercent
    {
        #region | Boiler Form |
        /// <summary>
        /// Boiler Efficiency Percentage (Typically, 80% to 85%)
        /// </summary>
        public double? BoilerEfficiency { get; set; }
        /// <summary>
        /// Days/Year
        /// </summary>
        public double? OperatingDays { get; set; }
        /// <summary>
        /// Reduction in Boiler Blowdown via Heat Recovery (kW)
        /// </summary>
        public double? BdHeatRecovery { get; set; }
        /// <summary>
        /// % Thermal Efficiency Improvement (100% = Perfect Heat Recovery)
        /// </summary>
        public double? HeatRecorveryPercentageEfficiency { get; set; }
        /// <summary>
        /// Condensate Return (%)
        /// </summary>
        public double? PercentCondensateReturn { get; set; }
        /// <summary>
        /// Current Cycles of Concentration
        /// </summary>
        public double? BoilerCycles { get; set; }
        /// <summary>
        /// Boiler Steam Rate (lb/hr)
        /// </summary>
        public double? SteamRate { get; set; }
        /// <summary>
        /// Boiler Steam Pressure (psig)
        /// </summary>
        public double? SteamPressure { get; set; }
        /// <summary>
        /// Boiler Saturated Steam Temperature (Tsat)
        /// </summary>
        public double? SteamTemperatureSaturated { get; set; }
        /// <summary>
        /// Boiler Steam Temperature (in ?F)
        /// </summary>
        public double? SteamTemperatureSuperheated { get; set; }
        /// <summary>
        /// Make-up Water Temperature (in ?F)
        /// </summary>
        public double? MakeupWaterTemperature { get; set; }
        /// <summary>
        /// Return Condensate Temperature (in ?F)
        /// </summary>
        public double? ReturnCondensateTemperature { get; set; }
        /// <summary>
        /// Boiler Fuel Type - Natural Gas = MMBTU/KCF, Fuel Oil = MMBTU/Gal, or Coal = MMBTU/Ton
        /// </summary>
        public double? FuelType { get; set; }
        #endregion

        /// <summary>
        /// Null until assigned, and entries may be null.
        /// </summary>
        public List<double?> Result { get; set; }
    }
}
