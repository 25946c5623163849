/*
 * Names the condenser plant, tube, contact and water-limit fields as members of one enum, and
 * every member carries a Description whose text begins with "Condenser" followed by the member
 * name. Lookups by that text must use the prefixed form, not the bare name. ThresholdCondition
 * starts at 1, so its default value 0 matches no named member.
 */
using System;
using System.ComponentModel;
namespace Bratero.IndustrialPlatform.Library.Base.WaterServices.Omni
{
    /// <summary>
    /// Enum for condenser design properties
    /// </summary>
    public enum OmniCondenserDesignProperties
    {
        /// <summary>
        /// PlantType is pinned to 0, and every later member takes the previous value plus one.
        /// Inserting or reordering a member shifts the integer of everything after it, so code that
        /// stores or compares these integers would then map to a different field.
        /// </summary>
        [Description("CondenserPlantType")]
        PlantType = 0,
        [Description("CondenserPlantConfiguration")]
        PlantConfiguration,
        [Description("CondenserSteamTurbineMaxLoad")]
        SteamTurbineMaxLoad,
        [Description("CondenserPlantMaxLoad")]
        PlantMaxLoad,
        [Description("CondenserPlantCapacityFactor")]
        PlantCapacityFactor,
        /// <summary>
        /// By that counting DesignBP is 5: PlantType 0, PlantConfiguration 1, SteamTurbineMaxLoad
        /// 2, PlantMaxLoad 3, PlantCapacityFactor 4.
        /// </summary>
        [Description("CondenserDesignBP")]
        DesignBP,
        [Description("CondenserDesignDuty")]
        DesignDuty,
        [Description("CondenserDesignSteamFlow")]
        DesignSteamFlow,
        [Description("CondenserDesignCWTempIn")]
        DesignCWTempIn,
        [Description("CondenserDesignWetBulb")]
        DesignWetBulb,
        [Description("CondenserDesignDifferentialPressure")]
        DesignDifferentialPressure,
        [Description("CondenserDesignWaterVelocity")]
        DesignWaterVelocity,
        [Description("CondenserDesignWaterFlow")]
        DesignWaterFlow,
        [Description("CondenserExtractionSteamPercent")]
        ExtractionSteamPercent,
        [Description("CondenserDesignCFPercent")]
        DesignCFPercent,
        [Description("CondenserDesignUa")]
        DesignUa,
        [Description("CondenserTubeMetallurgy")]
        TubeMetallurgy,
        [Description("CondenserTubeOD")]
        TubeOD,
        [Description("CondenserTubeWallGauge")]
        TubeWallGauge,
        [Description("CondenserTubeEffectiveLength")]
        TubeEffectiveLength,
        [Description("CondenserNoofUnpluggedTubes:")]
        NoofUnpluggedTubes,
        [Description("CondenserNoofPasses")]
        NoofPasses,
        [Description("CondenserBaselineCFPercent")]
        BaselineCFPercent,
        [Description("CondenserSelectedCFPercent")]
        SelectedCFPercent,
        [Description("CondenserNoofTotaltubes")]
        NoofTotaltubes,
        [Description("CondenserNoofshells")]
        Noofshells,
        [Description("CondenserCondensersqft")]
        Condensersqft,
        [Description("CondenserLMTD")]
        LMTD,
        [Description("CondenserNoofPressures")]
        NoofPressures,
        [Description("CondenserPlantFuelSource")]
        PlantFuelSource,
        [Description("CondenserExpectedUnitHeatRate")]
        ExpectedUnitHeatRate,
        [Description("CondenserMinLoad")]
        MinLoad,
        [Description("CondenserMaxLoad")]
        MaxLoad,
        /// <summary>
        /// From here through ShipTo the members name contact and account fields rather than design
        /// figures; VelrirelRepName has the value 33.
        /// </summary>
        [Description("CondenserVelrirelRepName")]
        VelrirelRepName,
        [Description("CondenserRepPhoneNumber")]
        RepPhoneNumber,
        [Description("CondenserRepEmail")]
        RepEmail,
        [Description("CondenserCustomerName")]
        CustomerName,
        [Description("CondenserSoldTo")]
        SoldTo,
        [Description("CondenserShipTo")]
        ShipTo,
        [Description("CondenserUnitName")]
        UnitName,
        [Description("CondenserRegion")]
        Region,
        [Description("CondenserPlantState")]
        PlantState,
        [Description("CondenserPlantCity")]
        PlantCity,
        [Description("CondenserAverageFuelCosts")]
        AverageFuelCosts,
        [Description("CondenserCO2EmmissionsCosts")]
        CO2EmmissionsCosts,
        [Description("CondenserStartDate")]
        StartDate,
        [Description("CondenserEndDate")]
        EndDate,
        /// <summary>
        /// From InertUpper to ORPLower the members come in Upper and Lower pairs, Upper first. Each
        /// Upper has an odd value and its Lower is one more: InertUpper 47 and InertLower 48, up to
        /// ORPUpper 55 and ORPLower 56.
        /// </summary>
        [Description("CondenserInertUpper")]
        InertUpper,
        [Description("CondenserInertLower")]
        InertLower,
        [Description("CondenserTaggedUpper")]
        TaggedUpper,
        [Description("CondenserTaggedLower")]
        TaggedLower,
        [Description("CondenserConductivityUpper")]
        ConductivityUpper,
        [Description("CondenserConductivityLower")]
        ConductivityLower,
        [Description("CondenserpHUpper")]
        pHUpper,
        [Description("CondenserpHLower")]
        pHLower,
        [Description("CondenserORPUpper")]
        ORPUpper,
        /// <summary>
        /// ORPLower is the last member, so the enum spans 0 to 56 with 57 members.
        /// </summary>
        [Description("CondenserORPLower")]
        ORPLower,

    }
    /// <summary>
    /// Enum for Omni threshold conditions
    /// </summary>
    public enum ThresholdCondition
    {
        /// <summary>
        ///Min
        /// </summary>
        [Description("Min")]
        Min = 1,
        /// <summary>
        ///Max
        /// </summary>
        [Description("Max")]
        Max = 2,
        /// <summary>
        ///Range
        /// </summary>
        [Description("Range")]
        Range = 3,
    }
}
