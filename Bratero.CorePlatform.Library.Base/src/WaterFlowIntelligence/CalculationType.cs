namespace Bratero.CorePlatform.Library.Base.WaterFlowIntelligence;


/// <summary>
/// Indicates the calculation type.
/// </summary>
public enum CalculationType
{
    /// <summary>
    /// The first six members are single bits. Their values are 1, 2, 4, 8, 16 and 32, so they can
    /// be combined with bitwise OR.
    /// </summary>
    None = 0,

    /// <summary>
    /// The 2 Point Scaling (Calibration based on Upper and Lower Current Value)
    /// </summary>
    TwoPointScaling = 1 << 0,

    /// <summary>
    /// The flow to volume.
    /// </summary>
    FlowToVolume = 1 << 1,

    /// <summary>
    /// The totalizer to volume.
    /// </summary>
    TotalizerToVolume = 1 << 2,
    
    /// <summary>
    /// The volume to flow.
    /// </summary>
    VolumeToFlow = 1 << 3,

    /// <summary>
    /// The temperature to Dissolved Oxygen.
    /// </summary>
    TemperatureToDissolvedOxygen = 1 << 4,

    /// <summary>
    /// The flow rate exceeding the alarm threshold.
    /// </summary>
    FlowToFlowStatus = 1 << 5,

    /// <summary>
    /// The water usage volume.
    /// </summary>
    WaterTotalizerVolume = 1 << 0 | 1 << 1 | 1 << 2 | 1 << 3 | 1 << 4 | 1 << 5,

    /// <summary>
    /// The Milliamps to Volume.
    /// </summary>
    MilliampsToVolume = 1 << 6,

    /// <summary>
    /// From this point values are plain sequential ids counting up from 65, not single bits. They
    /// should not be combined with bitwise operations.
    /// </summary>
    WaterUsageVolume = 65,

    TotalWaterLoss = 66,

    TotalWaterUsage = 67,

    /// <summary>
    /// The Cooling Tower Alkalinity (O-Alk).
    /// </summary>
    OAlkalinity = 68,

    /// <summary>
    /// The Pressure Differential (Delta P).
    /// </summary>
    PressureDifferential = 69,

    /// <summary>
    /// The Condensate Return (%) based on Cl
    /// </summary>
    CondensateReturnBasedOnCl = 70, // "2424/C148" The Cycles, Feedwater & Blowdown

    /// <summary>
    /// The Cycles Based On Ca:Mg
    /// </summary>
    CyclesRatioCaToMg = 71, // "2224/C147" The Cycles, Feedwater & Blowdown

    /// <summary>
    /// The Cycles Based on T-Hard
    /// </summary>
    CyclesbasedOnTHard = 72, // "2225/C142"   The Cycles, Feedwater & Blowdown

    /// <summary>
    /// The Cycles Based on Mg
    /// </summary>
    CyclesbasedOnMg = 73, // "2227/C140" The Cycles, Feedwater & Blowdown

    /// <summary>
    /// The Cycles Based on Cl
    /// </summary>
    CyclesbasedOnCl = 74, // "2228/C139" The Cycles, Feedwater & Blowdown

    /// <summary>
    /// The Cycles Based on M -Alk
    /// </summary>
    CyclesbasedOnMAlk = 75, // "2231/C136" The Cycles, Feedwater & Blowdown

    /// <summary>
    /// The Calcium To Magnesium Ratio
    /// </summary>
    CalciumtoMagnesiumRatio = 76, // "2234/C133" The Cycles, Feedwater & Blowdown

    /// <summary>
    /// The Cycles Based on Ca
    /// </summary>
    CyclesbasedOnCa = 77, // "2235/C132" The Cycles, Feedwater & Blowdown

    /// <summary>
    /// The Cycles Based on Cond
    /// </summary>
    CyclesBasedOnCond = 78, // "2233/C134" The Cycles, Feedwater & Blowdown

    /// <summary>
    /// The Cycles Based on Si
    /// </summary>
    CyclesbasedOnSi = 79, // "2245/C127" The Cycles, Feedwater & Blowdown

    /// <summary>
    /// The Temperature Difference
    /// </summary>
    TemperatureDifference = 80, // "20004/C182" Condensate Cooling & Chiller

    /// <summary>
    /// The Operating efficiency vs. design
    /// </summary>
    OperatingEfficiencyvsDesign = 81, // "23002/C106" Condensate Cooling & Chiller 

    /// <summary>
    /// The Recovery
    /// </summary>
    Recovery = 82, // "23003/C105" HETPID Page 

    /// <summary>
    /// The System Rejection
    /// </summary>
    SystemRejectiOn = 83, // "23004/C104" HETPID Page 

    /// <summary>
    /// The BOD Removal
    /// </summary>
    BODRemoval = 84, // "23022/C86" HETPID Page 

    /// <summary>
    /// The COD Removal
    /// </summary>
    CODRemoval = 85, // "23024/C84" HETPID Page 

    /// <summary>
    /// The TSS Removal
    /// </summary>
    TSSRemoval = 86, // "23025/C83" HETPID Page 

    /// <summary>
    /// The Usages since previous bale mass
    /// </summary>
    UsagesincePreviousMass = 87, // "24068/DH1047" HETPID Page 

    /// <summary>
    /// The Operating energy use
    /// </summary>
    OperatingEnergyUse = 88, // "24090/C345" HETPID Page 

    /// <summary>
    /// The Normalized permeate flow
    /// </summary>
    NormalizedPermeateFlow = 89, // "24108/C348" HETPID Page 

    /// <summary>
    /// The Usage since previous volume
    /// </summary>
    UsageSincePreviousVolume = 90, // "24109/DH1068" HETPID Page 

    /// <summary>
    /// The RO Inlet feed flow
    /// </summary>
    ROInletFeedFlow = 91, // "24123/C350" Pump/Turbine

    /// <summary>
    /// The Normalized diff. press.
    /// </summary>
    NormalizedDiffPress = 92, // "24173/C353" Pump/Turbine

    /// <summary>
    /// The Inorganic Phosphate
    /// </summary>
    InorganicPhosphate = 93, // "24175/C354" Pump/Turbine

    /// <summary>
    /// The RO Average Conductivity
    /// </summary>
    ROAverageCOnductivity = 94, // "24176/C356" Pump/Turbine

    /// <summary>
    /// The Magnesium: Hardness Ratio
    /// </summary>
    MagnesiumHardness = 95, // "2249/C123" BW/HW/TW

    /// <summary>
    /// The Operating load
    /// </summary>
    OperatingLoad = 96, // "24063/E1044" Triple EW

    /// <summary>
    /// The Langelier Saturation Index
    /// </summary>
    LSI = 97, // "2298/C22" Boiler

    /// <summary>
    /// The Ryznar Saturation Index
    /// </summary>
    RSI = 98, // "2299/C21" Boiler

    /// <summary>
    /// The Puckorius Scaling Index (PSI)
    /// </summary>
    PSIPuckoriusScalingIndex = 99, // "2259/C78" Boiler

    /// <summary>
    /// Usages since previous count
    /// </summary>
    UsagesincePreviousCount = 100,

    /// <summary>
    /// The Chlorine Demand
    /// </summary>
    ChlorineDemand = 101, // "2300/C20" Boiler

    /// <summary>
    /// The Average current
    /// </summary>
    AverageCurrent = 102,

    /// <summary>
    /// The Efficiency
    /// </summary>
    Efficiency = 103, // "24103/C346" RO

    /// <summary>
    /// The derived value is the production ATP minus the supply ATP. For example, 500 - 200 gives a
    /// DeltaATP of 300.
    /// </summary>
    DeltaATP = 104, // ΔATP = Production value ATP - Supply value ATP

    PhosphateSplits = 105,

    ApproachTemperature = 106,

    LMTD = 107,

    GTD = 108,

    LTD = 109,

    HeatTransferCoefficient = 110,

    CyclesBasedOnTRASAR = 111,

    COndensateReturnBasedOnSiasSiO2 = 112,

    /// <summary>
    /// The Capture Efficiency
    /// </summary>
    CaptureEfficiency = 113, // "4446/DH1112	Boiler

    ROIMass = 114,

    ROIVolume = 115,

    OilYieldMass = 116,

    SolidsYieldOilSolids = 117,

    OilYieldVolume = 118,

    ChangeInNormalizedPermeateFlow = 119,

    COndensateReturnbasedOnTDS = 120,

    COndensateReturnbasedOnCOnductivity = 121,
    /// <summary>
    /// Values are explicit and strictly increasing by one. Any addition should take the next free
    /// number, 211 after AnalogToVolume.
    /// </summary>
    InventoryUsageUnitofProductiOn = 122,
    SolidsProportiOnbymass = 123,
    CyclesbasedOnDrawdownandTRASAR = 124,
    FoamHeight = 125,
    TotalPhosphorusOutput = 126,
    OrthophosphateOutput = 127,
    TKNOutput = 128,
    AmmOniaOutput = 129,
    NitrateOutput = 130,
    NitriteOutput = 131,
    OilandGreaseOutput = 132,
    AmmOniaNitrogenOutput = 133,
    NitrateNitrogenOutput = 134,
    NitriteNitrogenOutput = 135,
    EthanolTreatmentRate = 136,
    TotalAerobicBacteria = 137,
    CODMassTime = 138,
    TSSMassTime = 139,
    TKNMassTime = 140,
    VSSMassTime = 141,
    VSSProportiOnOfTSS = 142,
    BODRate = 143,
    ChlorineProductToBromineProductProportiOn = 144,
    OAlkalinityToTDSProportiOn = 145,
    DistanceToVolume = 146,
    EvaporationRateToPerformanceIndex = 147,

    /// <summary>
    /// The Evaporation Rate To Cleanliness Factor.
    /// </summary> 
    EvaporationRateToCleanlinessFactor = 148, 
    DesalterDehydrationEfficiency = 149, 
    DeltaConductivityLabto3DTPercentDifference = 150,
    DeltaConductivityAnalyzerto3DTActualDifference = 151,
    NH4HSCorrosionPotential = 152,
    DeltaDissolvedOxygenLabto3DTPercentDifference = 153,
    DeltaLowRangeHardnessLabto3DTPercentDifference = 154,
    DeltaSampleTemperatureLabto3DTPercentDifference = 155,
    DeltaSilicaLabto3DTPercentDifference = 156,
    DeltapHLabto3DTPercentDifference = 157,
    DeltaTRASARLabto3DTPercentDifference = 158,
    ProportionRemoved = 159,
    SaltRemovalEfficiency = 160,
    SolidsRemovalEfficiency = 161,
    DeltaChlorideLabto3DTPercentDifference = 162,
    DeltaTotalIronLabto3DTPercentDifference = 163,
    DeltaAmmoniaLabto3DTPercentDifference = 164,
    DeltapH1Labto3DTPercentDifference = 165,
    DeltapH2Labto3DTPercentDifference = 166,
    DeltapH3Labto3DTPercentDifference = 167,
    DeltaHydrogenSulfideLabto3DTPercentDifference = 168,
    ChlorideCalculation = 169,
    HydrogenSulfideFlowCorrected = 170,
    ChlorideFlowCorrected = 171,
    PathAnalysisMagnesiumFlowCorrected = 172,
    PathAnalysisNitrateFlowCorrected = 173,
    PathAnalysisSodiumFlowCorrected = 174,
    PathAnalysisSulfateFlowCorrected = 175,
    PathAnalysisSulfiteFlowCorrected = 176,
    PathAnalysisThiosulfateFlowCorrected = 177,
    StrongAcidFlowCorrected = 178,
    WeakAcidFlowCorrected = 179,
    /// <summary>
    /// The current P1 is scaled to a percentage of its full load amp rating. For example, 45 A on a
    /// 60 A rating gives 45 * 100 / 60 = 75.
    /// </summary>
    PowerUtilizationProportion = 180, // PowerUtilizationProportion = the current P1 is multiplied by 100 and divided by its full load amp rating.  
    Hydrogen = 181,
    DifferentialPressureFlowCorrected = 182,
    ConcentrationFactorConductivity = 183,
    OHAlkalinitytoSilicaRatio = 184,
    CompressionRatio = 185,

    /// <summary>
    /// The Solvent to Feed Ratio
    /// </summary> 
    SolventtoFeedRatio = 186,

    /// <summary> 
    /// The Steam To Hydrocarbon Ratio
    /// </summary>
    SteamtoHydrocarbonRatio = 187,
    HydrogettoMethaneRatio = 188,
    TotalHeavyNaphthaFlowRateVolume = 189,
    TotalLightNaphthaFlowRateVolume = 190,
    TotalWashWaterFlowVolume = 191,
    TotalAssetSteamInjectionMass = 192,
    DeltaConductivityLabto3DTActualDifference = 193,
    DeltaFreeHalogenLabto3DTActualDifference = 194,
    DeltaFreeHalogenAnalyzerto3DTActualDifference = 195,
    DeltapHLabto3DTActualDifference = 196,
    DeltapHAnalyzerto3DTActualDifference = 197,
    TemperaturePathfinderKineticDewpointTempDeltaAmineCltoWater = 198,
    TemperaturePathfinderThermodynamicDewpointTempDeltaAmineCltoWater = 199,
    DeltaNH4ClKineticandWaterDewpointPathfinder = 200,
    DeltaNH4ClThermodynamicandWaterDewpointPathfinder = 201,
    DeltaAmineClKineticandTowerTopTemperaturePathfinder = 202,
    DeltaAmineClThermodynamicandTowerTopTemperaturePathfinder = 203,
    DeltaNH4ClKineticandTowerTopTemperaturePathfinder = 204,
    DeltaNH4ClThermodynamicandTowerTopTemperaturePathfinder = 205,
    PathfinderCalculatedAccumulatorProductionRate = 206,
    FirstStageFirstVesselDehydrationEfficiency = 207,
    CarbonIntensityPercentage = 208,
    NCSV = 209,
    /// <summary>
    /// This is the highest value at 210. Stored numbers depend on these explicit assignments, not
    /// on member order.
    /// </summary>
    AnalogToVolume = 210,

    Not = 211,

    Measurement = 212
}
