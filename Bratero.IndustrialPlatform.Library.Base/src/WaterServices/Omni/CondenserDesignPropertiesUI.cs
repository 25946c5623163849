/*
 * Names the condenser design and plant settings, and every member except the leading None carries
 * a Description label. No values are explicit, so the members run from None at 0 to
 * SteamTurbineMaxLoad at 35 in declaration order.
 */
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.WaterServices.Omni
{
    public enum CondenserDesignPropertiesUI
    {
        /// <summary>
        /// None has no Description attribute, unlike every other member. As the first member, with
        /// value 0, it is also what default(CondenserDesignPropertiesUI) yields.
        /// </summary>
        None,
        [Description("Plant Type")]
        PlantType,
        [Description("Plant Configuration")]
        PlantConfiguration,
        [Description("Plant Max Load")]
        PlantMaxLoad,
        [Description("Plant Capacity Factor")]
        PlantCapacityFactor,
        [Description("Design BP")]
        DesignBP,
        [Description("Design Duty")]
        DesignDuty,
        [Description("Design Steam Flow")]
        DesignSteamFlow,
        [Description("Design CW Temp In")]
        DesignCWTempIn,
        [Description("Design Wet Bulb")]
        DesignWetBulb,
        [Description("Design Differential Pressure")]
        DesignDifferentialPressure,
        [Description("Design Water Velocity")]
        DesignWaterVelocity,
        [Description("Design Water Flow")]
        DesignWaterFlow,
        [Description("Extraction Steam %")]
        ExtractionSteamPercentage,
        [Description("Design CF %")]
        DesignCFPercentage,
        [Description("Design Ua")]
        DesignUa,
        [Description("Tube Metallurgy")]
        TubeMetallurgy,
        [Description("Tube OD")]
        TubeOD,
        [Description("Tube Wall Gauge")]
        TubeWallGauge,
        [Description("Tube Effective Length")]
        TubeEffectiveLength,
        [Description("No. of Unplugged Tubes")]
        NoOfUnpluggedTubes,
        [Description("No. of Passes")]
        NoOfPasses,
        [Description("Baseline CF%")]
        BaselineCFPercentage,
        [Description("Selected CF%")]
        SelectedCFPercentage,
        [Description("No. of Total tubes")]
        NoOfTotaltubes,
        [Description("No. of shells")]
        NoOfshells,
        [Description("Condenser sqft")]
        Condensersqft,
        [Description("LMTD")]
        LMTD,
        [Description("Number of Pressures")]
        NumberOfPressures,
        [Description("Plant Fuel Source")]
        PlantFuelSource,
        [Description("Expected Unit Heat Rate")]
        ExpectedUnitHeatRate,
        [Description("Average Fuel Costs")]
        AverageFuelCosts,
        [Description("CO2 Emmissions Costs")]
        CO2EmmissionsCosts,
        [Description("Min Load")]
        MinLoad,
        [Description("Max Load")]
        MaxLoad,
        /// <summary>
        /// SteamTurbineMaxLoad is 35. It is separate from PlantMaxLoad (3) and MaxLoad (34), each
        /// with its own label.
        /// </summary>
        [Description("Steam Turbine Max Load")]
        SteamTurbineMaxLoad
    }
}
