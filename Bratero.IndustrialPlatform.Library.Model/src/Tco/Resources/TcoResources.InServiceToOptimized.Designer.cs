namespace Bratero.IndustrialPlatform.Library.Model.Tco.Resources {
    public partial class TcoResources {

        public static string Inservicedate {
            get {
                return ResourceManager.GetString("Inservicedate", resourceCulture);
            }
        }

        public static string Inservicedate_Hint {
            get {
                return ResourceManager.GetString("Inservicedate_Hint", resourceCulture);
            }
        }
        
        public static string IntermediateCOPRinseTemperature {
            get {
                return ResourceManager.GetString("IntermediateCOPRinseTemperature", resourceCulture);
            }
        }
        
        public static string IntermediateCOPRinseTime {
            get {
                return ResourceManager.GetString("IntermediateCOPRinseTime", resourceCulture);
            }
        }
        
        public static string IntialSIContentInKNHT {
            get {
                return ResourceManager.GetString("IntialSIContentInKNHT", resourceCulture);
            }
        }
        
        public static string IsPlantProducingAtFullCapacity {
            get {
                return ResourceManager.GetString("IsPlantProducingAtFullCapacity", resourceCulture);
            }
        }
        
        public static string IsPlantProducingIngotsOrBillets {
            get {
                return ResourceManager.GetString("IsPlantProducingIngotsOrBillets", resourceCulture);
            }
        }
        
        public static string KNaphtaSalesMarginAverage {
            get {
                return ResourceManager.GetString("KNaphtaSalesMarginAverage", resourceCulture);
            }
        }
        
        public static string KNaphtaSalesNetImpact {
            get {
                return ResourceManager.GetString("KNaphtaSalesNetImpact", resourceCulture);
            }
        }
        
        public static string KNHTFeedrateReduction {
            get {
                return ResourceManager.GetString("KNHTFeedrateReduction", resourceCulture);
            }
        }
        
        public static string Labor {
            get {
                return ResourceManager.GetString("Labor", resourceCulture);
            }
        }
        
        public static string LaborCost {
            get {
                return ResourceManager.GetString("LaborCost", resourceCulture);
            }
        }

        public static string LaborCost_Hint {
            get {
                return ResourceManager.GetString("LaborCost_Hint", resourceCulture);
            }
        }
        
        public static string LaborCostPerHour {
            get {
                return ResourceManager.GetString("LaborCostPerHour", resourceCulture);
            }
        }
        
        public static string LaborHoursPerWeek {
            get {
                return ResourceManager.GetString("LaborHoursPerWeek", resourceCulture);
            }
        }
        
        public static string LaborRate {
            get {
                return ResourceManager.GetString("LaborRate", resourceCulture);
            }
        }
        
        public static string LaborTimePerDrum {
            get {
                return ResourceManager.GetString("LaborTimePerDrum", resourceCulture);
            }
        }
        
        public static string LaborTotal {
            get {
                return ResourceManager.GetString("LaborTotal", resourceCulture);
            }
        }
        
        public static string LabourCostSavings {
            get {
                return ResourceManager.GetString("LabourCostSavings", resourceCulture);
            }
        }
        
        public static string LabourCurrentState {
            get {
                return ResourceManager.GetString("LabourCurrentState", resourceCulture);
            }
        }
        
        public static string LabourSavings {
            get {
                return ResourceManager.GetString("LabourSavings", resourceCulture);
            }
        }
        
        public static string LatentHeatTransfer {
            get {
                return ResourceManager.GetString("LatentHeatTransfer", resourceCulture);
            }
        }
        
        public static string LeakFlowRate {
            get {
                return ResourceManager.GetString("LeakFlowRate", resourceCulture);
            }
        }

        public static string LeakFlowRate_Hint {
            get {
                return ResourceManager.GetString("LeakFlowRate_Hint", resourceCulture);
            }
        }
        
        public static string Leaks {
            get {
                return ResourceManager.GetString("Leaks", resourceCulture);
            }
        }
        
        public static string LeakTimePerDay {
            get {
                return ResourceManager.GetString("LeakTimePerDay", resourceCulture);
            }
        }

        public static string LeakTimePerDay_Hint {
            get {
                return ResourceManager.GetString("LeakTimePerDay_Hint", resourceCulture);
            }
        }
        
        public static string LeakVolumePerDay {
            get {
                return ResourceManager.GetString("LeakVolumePerDay", resourceCulture);
            }
        }
        
        public static string LeakWaterTemperature {
            get {
                return ResourceManager.GetString("LeakWaterTemperature", resourceCulture);
            }
        }
        
        public static string LessReagentConsumption {
            get {
                return ResourceManager.GetString("LessReagentConsumption", resourceCulture);
            }
        }
        
        public static string LifeOfTheUpperSegmentZeroZoneAfterBestPracticeImplementation {
            get {
                return ResourceManager.GetString("LifeOfTheUpperSegmentZeroZoneAfterBestPracticeImplementation", resourceCulture);
            }
        }
        
        public static string LifeOfTheUpperSegmentZeroZoneBeforeBestPracticeImplementation {
            get {
                return ResourceManager.GetString("LifeOfTheUpperSegmentZeroZoneBeforeBestPracticeImplementation", resourceCulture);
            }
        }
        
        public static string LimitationInWasteWater {
            get {
                return ResourceManager.GetString("LimitationInWasteWater", resourceCulture);
            }
        }
        
        public static string LiquidGasRatio {
            get {
                return ResourceManager.GetString("LiquidGasRatio", resourceCulture);
            }
        }
        
        public static string LoadReduction_Current {
            get {
                return ResourceManager.GetString("LoadReduction_Current", resourceCulture);
            }
        }

        public static string LoadReduction_Hint {
            get {
                return ResourceManager.GetString("LoadReduction_Hint", resourceCulture);
            }
        }
        
        public static string LoadReductionDays_Current {
            get {
                return ResourceManager.GetString("LoadReductionDays_Current", resourceCulture);
            }
        }

        public static string LoadReductionDays_Hint {
            get {
                return ResourceManager.GetString("LoadReductionDays_Hint", resourceCulture);
            }
        }
        
        public static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        public static string LogisticImpact {
            get {
                return ResourceManager.GetString("LogisticImpact", resourceCulture);
            }
        }
        
        public static string Loss_Per_Year_Current {
            get {
                return ResourceManager.GetString("Loss_Per_Year_Current", resourceCulture);
            }
        }

        public static string Loss_Per_Year_Hint {
            get {
                return ResourceManager.GetString("Loss_Per_Year_Hint", resourceCulture);
            }
        }
        
        public static string LossPerEventOutage_Current {
            get {
                return ResourceManager.GetString("LossPerEventOutage_Current", resourceCulture);
            }
        }

        public static string LossPerEventOutage_Hint {
            get {
                return ResourceManager.GetString("LossPerEventOutage_Hint", resourceCulture);
            }
        }
        
        public static string LostOpportunityCost {
            get {
                return ResourceManager.GetString("LostOpportunityCost", resourceCulture);
            }
        }
        
        public static string LostProductionTimeDueToScalePerMonth {
            get {
                return ResourceManager.GetString("LostProductionTimeDueToScalePerMonth", resourceCulture);
            }
        }
        
        public static string Lube {
            get {
                return ResourceManager.GetString("Lube", resourceCulture);
            }
        }
        
        public static string Lube_DefaultText {
            get {
                return ResourceManager.GetString("Lube_DefaultText", resourceCulture);
            }
        }
        
        public static string LubeConcentration {
            get {
                return ResourceManager.GetString("LubeConcentration", resourceCulture);
            }
        }
        
        public static string LubeCostDailySavings {
            get {
                return ResourceManager.GetString("LubeCostDailySavings", resourceCulture);
            }
        }
        
        public static string LubeCostDifferenceAnnualized {
            get {
                return ResourceManager.GetString("LubeCostDifferenceAnnualized", resourceCulture);
            }
        }
        
        public static string LubeCostPerDay {
            get {
                return ResourceManager.GetString("LubeCostPerDay", resourceCulture);
            }
        }
        
        public static string LubeCostSavingsAnnualized {
            get {
                return ResourceManager.GetString("LubeCostSavingsAnnualized", resourceCulture);
            }
        }
        
        public static string LubeCostSavingsPerDay {
            get {
                return ResourceManager.GetString("LubeCostSavingsPerDay", resourceCulture);
            }
        }
        
        public static string LubeFlow {
            get {
                return ResourceManager.GetString("LubeFlow", resourceCulture);
            }
        }
        
        public static string LubeFlowMass {
            get {
                return ResourceManager.GetString("LubeFlowMass", resourceCulture);
            }
        }
        
        public static string LubeSolutionFlowRate {
            get {
                return ResourceManager.GetString("LubeSolutionFlowRate", resourceCulture);
            }
        }
        
        public static string LubeUsagePerDay {
            get {
                return ResourceManager.GetString("LubeUsagePerDay", resourceCulture);
            }
        }
        
        public static string MachineOME {
            get {
                return ResourceManager.GetString("MachineOME", resourceCulture);
            }
        }
        
        public static string MachineOMEActual {
            get {
                return ResourceManager.GetString("MachineOMEActual", resourceCulture);
            }
        }
        
        public static string MachineSheetBasisWeight {
            get {
                return ResourceManager.GetString("MachineSheetBasisWeight", resourceCulture);
            }
        }
        
        public static string MachineSheetBasisWeight_Hint {
            get {
                return ResourceManager.GetString("MachineSheetBasisWeight_Hint", resourceCulture);
            }
        }
        
        public static string Machineuptimeactual {
            get {
                return ResourceManager.GetString("Machineuptimeactual", resourceCulture);
            }
        }

        public static string MachineuptimeIndustryAvg {
            get {
                return ResourceManager.GetString("MachineuptimeIndustryAvg", resourceCulture);
            }
        }

        public static string MagnitudeOfOneFine {
            get {
                return ResourceManager.GetString("MagnitudeOfOneFine", resourceCulture);
            }
        }

        public static string Maintenance {
            get {
                return ResourceManager.GetString("Maintenance", resourceCulture);
            }
        }

        public static string Maintenance_Reduce_ {
            get {
                return ResourceManager.GetString("Maintenance(Reduce)", resourceCulture);
            }
        }
        
        public static string MaintenanceCost {
            get {
                return ResourceManager.GetString("MaintenanceCost", resourceCulture);
            }
        }
        
        public static string MaintenanceCost_Hint {
            get {
                return ResourceManager.GetString("MaintenanceCost_Hint", resourceCulture);
            }
        }
        
        public static string MaintenanceCostParamGroup {
            get {
                return ResourceManager.GetString("MaintenanceCostParamGroup", resourceCulture);
            }
        }
        
        public static string MaintenanceCostReduction {
            get {
                return ResourceManager.GetString("MaintenanceCostReduction", resourceCulture);
            }
        }
        
        public static string MaintenanceCostReliability {
            get {
                return ResourceManager.GetString("MaintenanceCostReliability", resourceCulture);
            }
        }
        
        public static string MaintenanceCostTAR_Current {
            get {
                return ResourceManager.GetString("MaintenanceCostTAR_Current", resourceCulture);
            }
        }
        
        public static string Makeup {
            get {
                return ResourceManager.GetString("Makeup", resourceCulture);
            }
        }
        
        public static string Makeup_Hint {
            get {
                return ResourceManager.GetString("Makeup_Hint", resourceCulture);
            }
        }
        
        public static string MakeUpAnnualized {
            get {
                return ResourceManager.GetString("MakeUpAnnualized", resourceCulture);
            }
        }

        public static string MakeUpAnnualized_Hint {
            get {
                return ResourceManager.GetString("MakeUpAnnualized_Hint", resourceCulture);
            }
        }
        
        public static string MakeupEnthalpy {
            get {
                return ResourceManager.GetString("MakeupEnthalpy", resourceCulture);
            }
        }
        
        public static string MakeupFlow {
            get {
                return ResourceManager.GetString("MakeupFlow", resourceCulture);
            }
        }
        
        public static string MakeUpTemperature_Hint {
            get {
                return ResourceManager.GetString("MakeUpTemperature_Hint", resourceCulture);
            }
        }
        
        public static string MakeupWater_Cost {
            get {
                return ResourceManager.GetString("MakeupWater_Cost", resourceCulture);
            }
        }
        
        public static string MakeupWater_Savings {
            get {
                return ResourceManager.GetString("MakeupWater_Savings", resourceCulture);
            }
        }
        
        public static string MakeupWater_Savings_Hint {
            get {
                return ResourceManager.GetString("MakeupWater_Savings_Hint", resourceCulture);
            }
        }
        
        public static string MakeupWaterCost {
            get {
                return ResourceManager.GetString("MakeupWaterCost", resourceCulture);
            }
        }
        
        public static string MakeupWaterCost_Hint {
            get {
                return ResourceManager.GetString("MakeupWaterCost_Hint", resourceCulture);
            }
        }
        
        public static string MakeupWaterCost_HX_Hint {
            get {
                return ResourceManager.GetString("MakeupWaterCost_HX_Hint", resourceCulture);
            }
        }
        
        public static string MakeupWaterCost_Savings {
            get {
                return ResourceManager.GetString("MakeupWaterCost_Savings", resourceCulture);
            }
        }
        
        public static string MakeupWaterCost_Savings_Hint {
            get {
                return ResourceManager.GetString("MakeupWaterCost_Savings_Hint", resourceCulture);
            }
        }
        
        public static string MakeupWaterCostCondensate {
            get {
                return ResourceManager.GetString("MakeupWaterCostCondensate", resourceCulture);
            }
        }
        
        public static string MakeupWaterCostCycles {
            get {
                return ResourceManager.GetString("MakeupWaterCostCycles", resourceCulture);
            }
        }
        
        public static string MakeUpWaterCostFull {
            get {
                return ResourceManager.GetString("MakeUpWaterCostFull", resourceCulture);
            }
        }
        
        public static string MakeUpWaterCostSubTotal {
            get {
                return ResourceManager.GetString("MakeUpWaterCostSubTotal", resourceCulture);
            }
        }
        
        public static string MakeupWaterTemp {
            get {
                return ResourceManager.GetString("MakeupWaterTemp", resourceCulture);
            }
        }
        
        public static string MakeUpWaterTemp_Hint {
            get {
                return ResourceManager.GetString("MakeUpWaterTemp_Hint", resourceCulture);
            }
        }
        
        public static string MassOfCastsPerDayPerPitPlanned {
            get {
                return ResourceManager.GetString("MassOfCastsPerDayPerPitPlanned", resourceCulture);
            }
        }
        
        public static string MassPerHour {
            get {
                return ResourceManager.GetString("MassPerHour", resourceCulture);
            }
        }
        
        public static string MassPerYear {
            get {
                return ResourceManager.GetString("MassPerYear", resourceCulture);
            }
        }
        
        public static string MaterialChemicalDosageRate {
            get {
                return ResourceManager.GetString("MaterialChemicalDosageRate", resourceCulture);
            }
        }
        
        public static string MaterialCostDropDown {
            get {
                return ResourceManager.GetString("MaterialCostDropDown", resourceCulture);
            }
        }
        
        public static string MaterialFiberDropDown {
            get {
                return ResourceManager.GetString("MaterialFiberDropDown", resourceCulture);
            }
        }
        
        public static string MaterialFiberFlowCalculatedSheetBasisWeight {
            get {
                return ResourceManager.GetString("MaterialFiberFlowCalculatedSheetBasisWeight", resourceCulture);
            }
        }
        
        public static string MaterialName {
            get {
                return ResourceManager.GetString("MaterialName", resourceCulture);
            }
        }
        
        public static string MaterialPaperDosage {
            get {
                return ResourceManager.GetString("MaterialPaperDosage", resourceCulture);
            }
        }
        
        public static string MaterialPPTDosage {
            get {
                return ResourceManager.GetString("MaterialPPTDosage", resourceCulture);
            }
        }
        
        public static string MaterialRate {
            get {
                return ResourceManager.GetString("MaterialRate", resourceCulture);
            }
        }
        
        public static string MaterialStreamFlow {
            get {
                return ResourceManager.GetString("MaterialStreamFlow", resourceCulture);
            }
        }
        
        public static string MaterialTotalIncrDecrFlowFiber {
            get {
                return ResourceManager.GetString("MaterialTotalIncrDecrFlowFiber", resourceCulture);
            }
        }
        
        public static string MaterialWet {
            get {
                return ResourceManager.GetString("MaterialWet", resourceCulture);
            }
        }
        
        public static string Max_ProductionTimeAvailableDuringHighSeason {
            get {
                return ResourceManager.GetString("Max.ProductionTimeAvailableDuringHighSeason", resourceCulture);
            }
        }
        
        public static string MetalRecoveryRate {
            get {
                return ResourceManager.GetString("MetalRecoveryRate", resourceCulture);
            }
        }
        
        public static string Midstream {
            get {
                return ResourceManager.GetString("Midstream", resourceCulture);
            }
        }
        
        public static string MilkIntakeVolume {
            get {
                return ResourceManager.GetString("MilkIntakeVolume", resourceCulture);
            }
        }
        
        public static string MineralDemandG_Gp {
            get {
                return ResourceManager.GetString("MineralDemandG/Gp", resourceCulture);
            }
        }
        
        public static string MineralMassicPercent {
            get {
                return ResourceManager.GetString("MineralMassicPercent", resourceCulture);
            }
        }
        
        public static string MiningCoal {
            get {
                return ResourceManager.GetString("MiningCoal", resourceCulture);
            }
        }
        
        public static string MipCAConsumption {
            get {
                return ResourceManager.GetString("MipCAConsumption", resourceCulture);
            }
        }
        
        public static string MipCACost {
            get {
                return ResourceManager.GetString("MipCACost", resourceCulture);
            }
        }
        
        public static string MiscellaneousCapital {
            get {
                return ResourceManager.GetString("MiscellaneousCapital", resourceCulture);
            }
        }
        
        public static string MiscellaneousCost {
            get {
                return ResourceManager.GetString("MiscellaneousCost", resourceCulture);
            }
        }
        
        public static string MiscellaneousCost_Hint {
            get {
                return ResourceManager.GetString("MiscellaneousCost_Hint", resourceCulture);
            }
        }
        
        public static string MiscellaneousExpense {
            get {
                return ResourceManager.GetString("MiscellaneousExpense", resourceCulture);
            }
        }
        
        public static string MisreportingCoalLostDueToScale {
            get {
                return ResourceManager.GetString("MisreportingCoalLostDueToScale", resourceCulture);
            }
        }
        
        public static string MoistureRate {
            get {
                return ResourceManager.GetString("MoistureRate", resourceCulture);
            }
        }
        
        public static string MotorEfficiency {
            get {
                return ResourceManager.GetString("MotorEfficiency", resourceCulture);
            }
        }
        
        public static string MotorHP {
            get {
                return ResourceManager.GetString("MotorHP", resourceCulture);
            }
        }
        
        public static string MotorLoad {
            get {
                return ResourceManager.GetString("MotorLoad", resourceCulture);
            }
        }
        
        public static string MotorName {
            get {
                return ResourceManager.GetString("MotorName", resourceCulture);
            }
        }
        
        public static string MWDerateCond_Current {
            get {
                return ResourceManager.GetString("MWDerateCond_Current", resourceCulture);
            }
        }

        public static string MWDerateCond_Hint {
            get {
                return ResourceManager.GetString("MWDerateCond_Hint", resourceCulture);
            }
        }
        
        public static string MWLossPerEvent_Current {
            get {
                return ResourceManager.GetString("MWLossPerEvent_Current", resourceCulture);
            }
        }

        public static string MWLossPerEvent_Hint {
            get {
                return ResourceManager.GetString("MWLossPerEvent_Hint", resourceCulture);
            }
        }
        
        public static string MWLossPerEventOutage_Current {
            get {
                return ResourceManager.GetString("MWLossPerEventOutage_Current", resourceCulture);
            }
        }
        
        public static string NameOfAdditive {
            get {
                return ResourceManager.GetString("NameOfAdditive", resourceCulture);
            }
        }
        
        public static string NaOHConsumption {
            get {
                return ResourceManager.GetString("NaOHConsumption", resourceCulture);
            }
        }
        
        public static string NaohConsumptionPerYear {
            get {
                return ResourceManager.GetString("NaohConsumptionPerYear", resourceCulture);
            }
        }
        
        public static string NaOHCost {
            get {
                return ResourceManager.GetString("NaOHCost", resourceCulture);
            }
        }
        
        public static string NaohRequiredForFillUpOfBath {
            get {
                return ResourceManager.GetString("NaohRequiredForFillUpOfBath", resourceCulture);
            }
        }
        
        public static string NaphthaProductionRate {
            get {
                return ResourceManager.GetString("NaphthaProductionRate", resourceCulture);
            }
        }

        public static string NaturalGas {
            get {
                return ResourceManager.GetString("NaturalGas", resourceCulture);
            }
        }

        public static string NaturalGasActual {
            get {
                return ResourceManager.GetString("NaturalGasActual", resourceCulture);
            }
        }
        
        public static string NaturalGasConsumptionPerTunnelWasher {
            get {
                return ResourceManager.GetString("NaturalGasConsumptionPerTunnelWasher", resourceCulture);
            }
        }
        
        public static string NaturalGasCostPeritemPerYear {
            get {
                return ResourceManager.GetString("NaturalGasCostPeritemPerYear", resourceCulture);
            }
        }
        
        public static string NaturalGasCostPerYear {
            get {
                return ResourceManager.GetString("NaturalGasCostPerYear", resourceCulture);
            }
        }

        public static string NaturalGasDescription {
            get {
                return ResourceManager.GetString("NaturalGasDescription", resourceCulture);
            }
        }
        
        public static string NatureAverage {
            get {
                return ResourceManager.GetString("NatureAverage", resourceCulture);
            }
        }
        
        public static string Net_Maintenance_Cost_Savings {
            get {
                return ResourceManager.GetString("Net Maintenance Cost Savings", resourceCulture);
            }
        }
        
        public static string NetAnnualSavings {
            get {
                return ResourceManager.GetString("NetAnnualSavings", resourceCulture);
            }
        }
        
        public static string NetAssetLifeIncrease {
            get {
                return ResourceManager.GetString("NetAssetLifeIncrease", resourceCulture);
            }
        }
        
        public static string NetCatalystCostSavings {
            get {
                return ResourceManager.GetString("NetCatalystCostSavings", resourceCulture);
            }
        }
        
        public static string NetDCUFeedReduction {
            get {
                return ResourceManager.GetString("NetDCUFeedReduction", resourceCulture);
            }
        }
        
        public static string NetKNaphtaSales {
            get {
                return ResourceManager.GetString("NetKNaphtaSales", resourceCulture);
            }
        }

        public static string NetRevenue {
            get {
                return ResourceManager.GetString("NetRevenue", resourceCulture);
            }
        }
        
        public static string NetSavingsOfSIOptimized {
            get {
                return ResourceManager.GetString("NetSavingsOfSIOptimized", resourceCulture);
            }
        }
        
        public static string NetSmelterReturn_Nsr_ {
            get {
                return ResourceManager.GetString("NetSmelterReturn(Nsr)", resourceCulture);
            }
        }
        
        public static string NetValuePerHeat {
            get {
                return ResourceManager.GetString("NetValuePerHeat", resourceCulture);
            }
        }
        
        public static string NetValuePerHeatDuration {
            get {
                return ResourceManager.GetString("NetValuePerHeatDuration", resourceCulture);
            }
        }
        
        public static string NewChemicalConcentration {
            get {
                return ResourceManager.GetString("NewChemicalConcentration", resourceCulture);
            }
        }
        
        public static string NewChemicalUsagePerDay {
            get {
                return ResourceManager.GetString("NewChemicalUsagePerDay", resourceCulture);
            }
        }
        
        public static string NewWaterCostPerDay {
            get {
                return ResourceManager.GetString("NewWaterCostPerDay", resourceCulture);
            }
        }
        
        public static string No_OfAnnualRenewingOfTanks {
            get {
                return ResourceManager.GetString("No.OfAnnualRenewingOfTanks", resourceCulture);
            }
        }
        
        public static string No_OfNozzles {
            get {
                return ResourceManager.GetString("No.OfNozzles", resourceCulture);
            }
        }
        
        public static string NoOfBottlesPerYear {
            get {
                return ResourceManager.GetString("NoOfBottlesPerYear", resourceCulture);
            }
        }
        
        public static string NoOfHeatExchanger_Current {
            get {
                return ResourceManager.GetString("NoOfHeatExchanger_Current", resourceCulture);
            }
        }
        
        public static string NoOfHeatExchanger_Hint {
            get {
                return ResourceManager.GetString("NoOfHeatExchanger_Hint", resourceCulture);
            }
        }

        public static string NoOfSections {
            get {
                return ResourceManager.GetString("NoOfSections", resourceCulture);
            }
        }
        
        public static string NormalizedDesignITD {
            get {
                return ResourceManager.GetString("NormalizedDesignITD", resourceCulture);
            }
        }
        
        public static string NormalOperationDays {
            get {
                return ResourceManager.GetString("NormalOperationDays", resourceCulture);
            }
        }

        public static string Note {
            get {
                return ResourceManager.GetString("Note", resourceCulture);
            }
        }
        
        public static string NumberOfBilletsPerCast {
            get {
                return ResourceManager.GetString("NumberOfBilletsPerCast", resourceCulture);
            }
        }
        
        public static string NumberOfBilletsPerYearPlanned {
            get {
                return ResourceManager.GetString("NumberOfBilletsPerYearPlanned", resourceCulture);
            }
        }

        public static string NumberOfBurstCycles {
            get {
                return ResourceManager.GetString("NumberOfBurstCycles", resourceCulture);
            }
        }

        public static string NumberOfCells {
            get {
                return ResourceManager.GetString("NumberOfCells", resourceCulture);
            }
        }

        public static string NumberOfCleansPerYear {
            get {
                return ResourceManager.GetString("NumberOfCleansPerYear", resourceCulture);
            }
        }

        public static string NumberOfDrumsAnnual {
            get {
                return ResourceManager.GetString("NumberOfDrumsAnnual", resourceCulture);
            }
        }

        public static string NumberOfFans {
            get {
                return ResourceManager.GetString("NumberOfFans", resourceCulture);
            }
        }
        
        public static string NumberOfHeatPerDayAtSteelShop {
            get {
                return ResourceManager.GetString("NumberOfHeatPerDayAtSteelShop", resourceCulture);
            }
        }
        
        public static string NumberOfHeatPerDayAtSteelShop_Hint {
            get {
                return ResourceManager.GetString("NumberOfHeatPerDayAtSteelShop_Hint", resourceCulture);
            }
        }
        
        public static string NumberOfHosesUsed {
            get {
                return ResourceManager.GetString("NumberOfHosesUsed", resourceCulture);
            }
        }
        
        public static string NumberOfIngotsPerCast {
            get {
                return ResourceManager.GetString("NumberOfIngotsPerCast", resourceCulture);
            }
        }
        
        public static string NumberOfIngotsPerYearPlanned {
            get {
                return ResourceManager.GetString("NumberOfIngotsPerYearPlanned", resourceCulture);
            }
        }
        
        public static string NumberOfInnerStageCooler {
            get {
                return ResourceManager.GetString("NumberOfInnerStageCooler", resourceCulture);
            }
        }
        
        public static string NumberOfItemsPerYear {
            get {
                return ResourceManager.GetString("NumberOfItemsPerYear", resourceCulture);
            }
        }
        
        public static string NumberOfManualNozzlesost {
            get {
                return ResourceManager.GetString("NumberOfManualNozzlesost", resourceCulture);
            }
        }
        
        public static string NumberOfOtherNozzles {
            get {
                return ResourceManager.GetString("NumberOfOtherNozzles", resourceCulture);
            }
        }
        
        public static string NumberOfPreCooler {
            get {
                return ResourceManager.GetString("NumberOfPreCooler", resourceCulture);
            }
        }
        
        public static string NumberOfScheduledStopsForMaintenanceAfterTheBestPracticeImplementationPerYear {
            get {
                return ResourceManager.GetString("NumberOfScheduledStopsForMaintenanceAfterTheBestPracticeImplementationPerYear", resourceCulture);
            }
        }
        
        public static string NumberOfScheduledStopsForMaintenancePriorToBestPracticeImplementationPerYear {
            get {
                return ResourceManager.GetString("NumberOfScheduledStopsForMaintenancePriorToBestPracticeImplementationPerYear", resourceCulture);
            }
        }
        
        public static string NumberOfStages {
            get {
                return ResourceManager.GetString("NumberOfStages", resourceCulture);
            }
        }
        
        public static string NumberOfVenturiCleaningsAfterScheduledMaintenance {
            get {
                return ResourceManager.GetString("NumberOfVenturiCleaningsAfterScheduledMaintenance", resourceCulture);
            }
        }
        
        public static string NumberOfVenturiCleaningsDuringScheduledMaintenance {
            get {
                return ResourceManager.GetString("NumberOfVenturiCleaningsDuringScheduledMaintenance", resourceCulture);
            }
        }
        
        public static string NumberOfYearsBetweenTwoConsecutiveFines {
            get {
                return ResourceManager.GetString("NumberOfYearsBetweenTwoConsecutiveFines", resourceCulture);
            }
        }

        public static string OMNI {
            get {
                return ResourceManager.GetString("OMNI", resourceCulture);
            }
        }
        
        public static string OMNICondenser {
            get {
                return ResourceManager.GetString("OMNICondenser", resourceCulture);
            }
        }
        
        public static string OmniCondenser_Hint {
            get {
                return ResourceManager.GetString("OmniCondenser_Hint", resourceCulture);
            }
        }
        
        public static string OMNICondenserValue {
            get {
                return ResourceManager.GetString("OMNICondenserValue", resourceCulture);
            }
        }
        
        public static string OMNIHeatExchangerValue {
            get {
                return ResourceManager.GetString("OMNIHeatExchangerValue", resourceCulture);
            }
        }
        
        public static string OnTimePercentage {
            get {
                return ResourceManager.GetString("OnTimePercentage", resourceCulture);
            }
        }
        
        public static string OperatingCost {
            get {
                return ResourceManager.GetString("OperatingCost", resourceCulture);
            }
        }
        
        public static string OperatingDays {
            get {
                return ResourceManager.GetString("OperatingDays", resourceCulture);
            }
        }
        
        public static string OperatingDaysPerWeek {
            get {
                return ResourceManager.GetString("OperatingDaysPerWeek", resourceCulture);
            }
        }
        
        public static string OperatingDaysPerYear {
            get {
                return ResourceManager.GetString("OperatingDaysPerYear", resourceCulture);
            }
        }
        
        public static string OperatingDaysPerYear_Hint {
            get {
                return ResourceManager.GetString("OperatingDaysPerYear_Hint", resourceCulture);
            }
        }

        public static string OperatingFactor {
            get {
                return ResourceManager.GetString("OperatingFactor", resourceCulture);
            }
        }
        
        public static string OperatingHours {
            get {
                return ResourceManager.GetString("OperatingHours", resourceCulture);
            }
        }
        
        public static string OperatingHoursPerDay {
            get {
                return ResourceManager.GetString("OperatingHoursPerDay", resourceCulture);
            }
        }
        
        public static string OperatingHoursPerDay_Hint {
            get {
                return ResourceManager.GetString("OperatingHoursPerDay_Hint", resourceCulture);
            }
        }
        
        public static string OperatingLife_Current {
            get {
                return ResourceManager.GetString("OperatingLife_Current", resourceCulture);
            }
        }
        
        public static string OperatingLife_Hint {
            get {
                return ResourceManager.GetString("OperatingLife_Hint", resourceCulture);
            }
        }
        
        public static string OperatingMonthsPerYear {
            get {
                return ResourceManager.GetString("OperatingMonthsPerYear", resourceCulture);
            }
        }
        
        public static string OperatingParameters {
            get {
                return ResourceManager.GetString("OperatingParameters", resourceCulture);
            }
        }
        
        public static string OperatingPeriodofAnalysis {
            get {
                return ResourceManager.GetString("OperatingPeriodofAnalysis", resourceCulture);
            }
        }
        
        public static string OperatingWeeksPerYear {
            get {
                return ResourceManager.GetString("OperatingWeeksPerYear", resourceCulture);
            }
        }
        
        public static string Operational_MaintenanceSub_Total {
            get {
                return ResourceManager.GetString("Operational&MaintenanceSub-Total", resourceCulture);
            }
        }
        
        public static string OperationalAndMaintenanceCost {
            get {
                return ResourceManager.GetString("OperationalAndMaintenanceCost", resourceCulture);
            }
        }
        
        public static string OptimizedKNHTCycleRemovingSIContamination {
            get {
                return ResourceManager.GetString("OptimizedKNHTCycleRemovingSIContamination", resourceCulture);
            }
        }
        
        public static string OptimizedSanitizerWaterSavedPerDay {
            get {
                return ResourceManager.GetString("OptimizedSanitizerWaterSavedPerDay", resourceCulture);
            }
        }
    }
}
