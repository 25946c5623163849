/*
 * Names the calculated condenser and plant performance quantities, each tagged with a
 * System.ComponentModel Description attribute that carries its readable label. No member sets an
 * explicit value, so the 131 members take the integers 0 through 130 in declaration order. Related
 * quantities often appear more than once. One form is tied to current flow and one to design flow,
 * and short forms such as Tr, Ttd and Cf sit beside the longer ones. Any code that stores or
 * compares the numeric values depends on this order staying fixed. New members belong at the end.
 */
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.WaterServices.Omni
{
    /// <summary>
    /// With no explicit values, SelectedInletWaterTemperature is 0 and so is also
    /// default(CalculatedParameterName). Inserting or removing a member anywhere shifts the value
    /// of every member after it.
    /// </summary>
    public enum CalculatedParameterName
    {
        [Description("Selected Inlet Water Temperature")]
        SelectedInletWaterTemperature,
        [Description("Selected Outlet Water Temperature")]
        SelectedOutletWaterTemperature,
        /// <summary>
        /// CondenserCoolingWaterTempInOne is 2, but the In #2 to #4 members are declared much
        /// later, at 54 to 56. The four inlet temperatures are therefore not a contiguous range,
        /// and their numbers cannot be computed from the #1 value.
        /// </summary>
        [Description("Condenser Cooling Water Temp In #1")]
        CondenserCoolingWaterTempInOne,
        [Description("Condenser Cooling Water Temp Out #1")]
        CondenserCoolingWaterTempOutOne,
        [Description("Condenser Cooling Water Temp Out #2")]
        CondenserCoolingWaterTempOutTwo,
        [Description("Condenser Cooling Water Temp Out #3")]
        CondenserCoolingWaterTempOutThree,
        [Description("Condenser Cooling Water Temp Out #4")]
        CondenserCoolingWaterTempOutFour,
        /// <summary>
        /// BackPressureOne is 7, while Back Pressure #2 to #4 sit at 120 to 122 near the end.
        /// </summary>
        [Description("Back Pressure #1")]
        BackPressureOne,
        [Description("Barometric Pressure")]
        BarometricPressure,
        [Description("Steam Latent Heat")]
        SteamLatentHeat,
        /// <summary>
        /// Backpressure (10), BackPressure (47) and BackPressureOne (7) are separate members. Their
        /// labels are "Backpressure", "Back Pressure" and "Back Pressure #1". Matching on names or
        /// labels without regard to case or spacing would confuse the first two.
        /// </summary>
        [Description("Backpressure")]
        Backpressure,
        [Description("Cogen Steam Flow")]
        CogenSteamFlow,
        /// <summary>
        /// CwCfCleanCurrentFlow (12) has the same Description text as CWCfCleanCurrentFlow (27).
        /// The label alone therefore does not pick out one member.
        /// </summary>
        [Description("CW CF Clean/Current Flow")]
        CwCfCleanCurrentFlow,
        [Description("Effective Turbine Steam Flow")]
        EffectiveTurbineSteamFlow,
        [Description("Heat Duty Raw")]
        HeatDutyRaw,
        [Description("Current Condenser TR")]
        CurrentCondenserTr,
        [Description("Current Cooling Water Flow")]
        CurrentCoolingWaterFlow,
        [Description("TR Clean/Current Flow")]
        TrCleanCurrentFlow,
        [Description("CWout Clean/Current Flow")]
        CwoutCleanCurrentFlow,
        [Description("NTU Clean/Current Flow")]
        NtuCleanCurrentFlow,
        [Description("Uactual Clean/Current Flow")]
        UactualCleanCurrentFlow,
        [Description("Design CF Calc %")]
        DesignCfCalcPercentage,
        [Description("Current Water Velocity")]
        CurrentWaterVelocity,
        [Description("Predicted BP Clean/Current Flow")]
        PredictedBpCleanCurrentFlow,
        [Description("BP Penalty Clean/Current Flow")]
        BpPenaltyCleanCurrentFlow,
        [Description("Heat Rate Penalty %")]
        HeatRatePenaltyPercentage,
        [Description("Ts Clean/Current Flow")]
        TsCleanCurrentFlow,
        /// <summary>
        /// Its label duplicates that of CwCfCleanCurrentFlow declared earlier, and the two names
        /// differ only in the case of the W.
        /// </summary>
        [Description("CW CF Clean/Current Flow")]
        CWCfCleanCurrentFlow,
        [Description("Uideal Clean/Current")]
        UidealCleanCurrent,
        [Description("Udesign Clean/Current")]
        UdesignCleanCurrent,
        /// <summary>
        /// The steam flow block runs from BoilerSteamFlowOne (30) to HrsgLpSteamFlowFour (43). Each
        /// HRSG unit lists HP, IP and LP in that order, so HrsgHpSteamFlowTwo is 35, three after
        /// HrsgHpSteamFlowOne at 32.
        /// </summary>
        [Description("#1 Conventional or Nuke Boiler Steam Flow")]
        BoilerSteamFlowOne,
        [Description("#2 Conventional or Nuke Boiler Steam Flow")]
        BoilerSteamFlowTwo,
        [Description("HRSG #1 HP Steam Flow")]
        HrsgHpSteamFlowOne,
        [Description("HRSG #1 IP Steam Flow")]
        HrsgIpSteamFlowOne,
        [Description("HRSG #1 LP Steam Flow")]
        HrsgLpSteamFlowOne,
        [Description("HRSG #2 HP Steam Flow")]
        HrsgHpSteamFlowTwo,
        [Description("HRSG #2 IP Steam Flow")]
        HrsgIpSteamFlowTwo,
        [Description("HRSG #2 LP Steam Flow")]
        HrsgLpSteamFlowTwo,
        [Description("HRSG #3 HP Steam Flow")]
        HrsgHpSteamFlowThree,
        [Description("HRSG #3 IP Steam Flow")]
        HrsgIpSteamFlowThree,
        [Description("HRSG #3 LP Steam Flow")]
        HrsgLpSteamFlowThree,
        [Description("HRSG #4 HP Steam Flow")]
        HrsgHpSteamFlowFour,
        [Description("HRSG #4 IP Steam Flow")]
        HrsgIpSteamFlowFour,
        [Description("HRSG #4 LP Steam Flow")]
        HrsgLpSteamFlowFour,
        /// <summary>
        /// Tr (44) is a distinct member from TrCleanCurrentFlow (17) and TrCleanDesignFlow (68),
        /// and its label is just "TR".
        /// </summary>
        [Description("TR")]
        Tr,
        [Description("Back Pressure")]
        BackPressure,
        [Description("Heat Duty")]
        HeatDuty,
        [Description("Air Removal")]
        AirRemoval,
        [Description("Air In-Leakage scfm")]
        AirInLeakageScfm,
        [Description("Cooling Water Outlet Temp")]
        CoolingWaterOutletTemp,
        [Description("Cooling Water Inlet Temp")]
        CoolingWaterInletTemp,
        [Description("Cooling Water Velocity")]
        CoolingWaterVelocity,
        [Description("Cooling Water Flow")]
        CoolingWaterFlow,
        [Description("BP Penalty")]
        BpPenalty,
        /// <summary>
        /// The inlet temperatures #2 to #4 take 54, 55 and 56. They follow BpPenalty rather than
        /// CondenserCoolingWaterTempInOne.
        /// </summary>
        [Description("Condenser Cooling Water Temp In #2")]
        CondenserCoolingWaterTempInTwo,
        [Description("Condenser Cooling Water Temp In #3")]
        CondenserCoolingWaterTempInThree,
        [Description("Condenser Cooling Water Temp In #4")]
        CondenserCoolingWaterTempInFour,
        /// <summary>
        /// The enthalpy members that follow come in pairs. One is labelled Clean/Current Flow, and
        /// its Clean/Design Flow partner is declared much later, from 106 onward.
        /// </summary>
        [Description("Actual Total Steam Enthalpy H")]
        ActualTotalSteamEnthalpy,
        [Description("Clean/Current Flow Total Steam Enthalpy H")]
        CleanCurrentFlowTotalSteamEnthalpy,
        [Description("Clean/Current Flow Enthalpy Losses/Gains")]
        CleanCurrentFlowEnthalpyLossesGains,
        [Description("Clean/Current Flow Enthalpy Losses/Gains 2")]
        CleanCurrentFlowEnthalpyLossesGainsTwo,
        [Description("MW/hr Losses/Gains  Clean/Current Flow")]
        MwhrLossesGainsCleanCurrentFlow,
        [Description("MW/hr Penalty")]
        MwhrPenalty,
        /// <summary>
        /// GrossProduction is 63 here but 2 in ConsolidateMeasureKey. The two enums share labels,
        /// not numbers, so casting one to the other through its integer does not give the matching
        /// quantity.
        /// </summary>
        [Description("Gross Production")]
        GrossProduction,
        [Description("Percent of Full Load %")]
        PercentOfFullLoad,
        [Description("Plant Load")]
        PlantLoad,
        [Description("CO2 Emissions Increase / Reduction per Hour")]
        Co2EmissionsIncreaseReductionPerHour,
        [Description("Actual Turbine Steam Flow")]
        ActualTurbineSteamFlow,
        [Description("Expected Air Removal")]
        ExpectedAirRemoval,
        [Description("Spec Sheet Design Cooling Water Flow")]
        SpecSheetDesignCoolingWaterFlow,
        /// <summary>
        /// The Clean/Design Flow members from here to CalcTtdCleanDesignFlow mirror the
        /// Clean/Current Flow members above. They are not in the same order, so a member's
        /// counterpart is not at a fixed offset.
        /// </summary>
        [Description("TR Clean/Design Flow")]
        TrCleanDesignFlow,
        [Description("CWout Clean/Design Flow")]
        CwoutCleanDesignFlow,
        [Description("CW CF Clean/Design Flow")]
        CwCfCleanDesignFlow,
        [Description("Uideal Clean/Design Flow")]
        UidealCleanDesignFlow,
        [Description("Udesign Clean/Design Flow")]
        UdesignCleanDesignFlow,
        [Description("Uactual Clean/Design Flow")]
        UactualCleanDesignFlow,
        [Description("NTU Clean/Design Flow")]
        NtuCleanDesignFlow,
        [Description("Ts Clean/Design Flow")]
        TsCleanDesignFlow,
        [Description("Predicted BP Clean/Design Flow")]
        PredictedBpCleanDesignFlow,
        [Description("Calc TTD Clean/Design Flow")]
        CalcTtdCleanDesignFlow,
        [Description("Exhaust Steam Temp Based on BP")]
        ExhaustSteamTempBasedOnBp,
        [Description("Current TTD")]
        CurrentTtd,
        [Description("TTD")]
        Ttd,
        [Description("CW CF (F1)")]
        CwCfF1,
        [Description("Current Uideal")]
        CurrentUideal,
        [Description("Current Udesign")]
        CurrentUdesign,
        [Description("LMTD")]
        Lmtd,
        [Description("Current Uactual")]
        CurrentUactual,
        [Description("Current CF %")]
        CurrentCf,
        [Description("CF %")]
        Cf,
        /// <summary>
        /// The condenser pressure block starts at 90 with the per-probe members. The averages
        /// follow at 96 to 98, then the single measured and condenser pressure members.
        /// </summary>
        [Description("#1 Condenser Differential Pressure")]
        CondenserDifferentialPressureOne,
        [Description("#2 Condenser Differential Pressure")]
        CondenserDifferentialPressureTwo,
        [Description("#1 Condenser Inlet Pressure")]
        CondenserInletPressureOne,
        [Description("#2 Condenser Inlet Pressure")]
        CondenserInletPressureTwo,
        [Description("#1 Condenser Outlet Pressure")]
        CondenserOutletPressureOne,
        [Description("#2 Condenser Outlet Pressure")]
        CondenserOutletPressureTwo,
        [Description("Avg of Measured Differential Pressure Probes")]
        AvgOfMeasuredDifferentialPressureProbes,
        [Description("Avg of Condenser Inlet Pressure Probes")]
        AvgOfCondenserInletPressureProbes,
        [Description("Avg of Condenser Outlet Pressure Probes")]
        AvgOfCondenserOutletPressureProbes,
        [Description("Measured Differential Pressure")]
        MeasuredDifferentialPressure,
        [Description("Condenser Inlet Pressure")]
        CondenserInletPressure,
        [Description("Condenser Outlet Pressure")]
        CondenserOutletPressure,
        [Description("Condenser Differential Pressure")]
        CondenserDifferentialPressure,
        [Description("Condenser Delta P")]
        CondenserDeltaPressure,
        [Description("Clean/Design Flow Total Steam Enthalpy H")]
        CleanDesignFlowTotalSteamEnthalpy,
        [Description("Clean/Design Flow Enthalpy Losses/Gains")]
        CleanDesignFlowEnthalpyLossesGains,
        [Description("Clean/Design Flow Enthalpy Losses/Gains 2")]
        CleanDesignFlowEnthalpyLossesGainsTwo,
        [Description("MW/hr Losses/Gains Clean/Design Flow")]
        MwhrLossesGainsCleanDesignFlow,
        [Description("Clean/Current Flow Excess Fuel Burned")]
        CleanCurrentFlowExcessFuelBurned,
        [Description("Clean/Design Flow Excess Fuel Burned")]
        CleanDesignFlowExcessFuelBurned,
        [Description("Clean/Current Flow Fuel Heat Units")]
        CleanCurrentFlowFuelHeatUnits,
        [Description("Clean/Design Flow Fuel Heat Units")]
        CleanDesignFlowFuelHeatUnits,
        /// <summary>
        /// The labels mention "Rolling 12 Months", but the member names end in RollingMonths.
        /// </summary>
        [Description("Clean/Design Flow Rolling 12 Months Fuel Losses/Gains")]
        CleanDesignFlowRollingMonths,
        [Description("Clean/Current Flow Rolling 12 Months Fuel Losses/Gains")]
        CleanCurrentFlowRollingMonths,
        [Description("TTD Difference from Expected")]
        TtdDifferenceFromExpected,
        [Description("Predicted TTD Clean/Current Flow")]
        PredictedTtdCleanCurrentFlow,
        [Description("BP Penalty Clean/Design Flow")]
        BpPenaltyCleanDesignFlow,
        [Description("TR Difference from Expected")]
        TrDifferenceFromExpected,
        [Description("Spec Sheet Design Water Velocity")]
        SpecSheetDesignWaterVelocity,
        [Description("Design Differential Pressure")]
        DesignDifferentialPressure,
        /// <summary>
        /// BackPressureTwo to BackPressureFour take 120 to 122, so the four back pressures span 7
        /// and 120 to 122.
        /// </summary>
        [Description("Back Pressure #2")]
        BackPressureTwo,
        [Description("Back Pressure #3")]
        BackPressureThree,
        [Description("Back Pressure #4")]
        BackPressureFour,
        [Description("CW In Temperature")]
        CwInTemperature,
        [Description("Total Steam Flow Raw")]
        TotalSteamFlowRaw,
        [Description("Extraction Steam Flow")]
        ExtractionSteamFlow,
        [Description("Cogen Flow Raw")]
        CogenFlowRaw,
        [Description("Hotwell Temp #1")]
        HotwellTempOne,
        [Description("Hotwell Temp #2")]
        HotwellTempTwo,
        [Description("Expected Back Pressure")]
        ExpectedBackPressure,
        /// <summary>
        /// HotwellCondensateDO is the last member, with value 130. Its label ends in "DO", while
        /// ConsolidateMeasureKey uses "Do", so a case-sensitive label match would not pair them.
        /// </summary>
        [Description("Hotwell / Condensate DO")]
        HotwellCondensateDO
    }
}
