/*
 * Names the measured or consolidated plant and condenser inputs, each with a Description label.
 * Numbering starts at 1 with DefaultValue, so the 92 members take the values 1 through 92 in
 * declaration order. Many labels also appear in CalculatedParameterName, but the numbers differ
 * between the two enums, so members can only be paired by label or name. The last block uses
 * lower-case tag-style strings as labels, so for those members the label and the member name are
 * different strings.
 */
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.WaterServices.Omni
{
    public enum ConsolidateMeasureKey
    {
        /// <summary>
        /// Setting DefaultValue to 1 makes GrossProduction 2, and each later member one more than
        /// the one before. No member is 0, so default(ConsolidateMeasureKey) and an unset field
        /// name no member.
        /// </summary>
        [Description("Default")]
        DefaultValue = 1,
        [Description("Gross Production")]
        GrossProduction,
        [Description("Net Production")]
        NetProduction,
        [Description("Steam Turbine Load")]
        SteamTurbineLoad,
        /// <summary>
        /// GTThreeLoad and GTFourLoad put the number in a different place from GTLoadOne and
        /// GTLoadTwo. Name lookups must use them exactly as written.
        /// </summary>
        [Description("Gt #1 Load")]
        GTLoadOne,
        [Description("Gt #2 Load")]
        GTLoadTwo,
        [Description("Gt #3 Load")]
        GTThreeLoad,
        [Description("Gt #4 Load")]
        GTFourLoad,
        [Description("Gross Heat Rate")]
        GrossHeatRate,
        [Description("Net Heat Rate")]
        NetHeatRate,
        [Description("Ambient Temp")]
        AmbientTemp,
        [Description("Humidity %")]
        HumidityPercent,
        [Description("Plant Wet Bulb")]
        PlantWetBulb,
        /// <summary>
        /// BarometricPressure is 14 here but 8 in CalculatedParameterName, even though both carry
        /// the label "Barometric Pressure".
        /// </summary>
        [Description("Barometric Pressure")]
        BarometricPressure,
        [Description("Back Pressure #1")]
        BackPressureOne,
        [Description("Back Pressure #2")]
        BackPressureTwo,
        [Description("Back Pressure #3")]
        BackPressureThree,
        [Description("Back Pressure #4")]
        BackPressureFour,
        [Description("Hotwell Temp #1")]
        HotwellTempOne,
        [Description("Hotwell Temp #2")]
        HotwellTempTwo,
        [Description("Hotwell Level")]
        HotwellLevel,
        /// <summary>
        /// HotwellCondensateDO is 22, and its label ends in "Do". The same-named member of
        /// CalculatedParameterName is 130 and ends in "DO".
        /// </summary>
        [Description("Hotwell / Condensate Do")]
        HotwellCondensateDO,
        [Description("Feedwater Flow")]
        FeedwaterFlow,
        [Description("#1 Conventional Or Nuke Boiler Steam Flow")]
        BoilerSteamFlowOne,
        [Description("#2 Conventional Or Nuke Boiler Steam Flow")]
        BoilerSteamFlowTwo,
        [Description("Cogen Steam Flow")]
        CogenSteamFlow,
        [Description("Hrsg #1 Hp Steam Flow")]
        HrsgHpSteamFlowOne,
        [Description("Hrsg #1 Ip Steam Flow")]
        HrsgIpSteamFlowOne,
        [Description("Hrsg #1 Lp Steam Flow")]
        HrsgLpSteamFlowOne,
        [Description("Hrsg #2 Hp Steam Flow")]
        HrsgHpSteamFlowTwo,
        [Description("Hrsg #2 Ip Steam Flow")]
        HrsgIpSteamFlowTwo,
        [Description("Hrsg #2 Lp Steam Flow")]
        HrsgLpSteamFlowTwo,
        [Description("Hrsg #3 Hp Steam Flow")]
        HrsgHpSteamFlowThree,
        [Description("Hrsg #3 Ip Steam Flow")]
        HrsgIpSteamFlowThree,
        [Description("Hrsg #3 Lp Steam Flow")]
        HrsgLpSteamFlowThree,
        [Description("Hrsg #4 Hp Steam Flow")]
        HrsgHpSteamFlowFour,
        [Description("Hrsg #4 Ip Steam Flow")]
        HrsgIpSteamFlowFour,
        [Description("Hrsg #4 Lp Steam Flow")]
        HrsgLpSteamFlowFour,
        [Description("Total Solid Fuel Usage")]
        TotalSolidFuelUsage,
        [Description("Gt #1 Fuel Usage")]
        GTFuelUsageOne,
        [Description("Gt #2 Fuel Usage")]
        GTFuelUsageTwo,
        [Description("Gt #3 Fuel Usage")]
        GTFuelUsageThree,
        [Description("Gt #4 Fuel Usage")]
        GTFuelUsageFour,
        [Description("Gt #1 Duct Fuel Usage")]
        GTDuctFuelUsageOne,
        [Description("Gt #2 Duct Fuel Usage")]
        GTDuctFuelUsageTwo,
        [Description("Gt #3 Duct Fuel Usage")]
        GTDuctFuelUsageThree,
        [Description("Gt #4 Duct Fuel Usage")]
        GTDuctFuelUsageFour,
        [Description("Total Gas Fuel Usage")]
        TotalGasFuelUsage,
        /// <summary>
        /// Inlet temperatures #1 to #3 are 49 to 51 and the outlets #1 to #4 are 52 to 55. The
        /// fourth inlet is declared far below.
        /// </summary>
        [Description("Condenser Cooling Water Temp In #1")]
        CondenserCoolingWaterTempInOne,
        [Description("Condenser Cooling Water Temp In #2")]
        CondenserCoolingWaterTempInTwo,
        [Description("Condenser Cooling Water Temp In #3")]
        CondenserCoolingWaterTempInThree,
        [Description("Condenser Cooling Water Temp Out #1")]
        CondenserCoolingWaterTempOutOne,
        [Description("Condenser Cooling Water Temp Out #2")]
        CondenserCoolingWaterTempOutTwo,
        [Description("Condenser Cooling Water Temp Out #3")]
        CondenserCoolingWaterTempOutThree,
        [Description("Condenser Cooling Water Temp Out #4")]
        CondenserCoolingWaterTempOutFour,
        [Description("Air In-Leakage Scfm")]
        AirInLeakageScfm,
        [Description("Circ Water Pump #1 Discharge Pressure")]
        CircWaterPumpDischargePressureOne,
        [Description("Circ Water Pump #2 Discharge Pressure")]
        CircWaterPumpDischargePressureTwo,
        [Description("Circ Water Pump #3 Discharge Pressure")]
        CircWaterPumpDischargePressureThree,
        [Description("Circ Water Pump #1 Amps")]
        CircWaterPumpAmpsOne,
        [Description("Circ Water Pump #2 Amps")]
        CircWaterPumpAmpsTwo,
        [Description("Circ Water Pump #3 Amps")]
        CircWaterPumpAmpsThree,
        [Description("Measured Cooling Water Flow Rate")]
        MeasuredCoolingWaterFlowRate,
        [Description("#1 Condenser Inlet Pressure")]
        CondenserInletPressureOne,
        [Description("#2 Condenser Inlet Pressure")]
        CondenserInletPressureTwo,
        [Description("#1 Condenser Outlet Pressure")]
        CondenserOutletPressureOne,
        [Description("#2 Condenser Outlet Pressure")]
        CondenserOutletPressureTwo,
        [Description("#1 Condenser Differential Pressure")]
        CondenserDifferentialPressureOne,
        [Description("#2 Condenser Differential Pressure")]
        CondenserDifferentialPressureTwo,
        [Description("Tower Fill Weight #1")]
        TowerFillWeightOne,
        [Description("Tower Fill Weight #2")]
        TowerFillWeightTwo,
        [Description("Condensate Cation Conductivity")]
        CondensateCationConductivity,
        [Description("Condensate Sodium")]
        CondensateSodium,
        [Description("Condenser / Lp Exhaust Steam Temp #1")]
        CondenserExhaustSteamTempOne,
        [Description("Condenser / Lp Exhaust Steam Temp #2")]
        CondenserExhaustSteamTempTwo,
        [Description("Condenser / Lp Exhaust Steam Temp #3")]
        CondenserExhaustSteamTempThree,
        [Description("Condenser / Lp Exhaust Steam Temp #4")]
        CondenserExhaustSteamTempFour,
        [Description("#1 Vacuum Pump Seal Water Temp f")]
        VacuumPumpSealWaterTempOne,
        [Description("#2 Vacuum Pump Seal Water Temp f")]
        VacuumPumpSealWaterTempTwo,
        /// <summary>
        /// CondenserCoolingWaterTempInFour is 80, well apart from the other three inlet
        /// temperatures at 49 to 51. Adding it at the end left every earlier value unchanged.
        /// </summary>
        [Description("Condenser Cooling Water Temp In #4")]
        CondenserCoolingWaterTempInFour,
        /// <summary>
        /// From ActualHeatFlux (81) onward, the labels are the member names themselves or
        /// lower-case tag strings rather than spaced phrases.
        /// </summary>
        [Description("ActualHeatFlux")]
        ActualHeatFlux,
        [Description("Cleanliness")]
        Cleanliness,
        [Description("C_Factor")]
        C_Factor,
        [Description("HeatTransferCoefficient")]
        HeatTransferCoefficient,
        [Description("SkinTemperature")]
        SkinTemperature,
        [Description("WaterVelocity")]
        WaterVelocity,
        [Description("ApproachTemperature")]
        ApproachTemperature,
        /// <summary>
        /// I_Hx_Flow (88) is labelled "i_hx_flow". The four members after it carry labels such as
        /// "i_cw_in_temp" that do not match their names, so they must be found by label or by name,
        /// whichever the caller uses.
        /// </summary>
        [Description("i_hx_flow")]
        I_Hx_Flow,
        [Description("i_cw_in_temp")]
        CwTempInInputTag,
        [Description("i_cw_out_temp")]
        CwTempOutInputTag,
        [Description("i_proc_in_temp")]
        ProcTempInInputTag,
        /// <summary>
        /// ProcTempOutInputTag is the last member, with value 92.
        /// </summary>
        [Description("i_proc_out_temp")]
        ProcTempOutInputTag
    }
}
