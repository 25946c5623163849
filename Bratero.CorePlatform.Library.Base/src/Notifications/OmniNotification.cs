/*
 * Defines OmniNotification, a numbered list of plant measures and conditions, each paired through
 * System.ComponentModel's DescriptionAttribute with a readable label. Members 0–15 carry a Shell &
 * Tube Heat Exchanger label suffix and 16–32 a Surface Condenser suffix, while 33 onward name no
 * equipment. As a result, one measure such as cleanliness factor can appear several times under
 * different numbers. Every member has an explicit value, so the integers, not the declaration
 * order, decide which member a number maps to.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Notifications
{
    /// <summary>
    /// The integer value is the identity: a number cast to this type picks the member with that
    /// value, and renumbering an existing member makes every previously stored or sent number point
    /// at a different measure. ToString yields the member name, not the label, and reading the
    /// label needs the Description attribute; for example, 112 prints as HeatTransferCoefficient
    /// but is labelled UValue.
    /// </summary>
    public enum OmniNotification
    {
        /// <summary>
        /// Members 0 through 15 form the shell and tube heat exchanger block. Every label here ends
        /// with the same parenthesised equipment name, which is the only text separating them from
        /// like-named members further down, for example Flow here (3) against Flow (121).
        /// </summary>
        [Description("U-Value (Shell & Tube Heat Exchanger)")]
        UValueShellTubeHeatExchanger=0,

        [Description("Cleanliness Factor (Shell & Tube Heat Exchanger)")]
        CleanlinessFactorShellTubeHeatExchanger=1,

        [Description("Water Velocity (Shell & Tube Heat Exchanger)")]
        WaterVelocityShellTubeHeatExchanger =2,

        [Description("Flow (Shell & Tube Heat Exchanger)")]
        FlowShellTubeHeatExchanger=3,

        [Description("Skin Temp (Shell & Tube Heat Exchanger)")]
        SkinTempShellTubeHeatExchanger=4,

        [Description("Approach Temp (Shell & Tube Heat Exchanger)")]
        ApproachTempShellTubeHeatExchanger=5,

        [Description("Actual Heat Duty (Shell & Tube Heat Exchanger)")]
        ActualHeatDutyShellTubeHeatExchanger=6,

        [Description("Actual Heat Flux (Shell & Tube Heat Exchanger)")]
        ActualHeatFluxShellTubeHeatExchanger=7,

        [Description("LMTD (Shell & Tube Heat Exchanger)")]
        LMTDShellTubeHeatExchanger=8,

        [Description("Fouling Factor (Shell & Tube Heat Exchanger)")]
        FoulingFactorShellTubeHeatExchanger=9,

        [Description("Cooling Water In (Shell & Tube Heat Exchanger)")]
        CoolingWaterInShellTubeHeatExchanger=10,

        [Description("Cooling Water Out (Shell & Tube Heat Exchanger)")]
        CoolingWaterOutShellTubeHeatExchanger=11,

        [Description("Process Water In (Shell & Tube Heat Exchanger)")]
        ProcessWaterInShellTubeHeatExchanger=12,

        [Description("Process Water Out (Shell & Tube Heat Exchanger)")]
        ProcessWaterOutShellTubeHeatExchanger=13,

        [Description("Process Delta T (Shell & Tube Heat Exchanger)")]
        ProcessDeltaTShellTubeHeatExchanger=14,

        [Description("Cooling Delta T (Shell & Tube Heat Exchanger)")]
        CoolingDeltaTShellTubeHeatExchanger=15,

        /// <summary>
        /// Members 16 through 32 form the surface condenser block, each label ending in (Surface
        /// Condenser). Several recur below without the suffix, such as Back Pressure at 57 and Heat
        /// Duty at 60.
        /// </summary>
        [Description("Back Pressure (Surface Condenser)")]
        BackPressureSurfaceCondenser=16,

        [Description("Heat Rate Penalty (Surface Condenser)")]
        HeatRatePenaltySurfaceCondenser=17,

        [Description("Heat Duty (Surface Condenser)")]
        HeatDutySurfaceCondenser=18,

        [Description("TTD (Surface Condenser)")]
        TTDSurfaceCondenser=19,

        [Description("Plant Load (Surface Condenser)")]
        PlantLoadSurfaceCondenser=20,

        [Description("Air Removal (Surface Condenser)")]
        AirRemovalSurfaceCondenser=21,

        [Description("Condenser Delta P (Diff P) (Surface Condenser)")]
        CondenserDeltaPDiffSurfaceCondenser=22,

        [Description("Cooling Water Inlet Temp (Surface Condenser)")]
        CoolingWaterInletTempSurfaceCondenser=23,

        [Description("Cooling Water Outlet Temp (Surface Condenser)")]
        CoolingWaterOutletTempSurfaceCondenser=24,

        [Description("TR (Surface Condenser)")]
        TRSurfaceCondenser=25,

        [Description("BP Penalty (Surface Condenser)")]
        BPPenaltySurfaceCondenser=26,

        [Description("MW/hr Penalty (Surface Condenser)")]
        MWHrPenaltySurfaceCondenser=27,

        [Description("Cleanliness Factor (Surface Condenser)")]
        CLeanlinessFactorSurfaceCondenser=28,

        [Description("Cooling Water Flow (Surface Condenser)")]
        CoolingWaterFlowSurfaceCondenser=29,

        [Description("Cooling Water Velocity (Surface Condenser)")]
        CoolingWaterVelocitySurfaceCondenser=30,

        [Description("Hotwell / Condensate DO (Surface Condenser)")]
        HotwellCondensateDOSurfaceCondenser=31,

        [Description("Condensate Cation Conductivity (Surface Condenser)")]
        CondensateCationConductivitySurfaceCondenser=32,

        /// <summary>
        /// From 33 onward labels name no equipment, so a search by label text should match the
        /// whole label: Cleanliness Factor alone (44) is also the prefix of the labels at 1 and 28.
        /// </summary>
        [Description("Scaling")]
        Scaling=33,

        [Description("Microbial Fouling")]
        MicrobialFouling=34,
        
        [Description("Air Inleakage")]
        AirInleakage =35,

        [Description("High CW Inlet Temp")]
        HighCWTemp=36,

        [Description("Low Cooling Water Flow")]
        LowCWFlow=37,

        [Description("Macrofouling")]
        Macrofouling=38,

        [Description("Tube Leak")]
        TubeLeak=39,

        [Description("Strainer Effluent Turbidity")]
        StrainerEffluentTurbidity=40,

        [Description("Scale Pit Effluent Turbidity")]
        ScalePitEffluentTurbidity=41,

        [Description("Water Performance Index")]
        WaterPerformanceIndex=42,

        [Description("Approach Temperature")]
        ApproachTemperature=43,

        [Description("Cleanliness Factor")]
        CleanlinessFactor=44,

        [Description("Water Velocity")]
        WaterVelocity=45,

        [Description("Skin Temperature")]
        SkinTemperature=46,

        [Description("CT Approach Temperature")]
        CTApproachTemperature=47,

        [Description("Air Flow Rate")]
        AirFlowRate=48,

        [Description("Power Consumption")]
        PowerConsumption=49,

        [Description("Air Outlet Temperature")]
        AirOutletTemperature=50,

        [Description("Air Outlet Pressure")]
        AirOutletPressure=51,

        [Description("pH")]
        pH=52,

        [Description("ORP")]
        ORP=53,

        [Description("Conductivity")]
        Conductivity=54,

        /// <summary>
        /// Cooling Water Inlet Temperature (55) and Outlet Temperature (56) spell Temperature out
        /// in full, while the condenser-suffixed pair at 23 and 24 use Temp, so their labels differ
        /// by more than the suffix.
        /// </summary>
        [Description("Cooling Water Inlet Temperature")]
        CoolingWaterInletTemp=55,

        [Description("Cooling Water Outlet Temperature")]
        CoolingWaterOutletTemp=56,

        /// <summary>
        /// Backpressure is written with a lower-case p, unlike BackPressureSurfaceCondenser (16)
        /// and ExpectedBackPressure (102). Enum.Parse matches case by default, so names must be
        /// spelled exactly.
        /// </summary>
        [Description("Back Pressure")]
        Backpressure=57,

        [Description("Steam Latent Heat")]
        SteamLatentHeat=58,

        [Description("Effective Turbine Steam Flow")]
        EffectiveTurbineSteamFlow=59,

        [Description("Heat Duty")]
        HeatDuty=60,

        [Description("Calculated Cooling Water Flow")]
        CoolingWaterFlow=61,

        [Description("TR Clean/Current Flow")]
        TrCleanCurrentFlow=62,

        [Description("Calculated Cooling water velocity")]
        CoolingWaterVelocity=63,

        [Description("Uideal Clean/Curren")]
        UidealCleanCurrent=64,

        [Description("CWout Clean/Current Flow")]
        CwoutCleanCurrentFlow=65,

        [Description("Uactual Clean/Current Flow")]
        UactualCleanCurrentFlow=66,

        [Description("NTU Clean/Current Flow")]
        NtuCleanCurrentFlow=67,

        [Description("Ts Clean/Current Flow")]
        TsCleanCurrentFlow=68,

        [Description("Predicted BP Clean/Current Flow")]
        PredictedBPCleanCurrentFlow=69,

        [Description("Heat Rate Penalty")]
        HeatRatePenalty=70,

        /// <summary>
        /// Tr closes an unbroken run of values from 0 to 71.
        /// </summary>
        [Description("Temperature Rise - TR")]
        Tr=71,

        /// <summary>
        /// Values 72 through 77 have no member: casting one of them to this type gives a value that
        /// Enum.IsDefined rejects and that ToString prints as a bare number.
        /// </summary>
        [Description("Air Removal")]
        AirRemoval=78,

        [Description("Back Pressure Penalty")]
        BpPenalty=79,

        [Description("Actual Total Steam Enthalpy H")]
        ActualTotalSteamEnthalpy=80,

        [Description("Clean/Current Flow Total Steam Enthalpy H")]
        CleanCurrentFlowTotalSteamEnthalpy=81,

        [Description("Clean/Current Flow Enthalpy Losses/Gains")]
        CleanCurrentFlowEnthalpyLossesGains=82,

        [Description("Clean/Current Flow Enthalpy Losses/Gains 2")]
        CleanCurrentFlowEnthalpyLossesGainsTwo=83,

        [Description("MW/hr (MWe) Penalty")]
        MwhrPenalty=84,
        
        [Description("Percent of Full Load %")]
        PercentOfFullLoad=85,
        
        [Description("CO2 Emissions Increase / Reduction per Hour")]
        Co2EmissionsIncreaseReductionPerHour=86,

        [Description("Actual Turbine Steam Flow")]
        ActualTurbineSteamFlow=87,

        [Description("Expected Air Removal")]
        ExpectedAirRemoval=88,

        [Description("Exhaust Steam Temp Based on BP")]
        ExhaustSteamTempBasedOnBp=89,

        [Description("Terminal Temperature Differential - TTD")]
        Ttd=90,

        [Description("Current Uideal")]
        CurrentUideal=91,

        [Description("Current Uactual")]
        CurrentUactual=92,

        [Description("Condenser Inlet Pressure")]
        CondenserInletPressure=93,

        [Description("Condenser Outlet Pressure")]
        CondenserOutletPressure=94,

        [Description("Condenser Delta P")]
        CondenserDeltaP=95,

        [Description("Clean/Current Flow Excess Fuel Burned")]
        CleanCurrentFlowExcessFuelBurned=96,

        [Description("Predicted TTD Clean/Current Flow")]
        PredictedTtdCleanCurrentFlow=97,

        [Description("TTD Difference from Expected")]
        TtdDifferenceFromExpected=98,

        [Description("TR Difference from Expected")]
        TrDifferenceFromExpected=99,

        [Description("Cogen Flow Raw")]
        CogenFlowRaw=100,

        [Description("Total Steam Flow Raw")]
        TotalSteamFlowRaw=101,

        [Description("Expected Back Pressure")]
        ExpectedBackPressure=102,

        [Description("LMTD")]
        Lmtd=103,

        [Description("CW CF Clean/Current Flow")]
        CwCfCleanCurrentFlow=104,

        [Description("CW CF (F1)")]
        CwCfF1=105,

        [Description("Extraction Steam Flow")]
        ExtractionSteamFlow=106,

        [Description("Clean/Current Flow Fuel Heat Units")]
        CleanCurrentFlowFuelHeatUnits=107,

        /// <summary>
        /// The name drops the 12 that the label carries, so code matching on the name and text
        /// matching on the label will not line up word for word.
        /// </summary>
        [Description("Clean/Current Flow Rolling 12 Months Fuel Losses/Gains")]
        CleanCurrentFlowRollingMonths=108,

        [Description("Plant Load")]
        PlantLoad=109,

        [Description("Hotwell / Condensate Do")]
        HotwellCondensateDO=110,

        [Description("Condensate Cation Conductivity")]
        CondensateCationConductivity=111,

        /// <summary>
        /// The name HeatTransferCoefficient and the label UValue differ entirely, so going from
        /// label back to member has to go through the Description attribute, not Enum.Parse.
        /// </summary>
        [Description("UValue")]
        HeatTransferCoefficient=112,

        [Description("Skin Temp")]
        SkinTemp=113,

        [Description("Actual Heat Flux")]
        ActualHeatFlux=114,

        /// <summary>
        /// InCleanliness is labelled just Cleanliness, distinct from the Cleanliness Factor labels
        /// at 1, 28 and 44.
        /// </summary>
        [Description("Cleanliness")]
        InCleanliness=115,
        
        [Description("Cooling Water In")]
        CoolingWaterIn=116,

        [Description("Cooling Water Out")]
        CoolingWaterOut=117,

        [Description("Process Water In")]
        ProcessWaterIn=118,

        [Description("Process Water Out")]
        ProcessWaterOut=119,

        [Description("Actual Heat Duty")]
        ActualHeatDuty=120,

        /// <summary>
        /// Flow (121) and the suffixed Flow at 3 are separate values, so a check against one does
        /// not match the other.
        /// </summary>
        [Description("Flow")]
        Flow=121,

        [Description("Approach Temp")]
        ApproachTemp=122,

        [Description("Fouling Factor")]
        FoulingFactor=123,

        [Description("Process Delta T")]
        ProcessDeltaT=124,

        [Description("Cooling Delta T")]
        CoolingDeltaT=125,

        /// <summary>
        /// Subcooling holds the highest value, 126, and has no trailing comma, so a member added
        /// after it needs a comma here and a number not already taken.
        /// </summary>
        [Description("Subcooling")]
        Subcooling=126
    }
}
