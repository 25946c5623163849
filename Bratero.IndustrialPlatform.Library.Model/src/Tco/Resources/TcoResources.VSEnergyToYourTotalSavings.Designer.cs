namespace Bratero.IndustrialPlatform.Library.Model.Tco.Resources {
    public partial class TcoResources {
        
        public static string VSEnergyDefaultText {
            get {
                return ResourceManager.GetString("VSEnergyDefaultText", resourceCulture);
            }
        }
        
        public static string VSFDescription {
            get {
                return ResourceManager.GetString("VSFDescription", resourceCulture);
            }
        }
        
        public static string VSOMNIRelatedValue {
            get {
                return ResourceManager.GetString("VSOMNIRelatedValue", resourceCulture);
            }
        }
        
        public static string VSOperatingLifeCostDefaultText {
            get {
                return ResourceManager.GetString("VSOperatingLifeCostDefaultText", resourceCulture);
            }
        }
        
        public static string VSPotentialValue {
            get {
                return ResourceManager.GetString("VSPotentialValue", resourceCulture);
            }
        }
        
        public static string VSPrdctvtyProdIncDefaultText {
            get {
                return ResourceManager.GetString("VSPrdctvtyProdIncDefaultText", resourceCulture);
            }
        }
        
        public static string VSProbabilityFactor {
            get {
                return ResourceManager.GetString("VSProbabilityFactor", resourceCulture);
            }
        }
        
        public static string VSProbabilityFactor_Hint {
            get {
                return ResourceManager.GetString("VSProbabilityFactor_Hint", resourceCulture);
            }
        }
        
        public static string VSProdGrossRevDefaultText {
            get {
                return ResourceManager.GetString("VSProdGrossRevDefaultText", resourceCulture);
            }
        }
        
        public static string VSProdIncDefaultText {
            get {
                return ResourceManager.GetString("VSProdIncDefaultText", resourceCulture);
            }
        }
        
        public static string VSProdLossLoadRedDefaultText {
            get {
                return ResourceManager.GetString("VSProdLossLoadRedDefaultText", resourceCulture);
            }
        }
        
        public static string VSProdLossUnschDefaultText {
            get {
                return ResourceManager.GetString("VSProdLossUnschDefaultText", resourceCulture);
            }
        }
        
        public static string VSProductivityPI {
            get {
                return ResourceManager.GetString("VSProductivityPI", resourceCulture);
            }
        }
        
        public static string VSProductivityPLUnSch {
            get {
                return ResourceManager.GetString("VSProductivityPLUnSch", resourceCulture);
            }
        }
        
        public static string VSRelbltyBackPressDefaultText {
            get {
                return ResourceManager.GetString("VSRelbltyBackPressDefaultText", resourceCulture);
            }
        }
        
        public static string VSTurnaroundMaintCostDefaultText {
            get {
                return ResourceManager.GetString("VSTurnaroundMaintCostDefaultText", resourceCulture);
            }
        }
        
        public static string VSWaterDefaultText {
            get {
                return ResourceManager.GetString("VSWaterDefaultText", resourceCulture);
            }
        }
        
        public static string WaitingTime {
            get {
                return ResourceManager.GetString("WaitingTime", resourceCulture);
            }
        }
        
        public static string WallThicknessCurrent {
            get {
                return ResourceManager.GetString("WallThicknessCurrent", resourceCulture);
            }
        }
        
        public static string WasteWater {
            get {
                return ResourceManager.GetString("WasteWater", resourceCulture);
            }
        }
        
        public static string WasteWaterConsumption {
            get {
                return ResourceManager.GetString("WasteWaterConsumption", resourceCulture);
            }
        }
        
        public static string WasteWaterCost {
            get {
                return ResourceManager.GetString("WasteWaterCost", resourceCulture);
            }
        }
        
        public static string Water {
            get {
                return ResourceManager.GetString("Water", resourceCulture);
            }
        }
        
        public static string WaterChemicalEnergySavings {
            get {
                return ResourceManager.GetString("WaterChemicalEnergySavings", resourceCulture);
            }
        }
        
        public static string WaterChemicalEnergySavings_DefaultText {
            get {
                return ResourceManager.GetString("WaterChemicalEnergySavings_DefaultText", resourceCulture);
            }
        }
        
        public static string WaterConsumption {
            get {
                return ResourceManager.GetString("WaterConsumption", resourceCulture);
            }
        }
        
        public static string WaterConsumptionPerClean {
            get {
                return ResourceManager.GetString("WaterConsumptionPerClean", resourceCulture);
            }
        }
        
        public static string WaterConsumptionPerObject {
            get {
                return ResourceManager.GetString("WaterConsumptionPerObject", resourceCulture);
            }
        }
        
        public static string WaterConsumptionPerYear {
            get {
                return ResourceManager.GetString("WaterConsumptionPerYear", resourceCulture);
            }
        }
        
        public static string WaterConsumptionSaving {
            get {
                return ResourceManager.GetString("WaterConsumptionSaving", resourceCulture);
            }
        }
        
        public static string WaterCost {
            get {
                return ResourceManager.GetString("WaterCost", resourceCulture);
            }
        }
        
        public static string WaterCost_Loss_PerDay {
            get {
                return ResourceManager.GetString("WaterCost_Loss_PerDay", resourceCulture);
            }
        }
        
        public static string WaterCostPerDay {
            get {
                return ResourceManager.GetString("WaterCostPerDay", resourceCulture);
            }
        }
        
        public static string WaterCostPerDayUsage {
            get {
                return ResourceManager.GetString("WaterCostPerDayUsage", resourceCulture);
            }
        }
        
        public static string WaterCostReductionPerYear {
            get {
                return ResourceManager.GetString("WaterCostReductionPerYear", resourceCulture);
            }
        }
        
        public static string WaterCosts {
            get {
                return ResourceManager.GetString("WaterCosts", resourceCulture);
            }
        }
        
        public static string WaterCostSavings {
            get {
                return ResourceManager.GetString("WaterCostSavings", resourceCulture);
            }
        }
        
        public static string WaterCostSavingsAnnualized {
            get {
                return ResourceManager.GetString("WaterCostSavingsAnnualized", resourceCulture);
            }
        }
        
        public static string WaterCostSavingsPerDay {
            get {
                return ResourceManager.GetString("WaterCostSavingsPerDay", resourceCulture);
            }
        }
        
        public static string WaterDescription {
            get {
                return ResourceManager.GetString("WaterDescription", resourceCulture);
            }
        }
        
        public static string WaterFlow {
            get {
                return ResourceManager.GetString("WaterFlow", resourceCulture);
            }
        }
        
        public static string WaterFlowToTreat {
            get {
                return ResourceManager.GetString("WaterFlowToTreat", resourceCulture);
            }
        }
        
        public static string WaterLeakRate {
            get {
                return ResourceManager.GetString("WaterLeakRate", resourceCulture);
            }
        }
        
        public static string WaterLeakRate_Hint {
            get {
                return ResourceManager.GetString("WaterLeakRate_Hint", resourceCulture);
            }
        }
        
        public static string WaterPerDayUsage {
            get {
                return ResourceManager.GetString("WaterPerDayUsage", resourceCulture);
            }
        }
        
        public static string WaterReductionFromWashReduction {
            get {
                return ResourceManager.GetString("WaterReductionFromWashReduction", resourceCulture);
            }
        }
        
        public static string WaterRequiredForCip {
            get {
                return ResourceManager.GetString("WaterRequiredForCip", resourceCulture);
            }
        }
        
        public static string WaterRequiredForTotalAnnualCleanings {
            get {
                return ResourceManager.GetString("WaterRequiredForTotalAnnualCleanings", resourceCulture);
            }
        }
        
        public static string WaterSavingPerAnnum {
            get {
                return ResourceManager.GetString("WaterSavingPerAnnum", resourceCulture);
            }
        }
        
        public static string WaterSavings {
            get {
                return ResourceManager.GetString("WaterSavings", resourceCulture);
            }
        }
        
        public static string WaterSavingsModule {
            get {
                return ResourceManager.GetString("WaterSavingsModule", resourceCulture);
            }
        }
        
        public static string WaterTemperature {
            get {
                return ResourceManager.GetString("WaterTemperature", resourceCulture);
            }
        }
        
        public static string WaterUsagePerCycle {
            get {
                return ResourceManager.GetString("WaterUsagePerCycle", resourceCulture);
            }
        }
        
        public static string WaterUsagePerDay {
            get {
                return ResourceManager.GetString("WaterUsagePerDay", resourceCulture);
            }
        }
        
        public static string WaterUsedFor1stStepClean {
            get {
                return ResourceManager.GetString("WaterUsedFor1stStepClean", resourceCulture);
            }
        }
        
        public static string WaterUsedForAcidClean {
            get {
                return ResourceManager.GetString("WaterUsedForAcidClean", resourceCulture);
            }
        }
        
        public static string WaterUsedForAlkalineClean {
            get {
                return ResourceManager.GetString("WaterUsedForAlkalineClean", resourceCulture);
            }
        }
        
        public static string WaterUsedForDisinfection {
            get {
                return ResourceManager.GetString("WaterUsedForDisinfection", resourceCulture);
            }
        }
        
        public static string WaterUsedForStep2Clean {
            get {
                return ResourceManager.GetString("WaterUsedForStep2Clean", resourceCulture);
            }
        }
        
        public static string WaterUsedPerWash {
            get {
                return ResourceManager.GetString("WaterUsedPerWash", resourceCulture);
            }
        }
        
        public static string WaterVolumeAnnualized {
            get {
                return ResourceManager.GetString("WaterVolumeAnnualized", resourceCulture);
            }
        }
        
        public static string WaterVolumePerCycle {
            get {
                return ResourceManager.GetString("WaterVolumePerCycle", resourceCulture);
            }
        }
        
        public static string WaterVolumePerCycle_CIPVolume {
            get {
                return ResourceManager.GetString("WaterVolumePerCycle_CIPVolume", resourceCulture);
            }
        }
        
        public static string WaterVolumeSavingsAnnualized {
            get {
                return ResourceManager.GetString("WaterVolumeSavingsAnnualized", resourceCulture);
            }
        }
        
        public static string WaterVolumeSavingsPerDay {
            get {
                return ResourceManager.GetString("WaterVolumeSavingsPerDay", resourceCulture);
            }
        }
        
        public static string WeeksPerMonth {
            get {
                return ResourceManager.GetString("WeeksPerMonth", resourceCulture);
            }
        }
        
        public static string WeeksPerMonth_Hint {
            get {
                return ResourceManager.GetString("WeeksPerMonth_Hint", resourceCulture);
            }
        }
        
        public static string WeeksPerMonthHint {
            get {
                return ResourceManager.GetString("WeeksPerMonthHint", resourceCulture);
            }
        }
        
        public static string WeightedAverage {
            get {
                return ResourceManager.GetString("WeightedAverage", resourceCulture);
            }
        }
        
        public static string WeightedAverage_Hint {
            get {
                return ResourceManager.GetString("WeightedAverage_Hint", resourceCulture);
            }
        }
        
        public static string WeightedAveragePercentage {
            get {
                return ResourceManager.GetString("WeightedAveragePercentage", resourceCulture);
            }
        }
        
        public static string WeightedAveragePercentage_Hint {
            get {
                return ResourceManager.GetString("WeightedAveragePercentage_Hint", resourceCulture);
            }
        }
        
        public static string WetGeneratedPerYear {
            get {
                return ResourceManager.GetString("WetGeneratedPerYear", resourceCulture);
            }
        }
        
        public static string WhiteNozzle {
            get {
                return ResourceManager.GetString("WhiteNozzle", resourceCulture);
            }
        }
        
        public static string WhiteNozzleHint {
            get {
                return ResourceManager.GetString("WhiteNozzleHint", resourceCulture);
            }
        }
        
        public static string WoodPaper {
            get {
                return ResourceManager.GetString("WoodPaper", resourceCulture);
            }
        }
        
        public static string WoodRefuse {
            get {
                return ResourceManager.GetString("WoodRefuse", resourceCulture);
            }
        }
        
        public static string WoodRefuseAverage {
            get {
                return ResourceManager.GetString("WoodRefuseAverage", resourceCulture);
            }
        }
        
        public static string YearlyLossWithCurrentCleaningRegimeAfter12HoursRunlength {
            get {
                return ResourceManager.GetString("YearlyLossWithCurrentCleaningRegimeAfter12HoursRunlength", resourceCulture);
            }
        }
        
        public static string YearlyLossWithCurrentCleaningRegimeAfter12HoursRunlengthAt100DryMatter {
            get {
                return ResourceManager.GetString("YearlyLossWithCurrentCleaningRegimeAfter12HoursRunlengthAt100DryMatter", resourceCulture);
            }
        }
        
        public static string YearlyLossWithNewCleaningRegimeAfter16HoursRunlength {
            get {
                return ResourceManager.GetString("YearlyLossWithNewCleaningRegimeAfter16HoursRunlength", resourceCulture);
            }
        }
        
        public static string YearlyLossWithNewCleaningRegimeAfter16HoursRunlengthAt100DryMatter {
            get {
                return ResourceManager.GetString("YearlyLossWithNewCleaningRegimeAfter16HoursRunlengthAt100DryMatter", resourceCulture);
            }
        }
        
        public static string YearlyProduction {
            get {
                return ResourceManager.GetString("YearlyProduction", resourceCulture);
            }
        }
        
        public static string YearlyProduction_Hint {
            get {
                return ResourceManager.GetString("YearlyProduction_Hint", resourceCulture);
            }
        }
        
        public static string YearlyProductionMass {
            get {
                return ResourceManager.GetString("YearlyProductionMass", resourceCulture);
            }
        }
        
        public static string YearlyProductionPerYear {
            get {
                return ResourceManager.GetString("YearlyProductionPerYear", resourceCulture);
            }
        }
        
        public static string YearlyProductionPerYear_Hint {
            get {
                return ResourceManager.GetString("YearlyProductionPerYear_Hint", resourceCulture);
            }
        }
        
        public static string YearlyProductionPower {
            get {
                return ResourceManager.GetString("YearlyProductionPower", resourceCulture);
            }
        }
        
        public static string YearlyProductionVolume {
            get {
                return ResourceManager.GetString("YearlyProductionVolume", resourceCulture);
            }
        }
        
        public static string YearlySaving {
            get {
                return ResourceManager.GetString("YearlySaving", resourceCulture);
            }
        }
        
        public static string YearsBetweenRetube_Current {
            get {
                return ResourceManager.GetString("YearsBetweenRetube_Current", resourceCulture);
            }
        }
        
        public static string Yeild {
            get {
                return ResourceManager.GetString("Yeild", resourceCulture);
            }
        }
        
        public static string YellowNozzle {
            get {
                return ResourceManager.GetString("YellowNozzle", resourceCulture);
            }
        }
        
        public static string YellowNozzleHint {
            get {
                return ResourceManager.GetString("YellowNozzleHint", resourceCulture);
            }
        }
        
        public static string YourTotalSavings {
            get {
                return ResourceManager.GetString("YourTotalSavings", resourceCulture);
            }
        }
    }
}
