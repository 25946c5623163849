namespace Bratero.IndustrialPlatform.Library.Model.Tco.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class TcoResources {
        
        /// <summary>
        ///   Looks up a localized string similar to Condensate Flow.
        /// </summary>
        public static string ReturnCondensateflow {
            get {
                return ResourceManager.GetString("ReturnCondensateflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to return condensate temp.
        /// </summary>
        public static string ReturnCondensateTemp {
            get {
                return ResourceManager.GetString("ReturnCondensateTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to return condensate temperature of return condensate temp (Applied where heat recovery savings are calculated).
        /// </summary>
        public static string ReturnCondensateTemp_Hint {
            get {
                return ResourceManager.GetString("ReturnCondensateTemp_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return on Investment.
        /// </summary>
        public static string ReturnOnInvestment {
            get {
                return ResourceManager.GetString("ReturnOnInvestment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return Temperature.
        /// </summary>
        public static string ReturnTemperature {
            get {
                return ResourceManager.GetString("ReturnTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revenue Increase due to scale eliminating downtime or misreporting.
        /// </summary>
        public static string RevenueIncreaseDueToScaleEliminatingDowntimeOrMisreporting {
            get {
                return ResourceManager.GetString("RevenueIncreaseDueToScaleEliminatingDowntimeOrMisreporting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revenue earned per Day MSF.
        /// </summary>
        public static string RevenuePerDay {
            get {
                return ResourceManager.GetString("RevenuePerDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Stage Flash value of water per unit, typically fresh water Reporting Cost Per Ton.
        /// </summary>
        public static string RevenuePerDay_Hint {
            get {
                return ResourceManager.GetString("RevenuePerDay_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reverse Osmosis.
        /// </summary>
        public static string ReverseOsmosis {
            get {
                return ResourceManager.GetString("ReverseOsmosis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rinse Hose Reduction.
        /// </summary>
        public static string RinseHoseReduction {
            get {
                return ResourceManager.GetString("RinseHoseReduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Due to an increase in cycle time from bumping the heat exchanger more frequently to remain on schedule, a rinse hose reduction program will be implemented. This program is estimated to reduce the rinse time for this heat exchanger by 0.25 hours per cycle..
        /// </summary>
        public static string RinseHoseReduction_DefaultText {
            get {
                return ResourceManager.GetString("RinseHoseReduction_DefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rinse Time per cycle.
        /// </summary>
        public static string RinseTimePerCycle {
            get {
                return ResourceManager.GetString("RinseTimePerCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rinse time savings Annually.
        /// </summary>
        public static string RinseTimeSavingsAnnually {
            get {
                return ResourceManager.GetString("RinseTimeSavingsAnnually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rinse time savings per cycle.
        /// </summary>
        public static string RinseTimeSavingsPerCycle {
            get {
                return ResourceManager.GetString("RinseTimeSavingsPerCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rinse time savings per week.
        /// </summary>
        public static string RinseTimeSavingsPerWeek {
            get {
                return ResourceManager.GetString("RinseTimeSavingsPerWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rinse Water.
        /// </summary>
        public static string RinseWater {
            get {
                return ResourceManager.GetString("RinseWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity of rinse water required to rinse out the full circulation, or full circulation minus heat exchanger being cleaned.
        /// </summary>
        public static string RinseWater_Hint {
            get {
                return ResourceManager.GetString("RinseWater_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rise in Power.
        /// </summary>
        public static string RiseInPower {
            get {
                return ResourceManager.GetString("RiseInPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RMO Milk Value.
        /// </summary>
        public static string RmoMilkValue {
            get {
                return ResourceManager.GetString("RmoMilkValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RO Flush Frequency Reduction.
        /// </summary>
        public static string ROFlushFrequencyReduction {
            get {
                return ResourceManager.GetString("ROFlushFrequencyReduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reduction in Multi-Stage Flash &amp; Reverse Osmosis flush frequency greatly minimizes potable water consumption which is on the retail side of the doors supplied by the utility serving client and high cost to supply due to energy and treatment..
        /// </summary>
        public static string ROFlushFrequencyReduction_ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("ROFlushFrequencyReduction_ExecutiveSummary_DefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ROI.
        /// </summary>
        public static string Roi {
            get {
                return ResourceManager.GetString("Roi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On-Off Cycle Frequency Per Day.
        /// </summary>
        public static string ROOnOffCycleFrequencyPerDay {
            get {
                return ResourceManager.GetString("ROOnOffCycleFrequencyPerDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of On-Off Cycles per day calculated by the model when Cycle = On Off is selected..
        /// </summary>
        public static string ROOnOffCycleFrequencyPerDay_Hint {
            get {
                return ResourceManager.GetString("ROOnOffCycleFrequencyPerDay_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permeate Silo Level Start Setpoint.
        /// </summary>
        public static string ROPermeateSiloLevelStartSetpoint {
            get {
                return ResourceManager.GetString("ROPermeateSiloLevelStartSetpoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permeate Silo Level Stop Setpoint.
        /// </summary>
        public static string ROPermeateSiloLevelStopSetpoint {
            get {
                return ResourceManager.GetString("ROPermeateSiloLevelStopSetpoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RO Recovery.
        /// </summary>
        public static string RORecovery {
            get {
                return ResourceManager.GetString("RORecovery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RORecovery or Other Recovery.
        /// </summary>
        public static string RORecoveryOrOtherRecovery {
            get {
                return ResourceManager.GetString("RORecoveryOrOtherRecovery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RTU Only Per Year.
        /// </summary>
        public static string RTUOnlyPerYear {
            get {
                return ResourceManager.GetString("RTUOnlyPerYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RTU Pre-Clean Chemical Cost.
        /// </summary>
        public static string RTUPreCleanChemicalCost {
            get {
                return ResourceManager.GetString("RTUPreCleanChemicalCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RTU Pre-Cleaning Product.
        /// </summary>
        public static string RTUPreCleaningProduct {
            get {
                return ResourceManager.GetString("RTUPreCleaningProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RTU Pre-Cleaning Product Concentration.
        /// </summary>
        public static string RTUPreCleaningProductConcentration {
            get {
                return ResourceManager.GetString("RTUPreCleaningProductConcentration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RTU Pre-Cleaning Product Cost.
        /// </summary>
        public static string RTUPreCleaningProductCost {
            get {
                return ResourceManager.GetString("RTUPreCleaningProductCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RTU Pre-Cleaning Time.
        /// </summary>
        public static string RTUPreCleaningTime {
            get {
                return ResourceManager.GetString("RTUPreCleaningTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run Time.
        /// </summary>
        public static string RunTime {
            get {
                return ResourceManager.GetString("RunTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run Timer Off Time.
        /// </summary>
        public static string RunTimerOffTime {
            get {
                return ResourceManager.GetString("RunTimerOffTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run Timer On Time.
        /// </summary>
        public static string RunTimerOnTime {
            get {
                return ResourceManager.GetString("RunTimerOnTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actual Sales Price / Ton .
        /// </summary>
        public static string Sales_Price_Actual {
            get {
                return ResourceManager.GetString("Sales_Price_Actual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Industry Average Sales Price / Ton .
        /// </summary>
        public static string Sales_Price_Industry_Average {
            get {
                return ResourceManager.GetString("Sales_Price_Industry_Average", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actual Sales Price / Ton where pulp &amp; blend price would be entered if sales price value is not known.
        /// </summary>
        public static string SalesPriceActualMSF_Hint {
            get {
                return ResourceManager.GetString("SalesPriceActualMSF_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salt.
        /// </summary>
        public static string Salt {
            get {
                return ResourceManager.GetString("Salt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salt cost per HP.
        /// </summary>
        public static string Salt_Hint {
            get {
                return ResourceManager.GetString("Salt_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salt Price.
        /// </summary>
        public static string SaltPrice {
            get {
                return ResourceManager.GetString("SaltPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sanitizer CIP Flow Rate.
        /// </summary>
        public static string SanitizerCIPFlowRate {
            get {
                return ResourceManager.GetString("SanitizerCIPFlowRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sanitizer Flow Rate.
        /// </summary>
        public static string SanitizerFlowRate {
            get {
                return ResourceManager.GetString("SanitizerFlowRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sanitizer Time.
        /// </summary>
        public static string SanitizerTime {
            get {
                return ResourceManager.GetString("SanitizerTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saturation Temp.
        /// </summary>
        public static string SaturationTempearture {
            get {
                return ResourceManager.GetString("SaturationTempearture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved Annual Water Costs.
        /// </summary>
        public static string SavedAnnualWaterCosts {
            get {
                return ResourceManager.GetString("SavedAnnualWaterCosts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved Electrical Energy Cost.
        /// </summary>
        public static string Savedelectricalenergycost {
            get {
                return ResourceManager.GetString("Savedelectricalenergycost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved Energy Cost.
        /// </summary>
        public static string Savedenergycost {
            get {
                return ResourceManager.GetString("Savedenergycost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved Energy Cost Increased Boiler Cycle.
        /// </summary>
        public static string Savedenergycostincreasedboilercycle {
            get {
                return ResourceManager.GetString("Savedenergycostincreasedboilercycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved Energy Cost - Increased Condensate Return.
        /// </summary>
        public static string Savedenergycostincreasedcondensatereturn {
            get {
                return ResourceManager.GetString("Savedenergycostincreasedcondensatereturn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved Energy Cost Increased Heat Recovery.
        /// </summary>
        public static string Savedenergycostincreasedheatrecovery {
            get {
                return ResourceManager.GetString("Savedenergycostincreasedheatrecovery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved Thermal Energy Cost Per Day.
        /// </summary>
        public static string SavedThermalEnergyCostsPerDay {
            get {
                return ResourceManager.GetString("SavedThermalEnergyCostsPerDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved Water Cost.
        /// </summary>
        public static string Savedwatercost {
            get {
                return ResourceManager.GetString("Savedwatercost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved Water Cost - Increased Condensate Return.
        /// </summary>
        public static string Savedwatercostincreasedcondensatereturn {
            get {
                return ResourceManager.GetString("Savedwatercostincreasedcondensatereturn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved Water Cost Increased Boiler cycle.
        /// </summary>
        public static string Savedwatercostincreasedcycle {
            get {
                return ResourceManager.GetString("Savedwatercostincreasedcycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saving Chemical Dosage.
        /// </summary>
        public static string SavingChemicalDosage {
            get {
                return ResourceManager.GetString("SavingChemicalDosage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Savings Of Other Reagent Consumption.
        /// </summary>
        public static string SavingOfOtherReagentConsumption {
            get {
                return ResourceManager.GetString("SavingOfOtherReagentConsumption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saving PPT Dosage Rate.
        /// </summary>
        public static string SavingPPTDosageRate {
            get {
                return ResourceManager.GetString("SavingPPTDosageRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Savings.
        /// </summary>
        public static string Savings {
            get {
                return ResourceManager.GetString("Savings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Savings : Current vs Proposed.
        /// </summary>
        public static string SavingsCurrentvsProposed {
            get {
                return ResourceManager.GetString("SavingsCurrentvsProposed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current vs Proposed column display or are these calculated If so please define each of these unit operations and equipment  Current State requires output from Chemical Balance tool Proposed State requires output from TCO model simulation with program change.
        /// </summary>
        public static string SavingsCurrentvsProposed_Hint {
            get {
                return ResourceManager.GetString("SavingsCurrentvsProposed_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Savings From Fine Avoidance.
        /// </summary>
        public static string SavingsFromFineAvoidance {
            get {
                return ResourceManager.GetString("SavingsFromFineAvoidance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Savings From Reduced Temperature.
        /// </summary>
        public static string SavingsFromReducedTemperature {
            get {
                return ResourceManager.GetString("SavingsFromReducedTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale Thickness.
        /// </summary>
        public static string ScaleThickness {
            get {
                return ResourceManager.GetString("ScaleThickness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Scale Thickness.
        /// </summary>
        public static string ScaleThickness_Firetube {
            get {
                return ResourceManager.GetString("ScaleThickness_Firetube", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale Type.
        /// </summary>
        public static string ScaleType {
            get {
                return ResourceManager.GetString("ScaleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Reduction of Downtime/Misreporting.
        /// </summary>
        public static string Scrap_1_Percentage {
            get {
                return ResourceManager.GetString("Scrap_1_Percentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scrap production per year.
        /// </summary>
        public static string ScrapProductionPerYear {
            get {
                return ResourceManager.GetString("ScrapProductionPerYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seamer Bubbler.
        /// </summary>
        public static string SeamerBubbler {
            get {
                return ResourceManager.GetString("SeamerBubbler", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bubblers are small area level probes in the seamer head located above the filler windage area. Their purpose is to “bubble” et pressure and alert of any syrup fluctuations or leaks.
        /// </summary>
        public static string SeamerBubblerHint {
            get {
                return ResourceManager.GetString("SeamerBubblerHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seamer Lube.
        /// </summary>
        public static string SeamerLube {
            get {
                return ResourceManager.GetString("SeamerLube", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seamer Only Lube Amount Per day.
        /// </summary>
        public static string SeamerOnlyLubeAmountPerDay {
            get {
                return ResourceManager.GetString("SeamerOnlyLubeAmountPerDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seamer Only Water Amount Per day.
        /// </summary>
        public static string SeamerOnlyWaterAmountPerDay {
            get {
                return ResourceManager.GetString("SeamerOnlyWaterAmountPerDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seconds for Capture Time.
        /// </summary>
        public static string SecondsForCaptureTime {
            get {
                return ResourceManager.GetString("SecondsForCaptureTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time for which steam must be present to determine steam bytes captured.
        /// </summary>
        public static string SecondsForCaptureTimeHint {
            get {
                return ResourceManager.GetString("SecondsForCaptureTimeHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Section Usage Per Year.
        /// </summary>
        public static string SectionUsagePerYear {
            get {
                return ResourceManager.GetString("SectionUsagePerYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensible Heat Transfer.
        /// </summary>
        public static string SensibleHeatTransfer {
            get {
                return ResourceManager.GetString("SensibleHeatTransfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Separation Efficiency.
        /// </summary>
        public static string SeparationEfficiency {
            get {
                return ResourceManager.GetString("SeparationEfficiency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequestrant Consumption Cost Per Year.
        /// </summary>
        public static string SequestrantConsumptionCostPerYear {
            get {
                return ResourceManager.GetString("SequestrantConsumptionCostPerYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequestrant Consumption Per Year.
        /// </summary>
        public static string SequestrantConsumptionPerYear {
            get {
                return ResourceManager.GetString("SequestrantConsumptionPerYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequestrant Dosage per 1000 bottle.
        /// </summary>
        public static string SequestrantDosagePer1000Bottle {
            get {
                return ResourceManager.GetString("SequestrantDosagePer1000Bottle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequestrant Product Dosage.
        /// </summary>
        public static string SequestrantProductDosage {
            get {
                return ResourceManager.GetString("SequestrantProductDosage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequestrant Product Name.
        /// </summary>
        public static string SequestrantProductName {
            get {
                return ResourceManager.GetString("SequestrantProductName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequestrant Product price.
        /// </summary>
        public static string SequestrantProductPrice {
            get {
                return ResourceManager.GetString("SequestrantProductPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sewer Cost.
        /// </summary>
        public static string SewerCost {
            get {
                return ResourceManager.GetString("SewerCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sewer cost per HP.
        /// </summary>
        public static string SewerCost_Hint {
            get {
                return ResourceManager.GetString("SewerCost_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sewer cost of water dilution applied to the heat exchange replacement program.
        /// </summary>
        public static string SewerWaterCost_HX_Hint {
            get {
                return ResourceManager.GetString("SewerWaterCost_HX_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sheet Ream size (actual).
        /// </summary>
        public static string SheetReamsizeactual {
            get {
                return ResourceManager.GetString("SheetReamsizeactual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Short Squat For Catalyst Change.
        /// </summary>
        public static string ShortSquatForCatalystChange {
            get {
                return ResourceManager.GetString("ShortSquatForCatalystChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Cost per Volume steam.
        /// </summary>
        public static string ShowCostSteam {
            get {
                return ResourceManager.GetString("ShowCostSteam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shutdown Flush Average Concentrate Flow Rate.
        /// </summary>
        public static string ShutdownFlushAverageConcentrateFlowRate {
            get {
                return ResourceManager.GetString("ShutdownFlushAverageConcentrateFlowRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shutdown Flush Average Permeate Flow Rate.
        /// </summary>
        public static string ShutdownFlushAveragePermeateFlowRate {
            get {
                return ResourceManager.GetString("ShutdownFlushAveragePermeateFlowRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shutdown Flush Concentrate Flow Destination.
        /// </summary>
        public static string ShutdownFlushConcentrateFlowDestination {
            get {
                return ResourceManager.GetString("ShutdownFlushConcentrateFlowDestination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shutdown Flush Duration.
        /// </summary>
        public static string ShutdownFlushDuration {
            get {
                return ResourceManager.GetString("ShutdownFlushDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shutdown Flush Permeate Flow Destination.
        /// </summary>
        public static string ShutdownFlushPermeateFlowDestination {
            get {
                return ResourceManager.GetString("ShutdownFlushPermeateFlowDestination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shutdown Flush Source Water.
        /// </summary>
        public static string ShutdownFlushSourceWater {
            get {
                return ResourceManager.GetString("ShutdownFlushSourceWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SI Antifoam.
        /// </summary>
        public static string SIAntiFoam {
            get {
                return ResourceManager.GetString("SIAntiFoam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Silicon defoamers are used to reduce the surface tension of the brine/water solution, causing foam, caused by other contaminants, to collapse..
        /// </summary>
        public static string SIAntiFoam_ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("SIAntiFoam_ExecutiveSummary_DefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Size of each heat (tons of steel per heat).
        /// </summary>
        public static string SizeOfEachHeatTonsOfSteelPerHeat {
            get {
                return ResourceManager.GetString("SizeOfEachHeatTonsOfSteelPerHeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge Cost Savings.
        /// </summary>
        public static string SludgeCostSavings {
            get {
                return ResourceManager.GetString("SludgeCostSavings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string SludgeCurrentState {
            get {
                return ResourceManager.GetString("SludgeCurrentState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge dewatering TVD savings ($/yr). 
        /// </summary>
        public static string SludgeDewateringTVDSavings {
            get {
                return ResourceManager.GetString("SludgeDewateringTVDSavings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge Disposal Cost.
        /// </summary>
        public static string SludgeDisposalCost {
            get {
                return ResourceManager.GetString("SludgeDisposalCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge Factor.
        /// </summary>
        public static string SludgeFactor {
            get {
                return ResourceManager.GetString("SludgeFactor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge Generated (Dry Solid / Day).
        /// </summary>
        public static string SludgeGeneratedDrySolid_Day {
            get {
                return ResourceManager.GetString("SludgeGeneratedDrySolid/Day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge Generated (Dry Solids - Volume).
        /// </summary>
        public static string SludgeGeneratedDrySolidperVolume {
            get {
                return ResourceManager.GetString("SludgeGeneratedDrySolidperVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge Generated (Kg Dry Solid / Kgp).
        /// </summary>
        public static string SludgeGeneratedKgDrySolid_Kgp {
            get {
                return ResourceManager.GetString("SludgeGeneratedKgDrySolid/Kgp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge generation .
        /// </summary>
        public static string SludgeGeneration {
            get {
                return ResourceManager.GetString("SludgeGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge generation changes due to program change(there should be no solids going into or out of sludge, as the solids are inert).
        /// </summary>
        public static string SludgeGenerationChanges_DefaultText {
            get {
                return ResourceManager.GetString("SludgeGenerationChanges_DefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge Hauling cost.
        /// </summary>
        public static string SludgeHaulingCost {
            get {
                return ResourceManager.GetString("SludgeHaulingCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge metal.
        /// </summary>
        public static string SludgeMetal {
            get {
                return ResourceManager.GetString("SludgeMetal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge Metal % (w/w).
        /// </summary>
        public static string SludgeMetalPercent {
            get {
                return ResourceManager.GetString("SludgeMetalPercent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge metal Per day.
        /// </summary>
        public static string SludgeMetalPerDay {
            get {
                return ResourceManager.GetString("SludgeMetalPerDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge Generated Reduction due to program change.
        /// </summary>
        public static string SludgeReduction {
            get {
                return ResourceManager.GetString("SludgeReduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge removal per container load.
        /// </summary>
        public static string SludgeRemovalPerContainerLoad {
            get {
                return ResourceManager.GetString("SludgeRemovalPerContainerLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sludge savings.
        /// </summary>
        public static string SludgeSavings {
            get {
                return ResourceManager.GetString("SludgeSavings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Social cost.
        /// </summary>
        public static string SocialCost {
            get {
                return ResourceManager.GetString("SocialCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Social cost (OMB).
        /// </summary>
        public static string SocialCostOMB {
            get {
                return ResourceManager.GetString("SocialCostOMB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Softener.
        /// </summary>
        public static string Softener {
            get {
                return ResourceManager.GetString("Softener", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminate a precipitating agent by operating continuously on soft water instead of intermittent softener operation..
        /// </summary>
        public static string Softener_ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("Softener_ExecutiveSummary_DefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solids.
        /// </summary>
        public static string Solids {
            get {
                return ResourceManager.GetString("Solids", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solids Generated / Day.
        /// </summary>
        public static string SolidsGeneratedPerDay {
            get {
                return ResourceManager.GetString("SolidsGeneratedPerDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solids Generated / Year.
        /// </summary>
        public static string SolidsGeneratedPerYear {
            get {
                return ResourceManager.GetString("SolidsGeneratedPerYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solvent Cost.
        /// </summary>
        public static string SolventCost {
            get {
                return ResourceManager.GetString("SolventCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solvent Cost per volume.
        /// </summary>
        public static string SolventCost_Hint {
            get {
                return ResourceManager.GetString("SolventCost_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solvent Reduction from Wash Reduction.
        /// </summary>
        public static string SolventReductionFromWashReduction {
            get {
                return ResourceManager.GetString("SolventReductionFromWashReduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solvent Used per Wash.
        /// </summary>
        public static string SolventUsedPerWash {
            get {
                return ResourceManager.GetString("SolventUsedPerWash", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solvent Washes Avoided Per Year.
        /// </summary>
        public static string SolventWashesAvoidedPerYear {
            get {
                return ResourceManager.GetString("SolventWashesAvoidedPerYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specific Humidity.
        /// </summary>
        public static string SpecificHumidity {
            get {
                return ResourceManager.GetString("SpecificHumidity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight of water vapor per weight of Incoming Air.
        /// </summary>
        public static string SpecificHumidity_Hint {
            get {
                return ResourceManager.GetString("SpecificHumidity_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specific Volume.
        /// </summary>
        public static string SpecificVolume {
            get {
                return ResourceManager.GetString("SpecificVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spray Time.
        /// </summary>
        public static string SpreyTime {
            get {
                return ResourceManager.GetString("SpreyTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stage 1.
        /// </summary>
        public static string Stage1 {
            get {
                return ResourceManager.GetString("Stage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stage 2.
        /// </summary>
        public static string Stage2 {
            get {
                return ResourceManager.GetString("Stage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stage 3.
        /// </summary>
        public static string Stage3 {
            get {
                return ResourceManager.GetString("Stage3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stage 4.
        /// </summary>
        public static string Stage4 {
            get {
                return ResourceManager.GetString("Stage4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Startup Quality Flush Average Concentrate Flow Rate.
        /// </summary>
        public static string StartupQualityFlushAverageConcentrateFlowRate {
            get {
                return ResourceManager.GetString("StartupQualityFlushAverageConcentrateFlowRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Startup Quality Flush Average Permeate Flow Rate.
        /// </summary>
        public static string StartupQualityFlushAveragePermeateFlowRate {
            get {
                return ResourceManager.GetString("StartupQualityFlushAveragePermeateFlowRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Startup Quality Flush Concentrate Flow Destination.
        /// </summary>
        public static string StartupQualityFlushConcentrateFlowDestination {
            get {
                return ResourceManager.GetString("StartupQualityFlushConcentrateFlowDestination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choices: Drain, Pretreatment, Non-Pretreatment.
        /// </summary>
        public static string StartupQualityFlushConcentrateFlowDestination_Hint {
            get {
                return ResourceManager.GetString("StartupQualityFlushConcentrateFlowDestination_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Startup Quality Flush Duration.
        /// </summary>
        public static string StartupQualityFlushDuration {
            get {
                return ResourceManager.GetString("StartupQualityFlushDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Startup Quality Flush Duration per flush.
        /// </summary>
        public static string StartupQualityFlushDurationPerFlush {
            get {
                return ResourceManager.GetString("StartupQualityFlushDurationPerFlush", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Startup Quality Flush Permeate Flow Destination.
        /// </summary>
        public static string StartupQualityFlushPermeateFlowDestination {
            get {
                return ResourceManager.GetString("StartupQualityFlushPermeateFlowDestination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choices: Drain, Storage, Non-Storage.
        /// </summary>
        public static string StartupQualityFlushPermeateFlowDestination_Hint {
            get {
                return ResourceManager.GetString("StartupQualityFlushPermeateFlowDestination_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Actual.
        /// </summary>
        public static string SteamActual {
            get {
                return ResourceManager.GetString("SteamActual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Annualized .
        /// </summary>
        public static string SteamAnnualized {
            get {
                return ResourceManager.GetString("SteamAnnualized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam consumption per ton of dry paper.
        /// </summary>
        public static string SteamConsumptionDryPaper {
            get {
                return ResourceManager.GetString("SteamConsumptionDryPaper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam dry paper.
        /// </summary>
        public static string SteamDryPaper {
            get {
                return ResourceManager.GetString("SteamDryPaper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Enthalpy.
        /// </summary>
        public static string SteamEnthalpy {
            get {
                return ResourceManager.GetString("SteamEnthalpy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Enthaphy.
        /// </summary>
        public static string SteamEnthaphy {
            get {
                return ResourceManager.GetString("SteamEnthaphy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Flow.
        /// </summary>
        public static string SteamFlow {
            get {
                return ResourceManager.GetString("SteamFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam mass flow rate.
        /// </summary>
        public static string SteamFlow_Hint {
            get {
                return ResourceManager.GetString("SteamFlow_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Flow Actual.
        /// </summary>
        public static string SteamFlowActual {
            get {
                return ResourceManager.GetString("SteamFlowActual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Flow Design .
        /// </summary>
        public static string SteamFlowDesign {
            get {
                return ResourceManager.GetString("SteamFlowDesign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Industry Average .
        /// </summary>
        public static string SteamIndustryAverage {
            get {
                return ResourceManager.GetString("SteamIndustryAverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Inlet Pressure Actual.
        /// </summary>
        public static string SteamInletPressure_Actual {
            get {
                return ResourceManager.GetString("SteamInletPressure_Actual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Inlet Pressure Delta.
        /// </summary>
        public static string SteamInletPressure_Delta {
            get {
                return ResourceManager.GetString("SteamInletPressure_Delta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Inlet Pressure Design.
        /// </summary>
        public static string SteamInletPressure_Design {
            get {
                return ResourceManager.GetString("SteamInletPressure_Design", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Latent Heat Average.
        /// </summary>
        public static string SteamLatentHeatAverage {
            get {
                return ResourceManager.GetString("SteamLatentHeatAverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Leaks.
        /// </summary>
        public static string SteamLeaks_Header {
            get {
                return ResourceManager.GetString("SteamLeaks_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Leaks.
        /// </summary>
        public static string SteamLeaksTableHeading {
            get {
                return ResourceManager.GetString("SteamLeaksTableHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Pressure.
        /// </summary>
        public static string SteamPressure {
            get {
                return ResourceManager.GetString("SteamPressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Pressure Boiler Pressure.
        /// </summary>
        public static string SteamPressure_BoilerPressure {
            get {
                return ResourceManager.GetString("SteamPressure_BoilerPressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam pressure. This value will be saturation pressure at saturation conditions or gage pressure for superheated steam.
        /// </summary>
        public static string SteamPressure_BoilerPressure_Hint {
            get {
                return ResourceManager.GetString("SteamPressure_BoilerPressure_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam pressure.
        /// </summary>
        public static string SteamPressure_Hint {
            get {
                return ResourceManager.GetString("SteamPressure_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Rate.
        /// </summary>
        public static string SteamRate {
            get {
                return ResourceManager.GetString("SteamRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume of steam generated per unit time within the fired tube in the steam/liquid disengaging section of a boiler, Diameter x Length.
        /// </summary>
        public static string SteamRate_Firetube_Hint {
            get {
                return ResourceManager.GetString("SteamRate_Firetube_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume of steam generated per unit time within a specified section of a boiler per unit area of section.
        /// </summary>
        public static string SteamRate_Hint {
            get {
                return ResourceManager.GetString("SteamRate_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Turbine Operating Capacity.
        /// </summary>
        public static string SteamTurbineOPCapacity {
            get {
                return ResourceManager.GetString("SteamTurbineOPCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operating Capacity of Boiler Steam Turbine.
        /// </summary>
        public static string SteamTurbineOPCapacity_Hint {
            get {
                return ResourceManager.GetString("SteamTurbineOPCapacity_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steam Vapor.
        /// </summary>
        public static string SteamVapor {
            get {
                return ResourceManager.GetString("SteamVapor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 1 COP Cleaning Chemical Cost.
        /// </summary>
        public static string Step1COPCleaningChemicalCost {
            get {
                return ResourceManager.GetString("Step1COPCleaningChemicalCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 1 COP Cleaning Product.
        /// </summary>
        public static string Step1COPCleaningProduct {
            get {
                return ResourceManager.GetString("Step1COPCleaningProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 1 COP Cleaning Product Concentration.
        /// </summary>
        public static string Step1COPCleaningProductConcentration {
            get {
                return ResourceManager.GetString("Step1COPCleaningProductConcentration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 1 COP Cleaning Product Cost.
        /// </summary>
        public static string Step1COPCleaningProductCost {
            get {
                return ResourceManager.GetString("Step1COPCleaningProductCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 1 COP Cleaning Temperature.
        /// </summary>
        public static string Step1COPCleaningTemperature {
            get {
                return ResourceManager.GetString("Step1COPCleaningTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 1 COP Cleaning Time.
        /// </summary>
        public static string Step1COPCleaningTime {
            get {
                return ResourceManager.GetString("Step1COPCleaningTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 2 COP Cleaning Chemical Cost.
        /// </summary>
        public static string Step2COPCleaningChemicalCost {
            get {
                return ResourceManager.GetString("Step2COPCleaningChemicalCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 2 COP Cleaning Product.
        /// </summary>
        public static string Step2COPCleaningProduct {
            get {
                return ResourceManager.GetString("Step2COPCleaningProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 2 COP Cleaning Product Concentration.
        /// </summary>
        public static string Step2COPCleaningProductConcentration {
            get {
                return ResourceManager.GetString("Step2COPCleaningProductConcentration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 2 COP Cleaning Product Cost.
        /// </summary>
        public static string Step2COPCleaningProductCost {
            get {
                return ResourceManager.GetString("Step2COPCleaningProductCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 2 COP Cleaning Temperature.
        /// </summary>
        public static string Step2COPCleaningTemperature {
            get {
                return ResourceManager.GetString("Step2COPCleaningTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 2 COP Cleaning Time.
        /// </summary>
        public static string Step2COPCleaningTime {
            get {
                return ResourceManager.GetString("Step2COPCleaningTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steps.
        /// </summary>
        public static string Steps {
            get {
                return ResourceManager.GetString("Steps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stoichiometry(Gmineral/Gp).
        /// </summary>
        public static string StoichiometryGmineral_Gp {
            get {
                return ResourceManager.GetString("StoichiometryGmineral/Gp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strength Aid.
        /// </summary>
        public static string StrengthAid {
            get {
                return ResourceManager.GetString("StrengthAid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strength aid cost per ton of pulp wash.
        /// </summary>
        public static string StrengthAid_Hint {
            get {
                return ResourceManager.GetString("StrengthAid_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strength Aid Area.
        /// </summary>
        public static string StrengthAidArea {
            get {
                return ResourceManager.GetString("StrengthAidArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cost of strength aid per ton of pulp for wash.
        /// </summary>
        public static string StrengthAidArea_Hint {
            get {
                return ResourceManager.GetString("StrengthAidArea_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub-Total of Wasted Water Per Cycle.
        /// </summary>
        public static string Sub_TotalOfWastedWaterPerCycle {
            get {
                return ResourceManager.GetString("Sub-TotalOfWastedWaterPerCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub-Total of Wasted Water Per Day.
        /// </summary>
        public static string Sub_TotalOfWastedWaterPerDay {
            get {
                return ResourceManager.GetString("Sub-TotalOfWastedWaterPerDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub-Total Savings.
        /// </summary>
        public static string SubTotal_Savings {
            get {
                return ResourceManager.GetString("SubTotal_Savings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to sub-total savings of thermal energy due to reduced temperature.
        /// </summary>
        public static string SubTotal_Savings_Hint {
            get {
                return ResourceManager.GetString("SubTotal_Savings_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Super Heat is greater than saturation temperature.
        /// </summary>
        public static string SuperHeatGreaterStemTempSaturation {
            get {
                return ResourceManager.GetString("SuperHeatGreaterStemTempSaturation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Superheat Steam Temperature.
        /// </summary>
        public static string SuperheatSteamTemperature {
            get {
                return ResourceManager.GetString("SuperheatSteamTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supply Temperature.
        /// </summary>
        public static string SupplyTemperature {
            get {
                return ResourceManager.GetString("SupplyTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surface Cleaning.
        /// </summary>
        public static string SurfaceCleaning {
            get {
                return ResourceManager.GetString("SurfaceCleaning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tails Concentration.
        /// </summary>
        public static string TailsConcentration {
            get {
                return ResourceManager.GetString("TailsConcentration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tank Size.
        /// </summary>
        public static string TankSize {
            get {
                return ResourceManager.GetString("TankSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature.
        /// </summary>
        public static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature Improvement.
        /// </summary>
        public static string TemperatureImprovement {
            get {
                return ResourceManager.GetString("TemperatureImprovement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature Of Incoming Water.
        /// </summary>
        public static string TemperatureOfIncomingWater {
            get {
                return ResourceManager.GetString("TemperatureOfIncomingWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thermal Energy.
        /// </summary>
        public static string ThermalEnergy {
            get {
                return ResourceManager.GetString("ThermalEnergy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thermal Energy Cost.
        /// </summary>
        public static string ThermalEnergy_Cost {
            get {
                return ResourceManager.GetString("ThermalEnergy_Cost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thermal Energy Cost Savings.
        /// </summary>
        public static string ThermalEnergy_CostSavings {
            get {
                return ResourceManager.GetString("ThermalEnergy_CostSavings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thermal Energy and Electrical Energy Savings.
        /// </summary>
        public static string ThermalEnergy_Savings {
            get {
                return ResourceManager.GetString("ThermalEnergy_Savings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thermal Energy Consumption Current.
        /// </summary>
        public static string ThermalEnergyConsumption_Current {
            get {
                return ResourceManager.GetString("ThermalEnergyConsumption_Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thermal Energy Cost - Boiler.
        /// </summary>
        public static string ThermalEnergyCostBoiler {
            get {
                return ResourceManager.GetString("ThermalEnergyCostBoiler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thermal Energy Cost - Condensate.
        /// </summary>
        public static string ThermalEnergyCostCondensate {
            get {
                return ResourceManager.GetString("ThermalEnergyCostCondensate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Thermal Energy Cost - Heat Recovery.
        /// </summary>
        public static string ThermalEnergyCostHeatRecovery {
            get {
                return ResourceManager.GetString("ThermalEnergyCostHeatRecovery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thermal Energy Cost Sub-Total.
        /// </summary>
        public static string ThermalEnergyCostSubTotal {
            get {
                return ResourceManager.GetString("ThermalEnergyCostSubTotal", resourceCulture);
            }
        }
    }
}
