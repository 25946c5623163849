namespace Bratero.IndustrialPlatform.Library.Model.Tco.Resources {
    public partial class TcoResources {
        
        public static string ThermalEnergyForAcidClean {
            get {
                return ResourceManager.GetString("ThermalEnergyForAcidClean", resourceCulture);
            }
        }
        
        public static string ThermalEnergyForAlkalineClean {
            get {
                return ResourceManager.GetString("ThermalEnergyForAlkalineClean", resourceCulture);
            }
        }
        
        public static string ThermalEnergyForDisinfection {
            get {
                return ResourceManager.GetString("ThermalEnergyForDisinfection", resourceCulture);
            }
        }
        
        public static string ThermalEnergyForStep1Clean {
            get {
                return ResourceManager.GetString("ThermalEnergyForStep1Clean", resourceCulture);
            }
        }
        
        public static string ThermalEnergyForStep2Clean {
            get {
                return ResourceManager.GetString("ThermalEnergyForStep2Clean", resourceCulture);
            }
        }
        
        public static string ThermalEnergyLost {
            get {
                return ResourceManager.GetString("ThermalEnergyLost", resourceCulture);
            }
        }
        
        public static string ThermalEnergyReduction_Current {
            get {
                return ResourceManager.GetString("ThermalEnergyReduction_Current", resourceCulture);
            }
        }
        
        public static string ThermalEnergySavingPerAnnum {
            get {
                return ResourceManager.GetString("ThermalEnergySavingPerAnnum", resourceCulture);
            }
        }
        
        public static string ThickenerOverflow {
            get {
                return ResourceManager.GetString("ThickenerOverflow", resourceCulture);
            }
        }
        
        public static string Throughput_DryOreProcessedDaily_ {
            get {
                return ResourceManager.GetString("Throughput(DryOreProcessedDaily)", resourceCulture);
            }
        }
        
        public static string Tile_AirQuality {
            get {
                return ResourceManager.GetString("Tile_AirQuality", resourceCulture);
            }
        }
        
        public static string Tile_Asset {
            get {
                return ResourceManager.GetString("Tile_Asset", resourceCulture);
            }
        }
        
        public static string Tile_Compliance {
            get {
                return ResourceManager.GetString("Tile_Compliance", resourceCulture);
            }
        }
        
        public static string Tile_ElectricalEnergy {
            get {
                return ResourceManager.GetString("Tile_ElectricalEnergy", resourceCulture);
            }
        }
        
        public static string Tile_ProductivityChemistry {
            get {
                return ResourceManager.GetString("Tile_ProductivityChemistry", resourceCulture);
            }
        }
        
        public static string Tile_ProductivityPeople {
            get {
                return ResourceManager.GetString("Tile_ProductivityPeople", resourceCulture);
            }
        }
        
        public static string Tile_ProductivityPlant {
            get {
                return ResourceManager.GetString("Tile_ProductivityPlant", resourceCulture);
            }
        }
        
        public static string Tile_Profitability {
            get {
                return ResourceManager.GetString("Tile_Profitability", resourceCulture);
            }
        }
        
        public static string Tile_QualityProduct {
            get {
                return ResourceManager.GetString("Tile_QualityProduct", resourceCulture);
            }
        }
        
        public static string Tile_Reliability {
            get {
                return ResourceManager.GetString("Tile_Reliability", resourceCulture);
            }
        }
        
        public static string Tile_ThermalEnergy {
            get {
                return ResourceManager.GetString("Tile_ThermalEnergy", resourceCulture);
            }
        }
        
        public static string Tile_Waste {
            get {
                return ResourceManager.GetString("Tile_Waste", resourceCulture);
            }
        }
        
        public static string Tile_Water {
            get {
                return ResourceManager.GetString("Tile_Water", resourceCulture);
            }
        }
        
        public static string TimeBetweenSecondConductivityMeasurement {
            get {
                return ResourceManager.GetString("TimeBetweenSecondConductivityMeasurement", resourceCulture);
            }
        }
        
        public static string TimeForCO2Removal {
            get {
                return ResourceManager.GetString("TimeForCO2Removal", resourceCulture);
            }
        }
        
        public static string TimeForPreRinseWithRecirculationWater {
            get {
                return ResourceManager.GetString("TimeForPreRinseWithRecirculationWater", resourceCulture);
            }
        }
        
        public static string TimeProductToSewer {
            get {
                return ResourceManager.GetString("TimeProductToSewer", resourceCulture);
            }
        }
        
        public static string TimerTimesTotal {
            get {
                return ResourceManager.GetString("TimerTimesTotal", resourceCulture);
            }
        }
        
        public static string TimeSavingPerAnnum {
            get {
                return ResourceManager.GetString("TimeSavingPerAnnum", resourceCulture);
            }
        }
        
        public static string TimeSavings {
            get {
                return ResourceManager.GetString("TimeSavings", resourceCulture);
            }
        }
        
        public static string TimeSavingsPerDay {
            get {
                return ResourceManager.GetString("TimeSavingsPerDay", resourceCulture);
            }
        }
        
        public static string TOTAL {
            get {
                return ResourceManager.GetString("TOTAL", resourceCulture);
            }
        }
        
        public static string Total_Annualized_Savings {
            get {
                return ResourceManager.GetString("Total_Annualized_Savings", resourceCulture);
            }
        }
        
        public static string Total_Cost {
            get {
                return ResourceManager.GetString("Total_Cost", resourceCulture);
            }
        }
        
        public static string Total_ROI {
            get {
                return ResourceManager.GetString("Total_ROI", resourceCulture);
            }
        }
        
        public static string Total_Savings {
            get {
                return ResourceManager.GetString("Total_Savings", resourceCulture);
            }
        }
        
        public static string Total_Savings_Hint {
            get {
                return ResourceManager.GetString("Total_Savings_Hint", resourceCulture);
            }
        }
        
        public static string Total_Savings_StrengthAid {
            get {
                return ResourceManager.GetString("Total_Savings_StrengthAid", resourceCulture);
            }
        }
        
        public static string TotalAdditionalCost {
            get {
                return ResourceManager.GetString("TotalAdditionalCost", resourceCulture);
            }
        }
        
        public static string TotalAdditiveConsumptionCostPerYearIncludingRenewing {
            get {
                return ResourceManager.GetString("TotalAdditiveConsumptionCostPerYearIncludingRenewing", resourceCulture);
            }
        }
        
        public static string TotalAdditiveConsumptionCostSavings {
            get {
                return ResourceManager.GetString("TotalAdditiveConsumptionCostSavings", resourceCulture);
            }
        }
        
        public static string TotalAdditiveConsumptionPerYearIncludingRenewing {
            get {
                return ResourceManager.GetString("TotalAdditiveConsumptionPerYearIncludingRenewing", resourceCulture);
            }
        }
        
        public static string TotalAdditiveConsumptionSavings {
            get {
                return ResourceManager.GetString("TotalAdditiveConsumptionSavings", resourceCulture);
            }
        }
        
        public static string TotalAnnCost {
            get {
                return ResourceManager.GetString("TotalAnnCost", resourceCulture);
            }
        }
        
        public static string TotalAnnualCleaningsAfterRunHighAndRunLowSeason {
            get {
                return ResourceManager.GetString("TotalAnnualCleaningsAfterRunHighAndRunLowSeason", resourceCulture);
            }
        }
        
        public static string TotalAnnualCostSavings {
            get {
                return ResourceManager.GetString("TotalAnnualCostSavings", resourceCulture);
            }
        }
        
        public static string TotalAnnualDemandForReagent {
            get {
                return ResourceManager.GetString("TotalAnnualDemandForReagent", resourceCulture);
            }
        }
        
        public static string TotalAnnualizedCost {
            get {
                return ResourceManager.GetString("TotalAnnualizedCost", resourceCulture);
            }
        }
        
        public static string TotalAnnualizedProduct {
            get {
                return ResourceManager.GetString("TotalAnnualizedProduct", resourceCulture);
            }
        }
        
        public static string TotalAnnualizedProfit {
            get {
                return ResourceManager.GetString("TotalAnnualizedProfit", resourceCulture);
            }
        }
        
        public static string TotalAnnualProductCostSavings {
            get {
                return ResourceManager.GetString("TotalAnnualProductCostSavings", resourceCulture);
            }
        }
        
        public static string TotalAnnualProductSavings {
            get {
                return ResourceManager.GetString("TotalAnnualProductSavings", resourceCulture);
            }
        }
        
        public static string TotalAnnualSavings {
            get {
                return ResourceManager.GetString("TotalAnnualSavings", resourceCulture);
            }
        }
        
        public static string TotalAnnualThermalEnergySavings {
            get {
                return ResourceManager.GetString("TotalAnnualThermalEnergySavings", resourceCulture);
            }
        }
        
        public static string TotalAnnualTimeSavings {
            get {
                return ResourceManager.GetString("TotalAnnualTimeSavings", resourceCulture);
            }
        }
        
        public static string TotalAnnualValueForReagent {
            get {
                return ResourceManager.GetString("TotalAnnualValueForReagent", resourceCulture);
            }
        }
        
        public static string TotalAnnualWaterCostSavings {
            get {
                return ResourceManager.GetString("TotalAnnualWaterCostSavings", resourceCulture);
            }
        }
        
        public static string TotalAnnualWaterSavings {
            get {
                return ResourceManager.GetString("TotalAnnualWaterSavings", resourceCulture);
            }
        }
        
        public static string TotalBottleWash {
            get {
                return ResourceManager.GetString("TotalBottleWash", resourceCulture);
            }
        }
        
        public static string TotalChemicalCost {
            get {
                return ResourceManager.GetString("TotalChemicalCost", resourceCulture);
            }
        }
        
        public static string TotalChemicalCostSaving {
            get {
                return ResourceManager.GetString("TotalChemicalCostSaving", resourceCulture);
            }
        }
        
        public static string TotalChemicalProgramCost_Current {
            get {
                return ResourceManager.GetString("TotalChemicalProgramCost_Current", resourceCulture);
            }
        }
        
        public static string TotalChemicalSaving {
            get {
                return ResourceManager.GetString("TotalChemicalSaving", resourceCulture);
            }
        }
        
        public static string TotalChemicalSavingsPerYear {
            get {
                return ResourceManager.GetString("TotalChemicalSavingsPerYear", resourceCulture);
            }
        }
        
        public static string TotalCleaningDuringHighAndLowSeason {
            get {
                return ResourceManager.GetString("TotalCleaningDuringHighAndLowSeason", resourceCulture);
            }
        }
        
        public static string TotalCleaningPrice {
            get {
                return ResourceManager.GetString("TotalCleaningPrice", resourceCulture);
            }
        }
        
        public static string TotalCleaningWithPre_Treatment {
            get {
                return ResourceManager.GetString("TotalCleaningWithPre-Treatment", resourceCulture);
            }
        }
        
        public static string TotalCO2Emission {
            get {
                return ResourceManager.GetString("TotalCO2Emission", resourceCulture);
            }
        }
        
        public static string TotalCompressorCapacity {
            get {
                return ResourceManager.GetString("TotalCompressorCapacity", resourceCulture);
            }
        }
        
        public static string TotalCompressorCapacity_Hint {
            get {
                return ResourceManager.GetString("TotalCompressorCapacity_Hint", resourceCulture);
            }
        }
        
        public static string TotalCondensateIntakePerClean {
            get {
                return ResourceManager.GetString("TotalCondensateIntakePerClean", resourceCulture);
            }
        }
        
        public static string TotalCondensateSavingsPerYear {
            get {
                return ResourceManager.GetString("TotalCondensateSavingsPerYear", resourceCulture);
            }
        }
        
        public static string TotalCondMainCost_Current {
            get {
                return ResourceManager.GetString("TotalCondMainCost_Current", resourceCulture);
            }
        }
        
        public static string TotalCost {
            get {
                return ResourceManager.GetString("TotalCost", resourceCulture);
            }
        }
        
        public static string TotalCost_Hint {
            get {
                return ResourceManager.GetString("TotalCost_Hint", resourceCulture);
            }
        }
        
        public static string TotalCostC02 {
            get {
                return ResourceManager.GetString("TotalCostC02", resourceCulture);
            }
        }
        
        public static string TotalCostOfChemicalRefillMachine {
            get {
                return ResourceManager.GetString("TotalCostOfChemicalRefillMachine", resourceCulture);
            }
        }
        
        public static string TotalCostOfChemistryPerYear {
            get {
                return ResourceManager.GetString("TotalCostOfChemistryPerYear", resourceCulture);
            }
        }
        
        public static string TotalCostOfCompoundPerAnnum {
            get {
                return ResourceManager.GetString("TotalCostOfCompoundPerAnnum", resourceCulture);
            }
        }
        
        public static string TotalCostOfFreshWater_WastewaterPerYear {
            get {
                return ResourceManager.GetString("TotalCostOfFreshWater_WastewaterPerYear", resourceCulture);
            }
        }
        
        public static string TotalCostOfOperation {
            get {
                return ResourceManager.GetString("TotalCostOfOperation", resourceCulture);
            }
        }
        
        public static string TotalCostOfWastedWater {
            get {
                return ResourceManager.GetString("TotalCostOfWastedWater", resourceCulture);
            }
        }
        
        public static string TotalCurrentCleaningTime {
            get {
                return ResourceManager.GetString("TotalCurrentCleaningTime", resourceCulture);
            }
        }
        
        public static string TotalDeductions {
            get {
                return ResourceManager.GetString("TotalDeductions", resourceCulture);
            }
        }
        
        public static string TotalDisinfectantConsumptionCostSavings {
            get {
                return ResourceManager.GetString("TotalDisinfectantConsumptionCostSavings", resourceCulture);
            }
        }
        
        public static string TotalDisinfectantConsumptionSavings {
            get {
                return ResourceManager.GetString("TotalDisinfectantConsumptionSavings", resourceCulture);
            }
        }
        
        public static string TotalDriveEnergysavings {
            get {
                return ResourceManager.GetString("TotalDriveEnergysavings", resourceCulture);
            }
        }
        
        public static string TotalEnergyReduction {
            get {
                return ResourceManager.GetString("TotalEnergyReduction", resourceCulture);
            }
        }
        
        public static string TotalFeedwaterHardnessasCaCO3 {
            get {
                return ResourceManager.GetString("TotalFeedwaterHardnessasCaCO3", resourceCulture);
            }
        }
        
        public static string TotalFinancialBenefit {
            get {
                return ResourceManager.GetString("TotalFinancialBenefit", resourceCulture);
            }
        }
        
        public static string TotalFinancialBenefits {
            get {
                return ResourceManager.GetString("TotalFinancialBenefits", resourceCulture);
            }
        }
        
        public static string TotalFinancialImpact {
            get {
                return ResourceManager.GetString("TotalFinancialImpact", resourceCulture);
            }
        }
        
        public static string TotalFlow {
            get {
                return ResourceManager.GetString("TotalFlow", resourceCulture);
            }
        }
        
        public static string TotalFlowPerSection {
            get {
                return ResourceManager.GetString("TotalFlowPerSection", resourceCulture);
            }
        }
        
        public static string TotalFlowRate {
            get {
                return ResourceManager.GetString("TotalFlowRate", resourceCulture);
            }
        }
        
        public static string TotalHeatRejection {
            get {
                return ResourceManager.GetString("TotalHeatRejection", resourceCulture);
            }
        }
        
        public static string TotalIncreaseDecreaseEnergy {
            get {
                return ResourceManager.GetString("TotalIncreaseDecreaseEnergy", resourceCulture);
            }
        }
        
        public static string TotalIncreaseDecreaseProduction {
            get {
                return ResourceManager.GetString("TotalIncreaseDecreaseProduction", resourceCulture);
            }
        }
        
        public static string TotalIncreaseDecreaseProfit {
            get {
                return ResourceManager.GetString("TotalIncreaseDecreaseProfit", resourceCulture);
            }
        }
        
        public static string TotalLeakSavings {
            get {
                return ResourceManager.GetString("TotalLeakSavings", resourceCulture);
            }
        }
        
        public static string TotalMaterialSaving {
            get {
                return ResourceManager.GetString("TotalMaterialSaving", resourceCulture);
            }
        }
        
        public static string TotalMoistureRecovered {
            get {
                return ResourceManager.GetString("TotalMoistureRecovered", resourceCulture);
            }
        }
        
        public static string TotalMoistureRecoveredAnnually {
            get {
                return ResourceManager.GetString("TotalMoistureRecoveredAnnually", resourceCulture);
            }
        }
        
        public static string TotalNaohConsumptionCostPerYearIncludingRenewing {
            get {
                return ResourceManager.GetString("TotalNaohConsumptionCostPerYearIncludingRenewing", resourceCulture);
            }
        }
        
        public static string TotalNaohConsumptionCostSavings {
            get {
                return ResourceManager.GetString("TotalNaohConsumptionCostSavings", resourceCulture);
            }
        }
        
        public static string TotalNaohConsumptionPerYearIncludingRenewing {
            get {
                return ResourceManager.GetString("TotalNaohConsumptionPerYearIncludingRenewing", resourceCulture);
            }
        }
        
        public static string TotalNaohConsumptionSavings {
            get {
                return ResourceManager.GetString("TotalNaohConsumptionSavings", resourceCulture);
            }
        }
        
        public static string TotalNoOfBottlesPerYear {
            get {
                return ResourceManager.GetString("TotalNoOfBottlesPerYear", resourceCulture);
            }
        }
        
        public static string TotalNoOfNozzles {
            get {
                return ResourceManager.GetString("TotalNoOfNozzles", resourceCulture);
            }
        }
        
        public static string TotalNumberOfCoolers {
            get {
                return ResourceManager.GetString("TotalNumberOfCoolers", resourceCulture);
            }
        }
        
        public static string TotalOperatingCost {
            get {
                return ResourceManager.GetString("TotalOperatingCost", resourceCulture);
            }
        }
        
        public static string TotalPaper {
            get {
                return ResourceManager.GetString("TotalPaper", resourceCulture);
            }
        }
        
        public static string TotalPaperSteamEnergySaving {
            get {
                return ResourceManager.GetString("TotalPaperSteamEnergySaving", resourceCulture);
            }
        }
        
        public static string TotalProductionDuringHighSeason {
            get {
                return ResourceManager.GetString("TotalProductionDuringHighSeason", resourceCulture);
            }
        }
        
        public static string TotalProductionDuringLowSeason {
            get {
                return ResourceManager.GetString("TotalProductionDuringLowSeason", resourceCulture);
            }
        }
        
        public static string TotalProductPerAnnum {
            get {
                return ResourceManager.GetString("TotalProductPerAnnum", resourceCulture);
            }
        }
        
        public static string TotalSaltCost {
            get {
                return ResourceManager.GetString("TotalSaltCost", resourceCulture);
            }
        }
        
        public static string TotalSaving {
            get {
                return ResourceManager.GetString("TotalSaving", resourceCulture);
            }
        }
        
        public static string TotalSavings {
            get {
                return ResourceManager.GetString("TotalSavings", resourceCulture);
            }
        }
        
        public static string TotalSavingsOnMaterialLosses {
            get {
                return ResourceManager.GetString("TotalSavingsOnMaterialLosses", resourceCulture);
            }
        }
        
        public static string TotalSavingsWithAdditionalCostImpact {
            get {
                return ResourceManager.GetString("TotalSavingsWithAdditionalCostImpact", resourceCulture);
            }
        }
        
        public static string TotalSequestrantConsumptionCostSavings {
            get {
                return ResourceManager.GetString("TotalSequestrantConsumptionCostSavings", resourceCulture);
            }
        }
        
        public static string TotalSequestrantConsumptionSavings {
            get {
                return ResourceManager.GetString("TotalSequestrantConsumptionSavings", resourceCulture);
            }
        }
        
        public static string TotalSteamCost {
            get {
                return ResourceManager.GetString("TotalSteamCost", resourceCulture);
            }
        }
        
        public static string TotalThermalEnergyPerAnnum {
            get {
                return ResourceManager.GetString("TotalThermalEnergyPerAnnum", resourceCulture);
            }
        }
        
        public static string TotalTime {
            get {
                return ResourceManager.GetString("TotalTime", resourceCulture);
            }
        }
        
        public static string TotalTimeFor1stStepClean {
            get {
                return ResourceManager.GetString("TotalTimeFor1stStepClean", resourceCulture);
            }
        }
        
        public static string TotalTimeForAcidClean {
            get {
                return ResourceManager.GetString("TotalTimeForAcidClean", resourceCulture);
            }
        }
        
        public static string TotalTimeForAlkalineClean {
            get {
                return ResourceManager.GetString("TotalTimeForAlkalineClean", resourceCulture);
            }
        }
        
        public static string TotalTimeForDisinfection {
            get {
                return ResourceManager.GetString("TotalTimeForDisinfection", resourceCulture);
            }
        }
        
        public static string TotalTimeForRTUClean {
            get {
                return ResourceManager.GetString("TotalTimeForRTUClean", resourceCulture);
            }
        }
        
        public static string TotalTimeForStep2Clean {
            get {
                return ResourceManager.GetString("TotalTimeForStep2Clean", resourceCulture);
            }
        }
        
        public static string TotalTimePerAnnum {
            get {
                return ResourceManager.GetString("TotalTimePerAnnum", resourceCulture);
            }
        }
        
        public static string TotalUnitCost {
            get {
                return ResourceManager.GetString("TotalUnitCost", resourceCulture);
            }
        }
        
        public static string TotalValue {
            get {
                return ResourceManager.GetString("TotalValue", resourceCulture);
            }
        }
        
        public static string TotalValueAddAndHardSaving {
            get {
                return ResourceManager.GetString("TotalValueAddAndHardSaving", resourceCulture);
            }
        }
        
        public static string TotalValueDelivered {
            get {
                return ResourceManager.GetString("TotalValueDelivered", resourceCulture);
            }
        }
        
        public static string TotalVolumeOfCondensateExtra {
            get {
                return ResourceManager.GetString("TotalVolumeOfCondensateExtra", resourceCulture);
            }
        }
        
        public static string TotalWaterConsumptionCostPerYearIncludingRenewing {
            get {
                return ResourceManager.GetString("TotalWaterConsumptionCostPerYearIncludingRenewing", resourceCulture);
            }
        }
        
        public static string TotalWaterConsumptionCostSavings {
            get {
                return ResourceManager.GetString("TotalWaterConsumptionCostSavings", resourceCulture);
            }
        }
        
        public static string TotalWaterConsumptionPerYearIncludingRenewing {
            get {
                return ResourceManager.GetString("TotalWaterConsumptionPerYearIncludingRenewing", resourceCulture);
            }
        }
        
        public static string TotalWaterConsumptionSaving {
            get {
                return ResourceManager.GetString("TotalWaterConsumptionSaving", resourceCulture);
            }
        }
        
        public static string TotalWaterLost {
            get {
                return ResourceManager.GetString("TotalWaterLost", resourceCulture);
            }
        }
        
        public static string TotalWaterPerAnnum {
            get {
                return ResourceManager.GetString("TotalWaterPerAnnum", resourceCulture);
            }
        }
        
        public static string TotalWaterSteamEnergySavings {
            get {
                return ResourceManager.GetString("TotalWaterSteamEnergySavings", resourceCulture);
            }
        }
        
        public static string TotalWaterUsage {
            get {
                return ResourceManager.GetString("TotalWaterUsage", resourceCulture);
            }
        }
        
        public static string TotaNoOfNozzles {
            get {
                return ResourceManager.GetString("TotaNoOfNozzles", resourceCulture);
            }
        }
        
        public static string Transport {
            get {
                return ResourceManager.GetString("Transport", resourceCulture);
            }
        }
        
        public static string TransportCost {
            get {
                return ResourceManager.GetString("TransportCost", resourceCulture);
            }
        }
        
        public static string TRASARController {
            get {
                return ResourceManager.GetString("TRASARController", resourceCulture);
            }
        }
        
        public static string TRASARController_Hint {
            get {
                return ResourceManager.GetString("TRASARController_Hint", resourceCulture);
            }
        }
        
        public static string Treatment {
            get {
                return ResourceManager.GetString("Treatment", resourceCulture);
            }
        }
        
        public static string TreatmentCost {
            get {
                return ResourceManager.GetString("TreatmentCost", resourceCulture);
            }
        }
        
        public static string TreatmentDose {
            get {
                return ResourceManager.GetString("TreatmentDose", resourceCulture);
            }
        }
        
        public static string TunnelWasher {
            get {
                return ResourceManager.GetString("TunnelWasher", resourceCulture);
            }
        }
        
        public static string TunnelWasherChanges_DefaultText {
            get {
                return ResourceManager.GetString("TunnelWasherChanges_DefaultText", resourceCulture);
            }
        }
        
        public static string TurnaroundCycle_Current {
            get {
                return ResourceManager.GetString("TurnaroundCycle_Current", resourceCulture);
            }
        }
        
        public static string TurnaroundCycle_Hint {
            get {
                return ResourceManager.GetString("TurnaroundCycle_Hint", resourceCulture);
            }
        }
        
        public static string TurnaroundCycleGrossRevLossAvoidance {
            get {
                return ResourceManager.GetString("TurnaroundCycleGrossRevLossAvoidance", resourceCulture);
            }
        }
        
        public static string TurnaroundCycleMaintanace_Current {
            get {
                return ResourceManager.GetString("TurnaroundCycleMaintanace_Current", resourceCulture);
            }
        }
        
        public static string TurnaroundCycleMaintanace_Hint {
            get {
                return ResourceManager.GetString("TurnaroundCycleMaintanace_Hint", resourceCulture);
            }
        }
        
        public static string TurnaroundCycleMaintenanceCost {
            get {
                return ResourceManager.GetString("TurnaroundCycleMaintenanceCost", resourceCulture);
            }
        }
        
        public static string TypeOfFoamCleaning {
            get {
                return ResourceManager.GetString("TypeOfFoamCleaning", resourceCulture);
            }
        }
        
        public static string TypesOfScrap {
            get {
                return ResourceManager.GetString("TypesOfScrap", resourceCulture);
            }
        }
        
        public static string UnitAvailabilityOffPeak {
            get {
                return ResourceManager.GetString("UnitAvailabilityOffPeak", resourceCulture);
            }
        }
        
        public static string UnitAvailabilityOffPeak_Hint {
            get {
                return ResourceManager.GetString("UnitAvailabilityOffPeak_Hint", resourceCulture);
            }
        }
        
        public static string UnitAvailabilityOnPeak {
            get {
                return ResourceManager.GetString("UnitAvailabilityOnPeak", resourceCulture);
            }
        }
        
        public static string UnitAvailabilityOnPeak_Hint {
            get {
                return ResourceManager.GetString("UnitAvailabilityOnPeak_Hint", resourceCulture);
            }
        }
        
        public static string UnitName {
            get {
                return ResourceManager.GetString("UnitName", resourceCulture);
            }
        }
        
        public static string UnitPrice {
            get {
                return ResourceManager.GetString("UnitPrice", resourceCulture);
            }
        }
        
        public static string VaccumeResidueYield {
            get {
                return ResourceManager.GetString("VaccumeResidueYield", resourceCulture);
            }
        }
        
        public static string ValueCalculatorEvaporator {
            get {
                return ResourceManager.GetString("ValueCalculatorEvaporator", resourceCulture);
            }
        }
        
        public static string ValueCalculatorEvaporator_DefaultText {
            get {
                return ResourceManager.GetString("ValueCalculatorEvaporator_DefaultText", resourceCulture);
            }
        }
        
        public static string ValueForIncreasedProductionPerDay {
            get {
                return ResourceManager.GetString("ValueForIncreasedProductionPerDay", resourceCulture);
            }
        }
        
        public static string ValueForMassAmountProduced {
            get {
                return ResourceManager.GetString("ValueForMassAmountProduced", resourceCulture);
            }
        }
        
        public static string ValueForMassAmountProduced_Hint {
            get {
                return ResourceManager.GetString("ValueForMassAmountProduced_Hint", resourceCulture);
            }
        }
        
        public static string ValueOfAdditionalCapacity {
            get {
                return ResourceManager.GetString("ValueOfAdditionalCapacity", resourceCulture);
            }
        }
        
        public static string ValueOfMilkNotGoingToSewer {
            get {
                return ResourceManager.GetString("ValueOfMilkNotGoingToSewer", resourceCulture);
            }
        }
        
        public static string ValueOfOneProductionHour {
            get {
                return ResourceManager.GetString("ValueOfOneProductionHour", resourceCulture);
            }
        }
        
        public static string ValuePerHour {
            get {
                return ResourceManager.GetString("ValuePerHour", resourceCulture);
            }
        }
        
        public static string ValueProductionHoursDueToTimeSavings {
            get {
                return ResourceManager.GetString("ValueProductionHoursDueToTimeSavings", resourceCulture);
            }
        }
        
        public static string ValueSource {
            get {
                return ResourceManager.GetString("ValueSource", resourceCulture);
            }
        }
        
        public static string ValuesUsedforCalculations {
            get {
                return ResourceManager.GetString("ValuesUsedforCalculations", resourceCulture);
            }
        }
        
        public static string VenturiCleaningOutsideScheduledMaintenancePerYear {
            get {
                return ResourceManager.GetString("VenturiCleaningOutsideScheduledMaintenancePerYear", resourceCulture);
            }
        }
        
        public static string VeReduction {
            get {
                return ResourceManager.GetString("VeReduction", resourceCulture);
            }
        }
        
        public static string VolumeOfCausticBath {
            get {
                return ResourceManager.GetString("VolumeOfCausticBath", resourceCulture);
            }
        }
        
        public static string VolumeOfDiesel {
            get {
                return ResourceManager.GetString("VolumeOfDiesel", resourceCulture);
            }
        }
        
        public static string VolumeOfMibc {
            get {
                return ResourceManager.GetString("VolumeOfMibc", resourceCulture);
            }
        }
        
        public static string VolumeOfProgram1 {
            get {
                return ResourceManager.GetString("VolumeOfProgram1", resourceCulture);
            }
        }
        
        public static string VolumeOfProgram2 {
            get {
                return ResourceManager.GetString("VolumeOfProgram2", resourceCulture);
            }
        }
        
        public static string VolumeUtilizationIncreaseMultiplier {
            get {
                return ResourceManager.GetString("VolumeUtilizationIncreaseMultiplier", resourceCulture);
            }
        }
        
        public static string VoscisityModifierDosage {
            get {
                return ResourceManager.GetString("VoscisityModifierDosage", resourceCulture);
            }
        }
        
        public static string VoscisityModifierPrice {
            get {
                return ResourceManager.GetString("VoscisityModifierPrice", resourceCulture);
            }
        }
        
        public static string VoscisityModifierReagentConsumption {
            get {
                return ResourceManager.GetString("VoscisityModifierReagentConsumption", resourceCulture);
            }
        }
        
        public static string VoscisityModifierReagentCost {
            get {
                return ResourceManager.GetString("VoscisityModifierReagentCost", resourceCulture);
            }
        }
        
        public static string VS_DESCRIPTION {
            get {
                return ResourceManager.GetString("VS_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string VS_OMNI_RELATED_VALUE {
            get {
                return ResourceManager.GetString("VS_OMNI_RELATED_VALUE", resourceCulture);
            }
        }
        
        public static string VS_POTENT_VALUE {
            get {
                return ResourceManager.GetString("VS_POTENT_VALUE", resourceCulture);
            }
        }
        
        public static string VS_PROB_FACTOR {
            get {
                return ResourceManager.GetString("VS_PROB_FACTOR", resourceCulture);
            }
        }
        
        public static string VSChemicalCostDefaultText {
            get {
                return ResourceManager.GetString("VSChemicalCostDefaultText", resourceCulture);
            }
        }
        
        public static string VSCondChemicalCostDefaultText {
            get {
                return ResourceManager.GetString("VSCondChemicalCostDefaultText", resourceCulture);
            }
        }
        
        public static string VSCondDescription_Hint {
            get {
                return ResourceManager.GetString("VSCondDescription_Hint", resourceCulture);
            }
        }
        
        public static string VSCondEnergyDefaultText {
            get {
                return ResourceManager.GetString("VSCondEnergyDefaultText", resourceCulture);
            }
        }
        
        public static string VSCondMaintCostDefaultText {
            get {
                return ResourceManager.GetString("VSCondMaintCostDefaultText", resourceCulture);
            }
        }
        
        public static string VSCondOperatingLifeCostDefaultText {
            get {
                return ResourceManager.GetString("VSCondOperatingLifeCostDefaultText", resourceCulture);
            }
        }
        
        public static string VSCondProbabilityFactor_Hint {
            get {
                return ResourceManager.GetString("VSCondProbabilityFactor_Hint", resourceCulture);
            }
        }
        
        public static string VSCriticalHXMaintCostDefaultText {
            get {
                return ResourceManager.GetString("VSCriticalHXMaintCostDefaultText", resourceCulture);
            }
        }
        
        public static string VSDescription_Hint {
            get {
                return ResourceManager.GetString("VSDescription_Hint", resourceCulture);
            }
        }
    }
}
