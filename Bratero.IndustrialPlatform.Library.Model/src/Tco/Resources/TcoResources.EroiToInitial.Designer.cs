namespace Bratero.IndustrialPlatform.Library.Model.Tco.Resources {
    public partial class TcoResources {
        
        public static string eROIQualityProduct {
            get {
                return ResourceManager.GetString("eROIQualityProduct", resourceCulture);
            }
        }
        
        public static string eROIQualityProduct_Cost {
            get {
                return ResourceManager.GetString("eROIQualityProduct_Cost", resourceCulture);
            }
        }
        
        public static string eRoiReducedCost_Cost {
            get {
                return ResourceManager.GetString("eRoiReducedCost_Cost", resourceCulture);
            }
        }
        
        public static string eROIReducedWaste {
            get {
                return ResourceManager.GetString("eROIReducedWaste", resourceCulture);
            }
        }
        
        public static string eROIReducedWaste_Cost {
            get {
                return ResourceManager.GetString("eROIReducedWaste_Cost", resourceCulture);
            }
        }
        
        public static string eROIReducedWaste_Cost_Hint {
            get {
                return ResourceManager.GetString("eROIReducedWaste_Cost_Hint", resourceCulture);
            }
        }
        
        public static string eROIReducedWaste_Hint {
            get {
                return ResourceManager.GetString("eROIReducedWaste_Hint", resourceCulture);
            }
        }
        
        public static string eROIReducedWaste_Percent {
            get {
                return ResourceManager.GetString("eROIReducedWaste_Percent", resourceCulture);
            }
        }
        
        public static string eROIReducedWaste_Percent_Hint {
            get {
                return ResourceManager.GetString("eROIReducedWaste_Percent_Hint", resourceCulture);
            }
        }
        
        public static string eROIReliability_Cost {
            get {
                return ResourceManager.GetString("eROIReliability_Cost", resourceCulture);
            }
        }
        
        public static string eROISavedCompliance {
            get {
                return ResourceManager.GetString("eROISavedCompliance", resourceCulture);
            }
        }
        
        public static string eROISavedCompliance_Cost {
            get {
                return ResourceManager.GetString("eROISavedCompliance_Cost", resourceCulture);
            }
        }
        
        public static string eROISavedElectricalEnergy {
            get {
                return ResourceManager.GetString("eROISavedElectricalEnergy", resourceCulture);
            }
        }
        
        public static string eROISavedElectricalEnergy_Cost {
            get {
                return ResourceManager.GetString("eROISavedElectricalEnergy_Cost", resourceCulture);
            }
        }
        
        public static string eROISavedEnergy {
            get {
                return ResourceManager.GetString("eROISavedEnergy", resourceCulture);
            }
        }
        
        public static string eROISavedEnergy_Cost {
            get {
                return ResourceManager.GetString("eROISavedEnergy_Cost", resourceCulture);
            }
        }
        
        public static string eROISavedEnergy_Percent {
            get {
                return ResourceManager.GetString("eROISavedEnergy_Percent", resourceCulture);
            }
        }
        
        public static string eROISavedWater {
            get {
                return ResourceManager.GetString("eROISavedWater", resourceCulture);
            }
        }
        
        public static string eROISavedWater_Cost {
            get {
                return ResourceManager.GetString("eROISavedWater_Cost", resourceCulture);
            }
        }
        
        public static string eROISavedWater_Cost_Hint {
            get {
                return ResourceManager.GetString("eROISavedWater_Cost_Hint", resourceCulture);
            }
        }
        
        public static string eROISavedWater_Hint {
            get {
                return ResourceManager.GetString("eROISavedWater_Hint", resourceCulture);
            }
        }
        
        public static string eROISavedWater_Percent {
            get {
                return ResourceManager.GetString("eROISavedWater_Percent", resourceCulture);
            }
        }
        
        public static string eROISavedWater_Percent_Hint {
            get {
                return ResourceManager.GetString("eROISavedWater_Percent_Hint", resourceCulture);
            }
        }
        
        public static string eROISavedWaterCost {
            get {
                return ResourceManager.GetString("eROISavedWaterCost", resourceCulture);
            }
        }
        
        public static string eROISavings {
            get {
                return ResourceManager.GetString("eROISavings", resourceCulture);
            }
        }
        
        public static string EstimatedScaleThickness {
            get {
                return ResourceManager.GetString("EstimatedScaleThickness", resourceCulture);
            }
        }
        
        public static string EthyleneProcessGasCompressor {
            get {
                return ResourceManager.GetString("EthyleneProcessGasCompressor", resourceCulture);
            }
        }
        
        public static string EthyleneProcessGasCompressor_ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("EthyleneProcessGasCompressor_ExecutiveSummary_DefaultText", resourceCulture);
            }
        }
        
        public static string EthyleneProcessGasCompressor_Hint {
            get {
                return ResourceManager.GetString("EthyleneProcessGasCompressor_Hint", resourceCulture);
            }
        }
        
        public static string EvaporationCreditInUse {
            get {
                return ResourceManager.GetString("EvaporationCreditInUse", resourceCulture);
            }
        }
        
        public static string EvaporationCreditInUse_Hint {
            get {
                return ResourceManager.GetString("EvaporationCreditInUse_Hint", resourceCulture);
            }
        }
        
        public static string EvaporationF_Hint {
            get {
                return ResourceManager.GetString("EvaporationF_Hint", resourceCulture);
            }
        }
        
        public static string EvaporationFactor {
            get {
                return ResourceManager.GetString("EvaporationFactor", resourceCulture);
            }
        }
        
        public static string EvaporationFactor_Hint {
            get {
                return ResourceManager.GetString("EvaporationFactor_Hint", resourceCulture);
            }
        }
        
        public static string EvaporationRate {
            get {
                return ResourceManager.GetString("EvaporationRate", resourceCulture);
            }
        }
        
        public static string EvaporationRate_Hint {
            get {
                return ResourceManager.GetString("EvaporationRate_Hint", resourceCulture);
            }
        }
        
        public static string EvaporationRates {
            get {
                return ResourceManager.GetString("EvaporationRates", resourceCulture);
            }
        }
        
        public static string EventsPerYr_Current {
            get {
                return ResourceManager.GetString("EventsPerYr_Current", resourceCulture);
            }
        }
        
        public static string EventsPerYr_Hint {
            get {
                return ResourceManager.GetString("EventsPerYr_Hint", resourceCulture);
            }
        }
        
        public static string ExchangeFrequencyOfTheMainWashTank {
            get {
                return ResourceManager.GetString("ExchangeFrequencyOfTheMainWashTank", resourceCulture);
            }
        }
        
        public static string ExecutiveSummary {
            get {
                return ResourceManager.GetString("ExecutiveSummary", resourceCulture);
            }
        }
        
        public static string ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("ExecutiveSummary_DefaultText", resourceCulture);
            }
        }
        
        public static string ExecutiveSummary_Hint {
            get {
                return ResourceManager.GetString("ExecutiveSummary_Hint", resourceCulture);
            }
        }
        
        public static string ExecutiveSummaryCondens_DefaultText {
            get {
                return ResourceManager.GetString("ExecutiveSummaryCondens_DefaultText", resourceCulture);
            }
        }
        
        public static string ExecutiveSummaryHint {
            get {
                return ResourceManager.GetString("ExecutiveSummaryHint", resourceCulture);
            }
        }
        
        public static string ExpectedRevenueLME {
            get {
                return ResourceManager.GetString("ExpectedRevenueLME", resourceCulture);
            }
        }
        
        public static string ExtraGoldRecoveredAnnualy {
            get {
                return ResourceManager.GetString("ExtraGoldRecoveredAnnualy", resourceCulture);
            }
        }
        
        public static string ExtraProductionOfCondensateDuringExtraProductionHoursInHighSeason {
            get {
                return ResourceManager.GetString("ExtraProductionOfCondensateDuringExtraProductionHoursInHighSeason", resourceCulture);
            }
        }
        
        public static string ExtraProductionProduct {
            get {
                return ResourceManager.GetString("ExtraProductionProduct", resourceCulture);
            }
        }
        
        public static string ExtraRevenue {
            get {
                return ResourceManager.GetString("ExtraRevenue", resourceCulture);
            }
        }
        
        public static string FeedConcentration {
            get {
                return ResourceManager.GetString("FeedConcentration", resourceCulture);
            }
        }
        
        public static string FeedwaterEconomizerSavings {
            get {
                return ResourceManager.GetString("FeedwaterEconomizerSavings", resourceCulture);
            }
        }
        
        public static string FeedwaterEconomizerSavings_DefaultText {
            get {
                return ResourceManager.GetString("FeedwaterEconomizerSavings_DefaultText", resourceCulture);
            }
        }
        
        public static string Feedwaterflow {
            get {
                return ResourceManager.GetString("Feedwaterflow", resourceCulture);
            }
        }
        
        public static string FinalNetSmelterReturn {
            get {
                return ResourceManager.GetString("FinalNetSmelterReturn", resourceCulture);
            }
        }
        
        public static string FinalRinseTemperature {
            get {
                return ResourceManager.GetString("FinalRinseTemperature", resourceCulture);
            }
        }
        
        public static string FinalRinseTime {
            get {
                return ResourceManager.GetString("FinalRinseTime", resourceCulture);
            }
        }
        
        public static string FLOCMASTER_DefaultText {
            get {
                return ResourceManager.GetString("FLOCMASTER_DefaultText", resourceCulture);
            }
        }
        
        public static string FLOCMASTER3DValueTool {
            get {
                return ResourceManager.GetString("FLOCMASTER3DValueTool", resourceCulture);
            }
        }
        
        public static string FlotationFeed {
            get {
                return ResourceManager.GetString("FlotationFeed", resourceCulture);
            }
        }
        
        public static string FlotationROI {
            get {
                return ResourceManager.GetString("FlotationROI", resourceCulture);
            }
        }
        
        public static string FlotationROI_ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("FlotationROI_ExecutiveSummary_DefaultText", resourceCulture);
            }
        }
        
        public static string FlotationROI_Hint {
            get {
                return ResourceManager.GetString("FlotationROI_Hint", resourceCulture);
            }
        }
        
        public static string FlotationYield {
            get {
                return ResourceManager.GetString("FlotationYield", resourceCulture);
            }
        }
        
        public static string FlowRate {
            get {
                return ResourceManager.GetString("FlowRate", resourceCulture);
            }
        }
        
        public static string FlowRateOfSpreyHeadInstalled {
            get {
                return ResourceManager.GetString("FlowRateOfSpreyHeadInstalled", resourceCulture);
            }
        }
        
        public static string FlowRatePerManualNozzle {
            get {
                return ResourceManager.GetString("FlowRatePerManualNozzle", resourceCulture);
            }
        }
        
        public static string FlowRatePerNozzle {
            get {
                return ResourceManager.GetString("FlowRatePerNozzle", resourceCulture);
            }
        }
        
        public static string FoamCleaning {
            get {
                return ResourceManager.GetString("FoamCleaning", resourceCulture);
            }
        }
        
        public static string FoamCleanser {
            get {
                return ResourceManager.GetString("FoamCleanser", resourceCulture);
            }
        }
        
        public static string ForcedOutageEventsCondenser {
            get {
                return ResourceManager.GetString("ForcedOutageEventsCondenser", resourceCulture);
            }
        }
        
        public static string ForcedOutageEventsProdctvy {
            get {
                return ResourceManager.GetString("ForcedOutageEventsProdctvy", resourceCulture);
            }
        }
        
        public static string FreevisCost {
            get {
                return ResourceManager.GetString("FreevisCost", resourceCulture);
            }
        }
        
        public static string FreevisDoseRate {
            get {
                return ResourceManager.GetString("FreevisDoseRate", resourceCulture);
            }
        }
        
        public static string FreevisROI {
            get {
                return ResourceManager.GetString("FreevisROI", resourceCulture);
            }
        }
        
        public static string FreevisROI_ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("FreevisROI_ExecutiveSummary_DefaultText", resourceCulture);
            }
        }
        
        public static string FreshEffluentWaterConsumptionPerHour {
            get {
                return ResourceManager.GetString("FreshEffluentWaterConsumptionPerHour", resourceCulture);
            }
        }
        
        public static string FreshWaterEffluentWaterCurrent {
            get {
                return ResourceManager.GetString("FreshWaterEffluentWaterCurrent", resourceCulture);
            }
        }
        
        public static string FreshWaterPrice {
            get {
                return ResourceManager.GetString("FreshWaterPrice", resourceCulture);
            }
        }
        
        public static string FuelCost {
            get {
                return ResourceManager.GetString("FuelCost", resourceCulture);
            }
        }
        
        public static string FuelCost_Hint {
            get {
                return ResourceManager.GetString("FuelCost_Hint", resourceCulture);
            }
        }
        
        public static string FuelEnergyCostSavingsAnnual {
            get {
                return ResourceManager.GetString("FuelEnergyCostSavingsAnnual", resourceCulture);
            }
        }
        
        public static string FuelEnergyLost {
            get {
                return ResourceManager.GetString("FuelEnergyLost", resourceCulture);
            }
        }
        
        public static string FuelEnergySavingsAnnual {
            get {
                return ResourceManager.GetString("FuelEnergySavingsAnnual", resourceCulture);
            }
        }
        
        public static string FuelGeneric {
            get {
                return ResourceManager.GetString("FuelGeneric", resourceCulture);
            }
        }
        
        public static string FuelGeneric_Hint {
            get {
                return ResourceManager.GetString("FuelGeneric_Hint", resourceCulture);
            }
        }
        
        public static string FuelOil {
            get {
                return ResourceManager.GetString("FuelOil", resourceCulture);
            }
        }
        
        public static string FuelPriceGenric {
            get {
                return ResourceManager.GetString("FuelPriceGenric", resourceCulture);
            }
        }
        
        public static string FuelPriceGenric_Hint {
            get {
                return ResourceManager.GetString("FuelPriceGenric_Hint", resourceCulture);
            }
        }
        
        public static string FuelType {
            get {
                return ResourceManager.GetString("FuelType", resourceCulture);
            }
        }
        
        public static string FuelType_Hint {
            get {
                return ResourceManager.GetString("FuelType_Hint", resourceCulture);
            }
        }
        
        public static string FutureFlushWaterWasteVolumePerDay {
            get {
                return ResourceManager.GetString("FutureFlushWaterWasteVolumePerDay", resourceCulture);
            }
        }
        
        public static string FuturePermeateStorageVolumeUtilization {
            get {
                return ResourceManager.GetString("FuturePermeateStorageVolumeUtilization", resourceCulture);
            }
        }
        
        public static string FuturePermeateStorageVolumeUtilization_Hint {
            get {
                return ResourceManager.GetString("FuturePermeateStorageVolumeUtilization_Hint", resourceCulture);
            }
        }
        
        public static string FWFlow {
            get {
                return ResourceManager.GetString("FWFlow", resourceCulture);
            }
        }
        
        public static string FWHeatEnergyAtEconomizerIn {
            get {
                return ResourceManager.GetString("FWHeatEnergyAtEconomizerIn", resourceCulture);
            }
        }
        
        public static string FWHeatEnergyAtEconomizerOut {
            get {
                return ResourceManager.GetString("FWHeatEnergyAtEconomizerOut", resourceCulture);
            }
        }
        
        public static string GasCompressorCoolers {
            get {
                return ResourceManager.GetString("GasCompressorCoolers", resourceCulture);
            }
        }
        
        public static string GasCompressorCoolers_Hint {
            get {
                return ResourceManager.GetString("GasCompressorCoolers_Hint", resourceCulture);
            }
        }
        
        public static string GasCompressorCoolersChanges_DefaultText {
            get {
                return ResourceManager.GetString("GasCompressorCoolersChanges_DefaultText", resourceCulture);
            }
        }
        
        public static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        public static string GeneralInput_Required_ {
            get {
                return ResourceManager.GetString("GeneralInput(Required)", resourceCulture);
            }
        }
        
        public static string GeneralInputs {
            get {
                return ResourceManager.GetString("GeneralInputs", resourceCulture);
            }
        }
        
        public static string GeneralLeakRate {
            get {
                return ResourceManager.GetString("GeneralLeakRate", resourceCulture);
            }
        }
        
        public static string GeneralLeakRateChanges_DefaultText {
            get {
                return ResourceManager.GetString("GeneralLeakRateChanges_DefaultText", resourceCulture);
            }
        }
        
        public static string Generic {
            get {
                return ResourceManager.GetString("Generic", resourceCulture);
            }
        }
        
        public static string GenericCondenstateSaving {
            get {
                return ResourceManager.GetString("GenericCondenstateSaving", resourceCulture);
            }
        }
        
        public static string GenericProductLossperCIP {
            get {
                return ResourceManager.GetString("GenericProductLossperCIP", resourceCulture);
            }
        }
        
        public static string GFnBCIPOptimization_DefaultText {
            get {
                return ResourceManager.GetString("GFnBCIPOptimization_DefaultText", resourceCulture);
            }
        }
        
        public static string GlobalFoodAndBeverage {
            get {
                return ResourceManager.GetString("GlobalFoodAndBeverage", resourceCulture);
            }
        }
        
        public static string GoldPrice {
            get {
                return ResourceManager.GetString("GoldPrice", resourceCulture);
            }
        }
        
        public static string GradeSelect {
            get {
                return ResourceManager.GetString("GradeSelect", resourceCulture);
            }
        }
        
        public static string GreenhouseGasSavings {
            get {
                return ResourceManager.GetString("GreenhouseGasSavings", resourceCulture);
            }
        }
        
        public static string GreenNozzle {
            get {
                return ResourceManager.GetString("GreenNozzle", resourceCulture);
            }
        }
        
        public static string GreenNozzleHint {
            get {
                return ResourceManager.GetString("GreenNozzleHint", resourceCulture);
            }
        }
        
        public static string GreenNozzleSize {
            get {
                return ResourceManager.GetString("GreenNozzleSize", resourceCulture);
            }
        }
        
        public static string GreyNozzleSize {
            get {
                return ResourceManager.GetString("GreyNozzleSize", resourceCulture);
            }
        }
        
        public static string GrossMarginOfAluminumManufacturer {
            get {
                return ResourceManager.GetString("GrossMarginOfAluminumManufacturer", resourceCulture);
            }
        }
        
        public static string GrossRevenue_Hint {
            get {
                return ResourceManager.GetString("GrossRevenue_Hint", resourceCulture);
            }
        }
        
        public static string GrossRevenue_ValueOfCuMetal_ {
            get {
                return ResourceManager.GetString("GrossRevenue(ValueOfCuMetal)", resourceCulture);
            }
        }
        
        public static string GrossRevenueCost {
            get {
                return ResourceManager.GetString("GrossRevenueCost", resourceCulture);
            }
        }
        
        public static string GrossRevenuePerDay {
            get {
                return ResourceManager.GetString("GrossRevenuePerDay", resourceCulture);
            }
        }
        
        public static string GrossRevenuePerDay_Hint {
            get {
                return ResourceManager.GetString("GrossRevenuePerDay_Hint", resourceCulture);
            }
        }
        
        public static string Hardness {
            get {
                return ResourceManager.GetString("Hardness", resourceCulture);
            }
        }
        
        public static string HardSavingComponents {
            get {
                return ResourceManager.GetString("HardSavingComponents", resourceCulture);
            }
        }
        
        public static string HaulingCostPerContainerLoad {
            get {
                return ResourceManager.GetString("HaulingCostPerContainerLoad", resourceCulture);
            }
        }
        
        public static string HaulingCostROI {
            get {
                return ResourceManager.GetString("HaulingCostROI", resourceCulture);
            }
        }
        
        public static string HEADER_DESCRIPTION {
            get {
                return ResourceManager.GetString("HEADER_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string HEADER_OMNI_SOL_VALUE {
            get {
                return ResourceManager.GetString("HEADER_OMNI_SOL_VALUE", resourceCulture);
            }
        }
        
        public static string HEADER_POTE_VALUE {
            get {
                return ResourceManager.GetString("HEADER_POTE_VALUE", resourceCulture);
            }
        }
        
        public static string HEADER_PROB_FACTOR {
            get {
                return ResourceManager.GetString("HEADER_PROB_FACTOR", resourceCulture);
            }
        }
        
        public static string HEADER_SOURCE {
            get {
                return ResourceManager.GetString("HEADER_SOURCE", resourceCulture);
            }
        }
        
        public static string HEADER_VALUE {
            get {
                return ResourceManager.GetString("HEADER_VALUE", resourceCulture);
            }
        }
        
        public static string HeadGrade {
            get {
                return ResourceManager.GetString("HeadGrade", resourceCulture);
            }
        }
        
        public static string HeartRateImpact_Current {
            get {
                return ResourceManager.GetString("HeartRateImpact_Current", resourceCulture);
            }
        }
        
        public static string HeartRateImpact_Hint {
            get {
                return ResourceManager.GetString("HeartRateImpact_Hint", resourceCulture);
            }
        }
        
        public static string HeartRatePenality_Current {
            get {
                return ResourceManager.GetString("HeartRatePenality_Current", resourceCulture);
            }
        }
        
        public static string HeatDuration {
            get {
                return ResourceManager.GetString("HeatDuration", resourceCulture);
            }
        }
        
        public static string HeatDuration_Hint {
            get {
                return ResourceManager.GetString("HeatDuration_Hint", resourceCulture);
            }
        }
        
        public static string HeatExchanger {
            get {
                return ResourceManager.GetString("HeatExchanger", resourceCulture);
            }
        }
        
        public static string HeatExchanger_Hint {
            get {
                return ResourceManager.GetString("HeatExchanger_Hint", resourceCulture);
            }
        }
        
        public static string HeatingKeepTemperature {
            get {
                return ResourceManager.GetString("HeatingKeepTemperature", resourceCulture);
            }
        }
        
        public static string HeatRate {
            get {
                return ResourceManager.GetString("HeatRate", resourceCulture);
            }
        }
        
        public static string HeatRate_Hint {
            get {
                return ResourceManager.GetString("HeatRate_Hint", resourceCulture);
            }
        }
        
        public static string HeatRateCost {
            get {
                return ResourceManager.GetString("HeatRateCost", resourceCulture);
            }
        }
        
        public static string HeatRateCost_Hint {
            get {
                return ResourceManager.GetString("HeatRateCost_Hint", resourceCulture);
            }
        }
        
        public static string HeatRecoveryEfficiency {
            get {
                return ResourceManager.GetString("HeatRecoveryEfficiency", resourceCulture);
            }
        }
        
        public static string HeatRejection {
            get {
                return ResourceManager.GetString("HeatRejection", resourceCulture);
            }
        }
        
        public static string HeatTransferSurfaceArea {
            get {
                return ResourceManager.GetString("HeatTransferSurfaceArea", resourceCulture);
            }
        }
        
        public static string HeatWater {
            get {
                return ResourceManager.GetString("HeatWater", resourceCulture);
            }
        }
        
        public static string HeavyMetal {
            get {
                return ResourceManager.GetString("HeavyMetal", resourceCulture);
            }
        }
        
        public static string HeelLoss {
            get {
                return ResourceManager.GetString("HeelLoss", resourceCulture);
            }
        }
        
        public static string HeelLossAnnualCost {
            get {
                return ResourceManager.GetString("HeelLossAnnualCost", resourceCulture);
            }
        }
        
        public static string HeelLossPerDrum {
            get {
                return ResourceManager.GetString("HeelLossPerDrum", resourceCulture);
            }
        }
        
        public static string HigherRecovery {
            get {
                return ResourceManager.GetString("HigherRecovery", resourceCulture);
            }
        }
        
        public static string Hno3Concentration {
            get {
                return ResourceManager.GetString("Hno3Concentration", resourceCulture);
            }
        }
        
        public static string HorolithN2Consumption {
            get {
                return ResourceManager.GetString("HorolithN2Consumption", resourceCulture);
            }
        }
        
        public static string HorolithN2Cost {
            get {
                return ResourceManager.GetString("HorolithN2Cost", resourceCulture);
            }
        }
        
        public static string HoseFlowRatePerHose {
            get {
                return ResourceManager.GetString("HoseFlowRatePerHose", resourceCulture);
            }
        }
        
        public static string HoseFlowRatePerHoseHint {
            get {
                return ResourceManager.GetString("HoseFlowRatePerHoseHint", resourceCulture);
            }
        }
        
        public static string HoseWaterTemperature {
            get {
                return ResourceManager.GetString("HoseWaterTemperature", resourceCulture);
            }
        }
        
        public static string HotAndColdLeakReduction {
            get {
                return ResourceManager.GetString("HotAndColdLeakReduction", resourceCulture);
            }
        }
        
        public static string HotAndColdLeakReduction_ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("HotAndColdLeakReduction_ExecutiveSummary_DefaultText", resourceCulture);
            }
        }
        
        public static string HotWaterGreaterThanMakeupTemperature {
            get {
                return ResourceManager.GetString("HotWaterGreaterThanMakeupTemperature", resourceCulture);
            }
        }
        
        public static string HotWaterTemperature {
            get {
                return ResourceManager.GetString("HotWaterTemperature", resourceCulture);
            }
        }
        
        public static string HotWaterTemperature_Hint {
            get {
                return ResourceManager.GetString("HotWaterTemperature_Hint", resourceCulture);
            }
        }
        
        public static string HourlyFreevisCost {
            get {
                return ResourceManager.GetString("HourlyFreevisCost", resourceCulture);
            }
        }
        
        public static string HoursOfConveyorRunTime {
            get {
                return ResourceManager.GetString("HoursOfConveyorRunTime", resourceCulture);
            }
        }
        
        public static string HoursOfScrap {
            get {
                return ResourceManager.GetString("HoursOfScrap", resourceCulture);
            }
        }
        
        public static string HoursOfScrapProductionPerYear {
            get {
                return ResourceManager.GetString("HoursOfScrapProductionPerYear", resourceCulture);
            }
        }
        
        public static string HoursPerDayOffPeak {
            get {
                return ResourceManager.GetString("HoursPerDayOffPeak", resourceCulture);
            }
        }
        
        public static string HoursPerDayOnPeak {
            get {
                return ResourceManager.GetString("HoursPerDayOnPeak", resourceCulture);
            }
        }
        
        public static string HoursPerDayOnPeak_Hint {
            get {
                return ResourceManager.GetString("HoursPerDayOnPeak_Hint", resourceCulture);
            }
        }
        
        public static string HowManyMinutesUsedPerDay {
            get {
                return ResourceManager.GetString("HowManyMinutesUsedPerDay", resourceCulture);
            }
        }
        
        public static string HowManyMinutesUsedPerDayHint {
            get {
                return ResourceManager.GetString("HowManyMinutesUsedPerDayHint", resourceCulture);
            }
        }
        
        public static string Humidity {
            get {
                return ResourceManager.GetString("Humidity", resourceCulture);
            }
        }
        
        public static string HumidityRatio {
            get {
                return ResourceManager.GetString("HumidityRatio", resourceCulture);
            }
        }
        
        public static string Improvement {
            get {
                return ResourceManager.GetString("Improvement", resourceCulture);
            }
        }
        
        public static string ImprovementOnAuRecoveryDueToUsingViscosityModifier {
            get {
                return ResourceManager.GetString("ImprovementOnAuRecoveryDueToUsingViscosityModifier", resourceCulture);
            }
        }
        
        public static string IncomingMoisture {
            get {
                return ResourceManager.GetString("IncomingMoisture", resourceCulture);
            }
        }
        
        public static string IncomingWaterTemperature {
            get {
                return ResourceManager.GetString("IncomingWaterTemperature", resourceCulture);
            }
        }
        
        public static string IncreasedCostOfOperationDueToScrap {
            get {
                return ResourceManager.GetString("IncreasedCostOfOperationDueToScrap", resourceCulture);
            }
        }
        
        public static string IncreasedHourOfProductionPerCycle {
            get {
                return ResourceManager.GetString("IncreasedHourOfProductionPerCycle", resourceCulture);
            }
        }
        
        public static string IncreaseInProductionCapacityDuringHighSeason {
            get {
                return ResourceManager.GetString("IncreaseInProductionCapacityDuringHighSeason", resourceCulture);
            }
        }
        
        public static string IncreaseOfWaterTreatmentCost {
            get {
                return ResourceManager.GetString("IncreaseOfWaterTreatmentCost", resourceCulture);
            }
        }
        
        public static string Incremental_Profit {
            get {
                return ResourceManager.GetString("Incremental_Profit", resourceCulture);
            }
        }
        
        public static string IncrementalProfit_IndustryAverage {
            get {
                return ResourceManager.GetString("IncrementalProfit_IndustryAverage", resourceCulture);
            }
        }
        
        public static string IncrementalProfitActual {
            get {
                return ResourceManager.GetString("IncrementalProfitActual", resourceCulture);
            }
        }
        
        public static string IncrementalProfitActualMSF_Hint {
            get {
                return ResourceManager.GetString("IncrementalProfitActualMSF_Hint", resourceCulture);
            }
        }
        
        public static string IncrementalSave {
            get {
                return ResourceManager.GetString("IncrementalSave", resourceCulture);
            }
        }
        
        public static string IncrementalSpend {
            get {
                return ResourceManager.GetString("IncrementalSpend", resourceCulture);
            }
        }
        
        public static string IncumbentProgram {
            get {
                return ResourceManager.GetString("IncumbentProgram", resourceCulture);
            }
        }
        
        public static string IndustryReamsize {
            get {
                return ResourceManager.GetString("IndustryReamsize", resourceCulture);
            }
        }
        
        public static string IngotsCastDeviation {
            get {
                return ResourceManager.GetString("IngotsCastDeviation", resourceCulture);
            }
        }
        
        public static string IngotsCastPercentage {
            get {
                return ResourceManager.GetString("IngotsCastPercentage", resourceCulture);
            }
        }
        
        public static string IngotsDensity {
            get {
                return ResourceManager.GetString("IngotsDensity", resourceCulture);
            }
        }
        
        public static string IngotsDepth {
            get {
                return ResourceManager.GetString("IngotsDepth", resourceCulture);
            }
        }
        
        public static string IngotsLength {
            get {
                return ResourceManager.GetString("IngotsLength", resourceCulture);
            }
        }
        
        public static string IngotsMass_DayActual {
            get {
                return ResourceManager.GetString("IngotsMass_DayActual", resourceCulture);
            }
        }
        
        public static string IngotsMass_DayPlanned {
            get {
                return ResourceManager.GetString("IngotsMass_DayPlanned", resourceCulture);
            }
        }
        
        public static string IngotsMassPerDayPlanned {
            get {
                return ResourceManager.GetString("IngotsMassPerDayPlanned", resourceCulture);
            }
        }
        
        public static string IngotsMassPerUnitPlanned {
            get {
                return ResourceManager.GetString("IngotsMassPerUnitPlanned", resourceCulture);
            }
        }
        
        public static string IngotsMassPerYearActual {
            get {
                return ResourceManager.GetString("IngotsMassPerYearActual", resourceCulture);
            }
        }
        
        public static string IngotsMassPerYearPlanned {
            get {
                return ResourceManager.GetString("IngotsMassPerYearPlanned", resourceCulture);
            }
        }
        
        public static string IngotsorBillets {
            get {
                return ResourceManager.GetString("IngotsorBillets", resourceCulture);
            }
        }
        
        public static string IngotsOrBilletsAnnualCost {
            get {
                return ResourceManager.GetString("IngotsOrBilletsAnnualCost", resourceCulture);
            }
        }
        
        public static string IngotsOrBilletsMassPerHour {
            get {
                return ResourceManager.GetString("IngotsOrBilletsMassPerHour", resourceCulture);
            }
        }
        
        public static string IngotsOrBilletsMassPerYearPlanned {
            get {
                return ResourceManager.GetString("IngotsOrBilletsMassPerYearPlanned", resourceCulture);
            }
        }
        
        public static string IngotsWeight {
            get {
                return ResourceManager.GetString("IngotsWeight", resourceCulture);
            }
        }
        
        public static string IngotsWeight_Unit {
            get {
                return ResourceManager.GetString("IngotsWeight_Unit", resourceCulture);
            }
        }
        
        public static string IngotsWidth {
            get {
                return ResourceManager.GetString("IngotsWidth", resourceCulture);
            }
        }
        
        public static string InitialConcentration {
            get {
                return ResourceManager.GetString("InitialConcentration", resourceCulture);
            }
        }
        
        public static string InitialConcentration_Hint {
            get {
                return ResourceManager.GetString("InitialConcentration_Hint", resourceCulture);
            }
        }
        
        public static string InitialKNHTCycleLimitedBySIContamination {
            get {
                return ResourceManager.GetString("InitialKNHTCycleLimitedBySIContamination", resourceCulture);
            }
        }
    }
}
