namespace Bratero.IndustrialPlatform.Library.Model.Tco.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class TcoResources {
       
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Circulation Time / Total Cleaning Time.
        ///</summary>
        public static string CirculationTimeOfTotalCleaningTime {
            get {
                return ResourceManager.GetString("CirculationTimeOfTotalCleaningTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleaning / repair costs.
        ///</summary>
        public static string Cleaning_RepairCosts_Current {
            get {
                return ResourceManager.GetString("Cleaning_RepairCosts_Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleaning and/or Repair Cost.
        ///</summary>
        public static string CleaningandorrepairCost_Current {
            get {
                return ResourceManager.GetString("CleaningandorrepairCost_Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleaning Cost.
        ///</summary>
        public static string CleaningCost_Current {
            get {
                return ResourceManager.GetString("CleaningCost_Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleaning Cost mech. + Cleaning Costs chem..
        ///</summary>
        public static string CleaningCost_mech_chem_Current {
            get {
                return ResourceManager.GetString("CleaningCost_mech_chem_Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleaning Cost mech: &apos;0 (no cost)..
        ///</summary>
        public static string CleaningCost_mech_Hint {
            get {
                return ResourceManager.GetString("CleaningCost_mech_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleaning Cost Reduction.
        ///</summary>
        public static string CleaningCostReduction {
            get {
                return ResourceManager.GetString("CleaningCostReduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleaning duration during high season.
        ///</summary>
        public static string CleaningDuringHighSeason {
            get {
                return ResourceManager.GetString("CleaningDuringHighSeason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleaning duration during low season.
        ///</summary>
        public static string CleaningDuringLowSeason {
            get {
                return ResourceManager.GetString("CleaningDuringLowSeason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleaning freq: &apos;0 (no cost)..
        ///</summary>
        public static string CleaningFreq_Current {
            get {
                return ResourceManager.GetString("CleaningFreq_Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleaning Programme.
        ///</summary>
        public static string CleaningProgramme {
            get {
                return ResourceManager.GetString("CleaningProgramme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Sum of Cleaning Cost mech. + Cleaning Costs chem. + Repair Cost..
        ///</summary>
        public static string CleaningRepairCost_Hint {
            get {
                return ResourceManager.GetString("CleaningRepairCost_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleanings.
        ///</summary>
        public static string Cleanings_Current {
            get {
                return ResourceManager.GetString("Cleanings_Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleanings per Year(2300).
        ///</summary>
        public static string Cleanings_Hint {
            get {
                return ResourceManager.GetString("Cleanings_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleanings per Year(260).
        ///</summary>
        public static string CleaningsProposed_Hint {
            get {
                return ResourceManager.GetString("CleaningsProposed_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleanings saved per Year.
        ///</summary>
        public static string CleaningsSavedPerYear {
            get {
                return ResourceManager.GetString("CleaningsSavedPerYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleaning time after run during high season.
        ///</summary>
        public static string CleaningTimeAfterRunHighSeason {
            get {
                return ResourceManager.GetString("CleaningTimeAfterRunHighSeason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleaning time after run during low season.
        ///</summary>
        public static string CleaningTimeAfterRunLowSeason {
            get {
                return ResourceManager.GetString("CleaningTimeAfterRunLowSeason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleaning Time of Total Time.
        ///</summary>
        public static string CleaningTimeOfTotalTime {
            get {
                return ResourceManager.GetString("CleaningTimeOfTotalTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cleans per Year.
        ///</summary>
        public static string CleansPerYear {
            get {
                return ResourceManager.GetString("CleansPerYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Closed Loop.
        ///</summary>
        public static string ClosedLoop {
            get {
                return ResourceManager.GetString("ClosedLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Closed Loop Leaks – Chilled Water.
        ///</summary>
        public static string ClosedLoopLeaksChilledWater {
            get {
                return ResourceManager.GetString("ClosedLoopLeaksChilledWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Closed Loop Leaks – Chilled Water, gpm.
        ///</summary>
        public static string ClosedLoopLeaksChilledWater_Hint {
            get {
                return ResourceManager.GetString("ClosedLoopLeaksChilledWater_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Closed Loop Leaks – Hot Water.
        ///</summary>
        public static string ClosedLoopLeaksHotWater {
            get {
                return ResourceManager.GetString("ClosedLoopLeaksHotWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Closed Loop Leaks – Hot Water, gpm.
        ///</summary>
        public static string ClosedLoopLeaksHotWater_Hint {
            get {
                return ResourceManager.GetString("ClosedLoopLeaksHotWater_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///CO2 Emission increase.
        ///</summary>
        public static string CO2EmissionIncrease {
            get {
                return ResourceManager.GetString("CO2EmissionIncrease", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///CO2 Emissions Savings per Year.
        ///</summary>
        public static string CO2EmissionsSavingsPerYear {
            get {
                return ResourceManager.GetString("CO2EmissionsSavingsPerYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///CO2 Emissions Savings per Year, tonnes.
        ///</summary>
        public static string CO2EmissionsSavingsPerYear_Hint {
            get {
                return ResourceManager.GetString("CO2EmissionsSavingsPerYear_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///CO2 Generate.
        ///</summary>
        public static string CO2Generate {
            get {
                return ResourceManager.GetString("CO2Generate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Coal Sale Price/t.
        ///</summary>
        public static string CoalSalePrice {
            get {
                return ResourceManager.GetString("CoalSalePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Coal Sales.
        ///</summary>
        public static string CoalSales {
            get {
                return ResourceManager.GetString("CoalSales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Coal Sales increase in an Hour.
        ///</summary>
        public static string CoalSalesIncreaseInAnHour {
            get {
                return ResourceManager.GetString("CoalSalesIncreaseInAnHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Price for Total Coal Sales, per hour. Formula: = Total Product Mass (t/unit * unit/hour) * price per t.
        ///</summary>
        public static string CoalSalesPrice {
            get {
                return ResourceManager.GetString("CoalSalesPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Collect Filter Operation.
        ///</summary>
        public static string CollectFilterOperation {
            get {
                return ResourceManager.GetString("CollectFilterOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Collect Ore Products.
        ///</summary>
        public static string CollectOreProducts {
            get {
                return ResourceManager.GetString("CollectOreProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Are there one or more ore products types which are currently collected and filtered? (ore product types include: copper, lead and zinc).
        ///</summary>
        public static string CollectOreProducts_DefaultText {
            get {
                return ResourceManager.GetString("CollectOreProducts_DefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Comment.
        ///</summary>
        public static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Comments.
        ///</summary>
        public static string Comments {
            get {
                return ResourceManager.GetString("Comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Commercial Product Specific Gravity.
        ///</summary>
        public static string CommercialProductSpecificGravity {
            get {
                return ResourceManager.GetString("CommercialProductSpecificGravity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Commercial reagent demand (in mass, per annum).
        ///</summary>
        public static string CommercialReagentDemandInMass {
            get {
                return ResourceManager.GetString("CommercialReagentDemandInMass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Commercial reagent demand (in volume per annum).
        ///</summary>
        public static string CommercialReagentDemandInVolume {
            get {
                return ResourceManager.GetString("CommercialReagentDemandInVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Commercial Reagent Demand per day (mass).
        ///</summary>
        public static string CommercialReagentDemandPerDayMass {
            get {
                return ResourceManager.GetString("CommercialReagentDemandPerDayMass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Commercial Reagent Demand per day (volume).
        ///</summary>
        public static string CommercialReagentDemandPerDayVolume {
            get {
                return ResourceManager.GetString("CommercialReagentDemandPerDayVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Commercial Reagent Demand Volume saving.
        ///</summary>
        public static string CommercialReagentDemandVolumeSaving {
            get {
                return ResourceManager.GetString("CommercialReagentDemandVolumeSaving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Commercial Solution Concentration.
        ///</summary>
        public static string CommercialSolutionConcentration {
            get {
                return ResourceManager.GetString("CommercialSolutionConcentration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Commercial Solution demand.
        ///</summary>
        public static string CommercialSolutionDemand {
            get {
                return ResourceManager.GetString("CommercialSolutionDemand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Commercial Solution demand Kg reagent/Kg product.
        ///</summary>
        public static string CommercialSolutionDemandKgReagent_Kgp {
            get {
                return ResourceManager.GetString("CommercialSolutionDemandKgReagent/Kgp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Compared like-for-like processing operations (both with or both without oxidation).
        ///</summary>
        public static string ComparedState {
            get {
                return ResourceManager.GetString("ComparedState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Compare States.
        ///</summary>
        public static string CompareStates {
            get {
                return ResourceManager.GetString("CompareStates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Comparison Results.
        ///</summary>
        public static string ComparisonResults {
            get {
                return ResourceManager.GetString("ComparisonResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Compliance.
        ///</summary>
        public static string Compliance {
            get {
                return ResourceManager.GetString("Compliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Compressor energy draw.
        ///</summary>
        public static string CompressorEnergyDraw {
            get {
                return ResourceManager.GetString("CompressorEnergyDraw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Compressor Head Pressure.
        ///</summary>
        public static string CompressorHeadPressure {
            get {
                return ResourceManager.GetString("CompressorHeadPressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Compressor  Head Pressure, (current).
        ///</summary>
        public static string CompressorHeadPressureCurrent_Hint {
            get {
                return ResourceManager.GetString("CompressorHeadPressureCurrent_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Compressor  Head Pressure, (proposed).
        ///</summary>
        public static string CompressorHeadPressureProposed_Hint {
            get {
                return ResourceManager.GetString("CompressorHeadPressureProposed_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Compressor Power.
        ///</summary>
        public static string CompressorPower {
            get {
                return ResourceManager.GetString("CompressorPower", resourceCulture);
            }
        }
        
        public static string ConcentrateConcentrationFull {
            get {
                return ResourceManager.GetString("ConcentrateConcentrationFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Concentration of Caustic Concentrate.
        ///</summary>
        public static string ConcentrationOfCausticConcentrate {
            get {
                return ResourceManager.GetString("ConcentrationOfCausticConcentrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Condensate Enthalpy.
        ///</summary>
        public static string CondensateEnthalpy {
            get {
                return ResourceManager.GetString("CondensateEnthalpy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Condensate of Milk Intake.
        ///</summary>
        public static string CondensateOfMilkIntake {
            get {
                return ResourceManager.GetString("CondensateOfMilkIntake", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Condensate Return.
        ///</summary>
        public static string CondensateReturn {
            get {
                return ResourceManager.GetString("CondensateReturn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Condenser Capacity Required.
        ///</summary>
        public static string CondenserCapacityRequired {
            get {
                return ResourceManager.GetString("CondenserCapacityRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Condenser Cleaning Cost.
        ///</summary>
        public static string CondenserCleaningCost_Current {
            get {
                return ResourceManager.GetString("CondenserCleaningCost_Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Condenser Cooling Water Temp. Delta.
        ///</summary>
        public static string CondenserCoolingWaterTemp_Delta {
            get {
                return ResourceManager.GetString("CondenserCoolingWaterTemp_Delta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Condenser Cooling Water Temp. Return.
        ///</summary>
        public static string CondenserCoolingWaterTemp_Return {
            get {
                return ResourceManager.GetString("CondenserCoolingWaterTemp_Return", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Condenser Cooling Water Temp. Supply.
        ///</summary>
        public static string CondenserCoolingWaterTemp_Supply {
            get {
                return ResourceManager.GetString("CondenserCoolingWaterTemp_Supply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Condenser Retube Cost.
        ///</summary>
        public static string CondenserRetubeCost {
            get {
                return ResourceManager.GetString("CondenserRetubeCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Condenser Maintenance Cost – Reliability.
        ///</summary>
        public static string CondensMaintenanceCostReliability {
            get {
                return ResourceManager.GetString("CondensMaintenanceCostReliability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Content(Evaporator).
        ///</summary>
        public static string ContentEvaporator {
            get {
                return ResourceManager.GetString("ContentEvaporator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Executive Summary - Continous caster.
        ///</summary>
        public static string ContinousCaster_ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("ContinousCaster_ExecutiveSummary_DefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Continous caster.
        ///</summary>
        public static string ContinuousCaster {
            get {
                return ResourceManager.GetString("ContinuousCaster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cooler 1 Hardness (ppm).
        ///</summary>
        public static string Cooler1 {
            get {
                return ResourceManager.GetString("Cooler1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cooler 2 Hardness (ppm).
        ///</summary>
        public static string Cooler2 {
            get {
                return ResourceManager.GetString("Cooler2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cooler 3 Hardness (ppm).
        ///</summary>
        public static string Cooler3 {
            get {
                return ResourceManager.GetString("Cooler3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cooler 4 Hardness (ppm).
        ///</summary>
        public static string Cooler4 {
            get {
                return ResourceManager.GetString("Cooler4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cooler 5 Hardness (ppm).
        ///</summary>
        public static string Cooler5 {
            get {
                return ResourceManager.GetString("Cooler5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cooler 6 Hardness (ppm).
        ///</summary>
        public static string Cooler6 {
            get {
                return ResourceManager.GetString("Cooler6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cooling Tower.
        ///</summary>
        public static string CoolingTower {
            get {
                return ResourceManager.GetString("CoolingTower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cooling Tower Air Flow.
        ///</summary>
        public static string CoolingTowerAirFlow {
            get {
                return ResourceManager.GetString("CoolingTowerAirFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///What is the cooling tower air flow (cfm)? (MoC &amp; API balancing).
        ///</summary>
        public static string CoolingTowerAirFlow_DefaultText {
            get {
                return ResourceManager.GetString("CoolingTowerAirFlow_DefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cooling Towers.
        ///</summary>
        public static string CoolingTowers {
            get {
                return ResourceManager.GetString("CoolingTowers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cooling water Cycle.
        ///</summary>
        public static string CoolingWaterCycle {
            get {
                return ResourceManager.GetString("CoolingWaterCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Default = 1.5 Cycle of Concentration. How many cycles of concentration?.
        ///</summary>
        public static string CoolingWaterCycle_Hint {
            get {
                return ResourceManager.GetString("CoolingWaterCycle_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cooling Water Flow (kLH-&gt; m³/H)? (cannot be bigger than cooling capacity)  .
        ///</summary>
        public static string CoolingWaterFlowWindow {
            get {
                return ResourceManager.GetString("CoolingWaterFlowWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Contact Time After Foaming.
        ///</summary>
        public static string COP_ContactTimeAfterFoaming {
            get {
                return ResourceManager.GetString("COP_ContactTimeAfterFoaming", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Rinse Temperature.
        ///</summary>
        public static string COP_RinseTemperature {
            get {
                return ResourceManager.GetString("COP_RinseTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Rinse Time After Acid.
        ///</summary>
        public static string COP_RinseTimeAfterAcid {
            get {
                return ResourceManager.GetString("COP_RinseTimeAfterAcid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Rinse Time After Alkaline.
        ///</summary>
        public static string COP_RinseTimeAfterAlkaline {
            get {
                return ResourceManager.GetString("COP_RinseTimeAfterAlkaline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Contact Time After COP Disinfectant.
        ///</summary>
        public static string COPContactTimeAfterDisinfection {
            get {
                return ResourceManager.GetString("COPContactTimeAfterDisinfection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///COP Disinfectant Chemical Cost.
        ///</summary>
        public static string COPDisinfectantChemicalCost {
            get {
                return ResourceManager.GetString("COPDisinfectantChemicalCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///COP Disinfectant Product.
        ///</summary>
        public static string COPDisinfectantProduct {
            get {
                return ResourceManager.GetString("COPDisinfectantProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///COP Disinfectant Product Concentration.
        ///</summary>
        public static string COPDisinfectantProductConcentration {
            get {
                return ResourceManager.GetString("COPDisinfectantProductConcentration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///COP Disinfectant Product Cost.
        ///</summary>
        public static string COPDisinfectantProductCost {
            get {
                return ResourceManager.GetString("COPDisinfectantProductCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///COP Disinfectant Temperature.
        ///</summary>
        public static string COPDisinfectantTemperature {
            get {
                return ResourceManager.GetString("COPDisinfectantTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///COP Disinfectant Time.
        ///</summary>
        public static string COPDisinfectantTime {
            get {
                return ResourceManager.GetString("COPDisinfectantTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Pre Rinse Temperature.
        ///</summary>
        public static string COPPreRinseTemperature {
            get {
                return ResourceManager.GetString("COPPreRinseTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Pre Rinse Time.
        ///</summary>
        public static string COPPreRinseTime {
            get {
                return ResourceManager.GetString("COPPreRinseTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Corrosion Cost Savings.
        ///</summary>
        public static string CorrosionCostSavings {
            get {
                return ResourceManager.GetString("CorrosionCostSavings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Corrosion rate.
        ///</summary>
        public static string Corrosionrate {
            get {
                return ResourceManager.GetString("Corrosionrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Corrosion rate (in mpy), (Current).
        ///</summary>
        public static string Corrosionratecurrent_Hint {
            get {
                return ResourceManager.GetString("Corrosionratecurrent_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Corrosion rate (in mpy), (Proposed).
        ///</summary>
        public static string Corrosionrateproposed_Hint {
            get {
                return ResourceManager.GetString("Corrosionrateproposed_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost (calculated).
        ///</summary>
        public static string CostCalculated {
            get {
                return ResourceManager.GetString("CostCalculated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost (Detergent per item).
        ///</summary>
        public static string CostDetergentPerItem {
            get {
                return ResourceManager.GetString("CostDetergentPerItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost due to Corrosion.
        ///</summary>
        public static string CostDuetoCorrosion {
            get {
                return ResourceManager.GetString("CostDuetoCorrosion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost due to Corrosion Savings.
        ///</summary>
        public static string CostDuetoCorrosionSavings {
            get {
                return ResourceManager.GetString("CostDuetoCorrosionSavings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Acid Compound.
        ///</summary>
        public static string CostOfAcidCompound {
            get {
                return ResourceManager.GetString("CostOfAcidCompound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Alkaline Compound.
        ///</summary>
        public static string CostOfAlkalineCompound {
            get {
                return ResourceManager.GetString("CostOfAlkalineCompound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of  ā new upper segment.
        ///</summary>
        public static string CostOfANewUpperSegment {
            get {
                return ResourceManager.GetString("CostOfANewUpperSegment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Aqueous Lube.
        ///</summary>
        public static string CostOfAqueousLube {
            get {
                return ResourceManager.GetString("CostOfAqueousLube", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Catalyst.
        ///</summary>
        public static string CostOfCatalyst {
            get {
                return ResourceManager.GetString("CostOfCatalyst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Commercial Reagent Demand.
        ///</summary>
        public static string CostOfCommercialReagentDemand {
            get {
                return ResourceManager.GetString("CostOfCommercialReagentDemand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Demineralized Water.
        ///</summary>
        public static string CostOfDemineralizedWater {
            get {
                return ResourceManager.GetString("CostOfDemineralizedWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Diesel.
        ///</summary>
        public static string CostOfDiesel {
            get {
                return ResourceManager.GetString("CostOfDiesel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Disinfectant per item.
        ///</summary>
        public static string CostOfDisinfectantPeritem {
            get {
                return ResourceManager.GetString("CostOfDisinfectantPeritem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Disinfection Compound.
        ///</summary>
        public static string CostOfDisinfectionCompound {
            get {
                return ResourceManager.GetString("CostOfDisinfectionCompound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Dry Lube.
        ///</summary>
        public static string CostOfDryLube {
            get {
                return ResourceManager.GetString("CostOfDryLube", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Dry Solids.
        ///</summary>
        public static string CostOfDrySolids {
            get {
                return ResourceManager.GetString("CostOfDrySolids", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Energy.
        ///</summary>
        public static string CostOfEnergy {
            get {
                return ResourceManager.GetString("CostOfEnergy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Fresh/Effluent Water Per Item and Year.
        ///</summary>
        public static string CostOfFresh_EffluentWaterPerItemAndYear {
            get {
                return ResourceManager.GetString("CostOfFresh_EffluentWaterPerItemAndYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Fuel Gas.
        ///</summary>
        public static string CostOfFuelGas {
            get {
                return ResourceManager.GetString("CostOfFuelGas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Lube.
        ///</summary>
        public static string CostofLube {
            get {
                return ResourceManager.GetString("CostofLube", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of MIBC.
        ///</summary>
        public static string CostOfMibc {
            get {
                return ResourceManager.GetString("CostOfMibc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Natural Gas.
        ///</summary>
        public static string CostOfNaturalGas {
            get {
                return ResourceManager.GetString("CostOfNaturalGas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Pre-Treatment.
        ///</summary>
        public static string CostOfPre_Treatment {
            get {
                return ResourceManager.GetString("CostOfPre-Treatment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost Of Program 1.
        ///</summary>
        public static string CostOfProgram1 {
            get {
                return ResourceManager.GetString("CostOfProgram1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Program 2.
        ///</summary>
        public static string CostOfProgram2 {
            get {
                return ResourceManager.GetString("CostOfProgram2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of RTU Clean Compound.
        ///</summary>
        public static string CostOfRTUCleanCompound {
            get {
                return ResourceManager.GetString("CostOfRTUCleanCompound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of sludge.
        ///</summary>
        public static string CostofSludge {
            get {
                return ResourceManager.GetString("CostofSludge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Sludge Generated.
        ///</summary>
        public static string CostofSludgeGenerated {
            get {
                return ResourceManager.GetString("CostofSludgeGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Solvent Reduction from Wash reduction.
        ///</summary>
        public static string CostOfSolventReductionFromWashReduction {
            get {
                return ResourceManager.GetString("CostOfSolventReductionFromWashReduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Steam.
        ///</summary>
        public static string CostofSteam {
            get {
                return ResourceManager.GetString("CostofSteam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Step 1 Compound.
        ///</summary>
        public static string CostOfStep1Compound {
            get {
                return ResourceManager.GetString("CostOfStep1Compound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Step 2 Compound.
        ///</summary>
        public static string CostOfStep2Compound {
            get {
                return ResourceManager.GetString("CostOfStep2Compound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Thermal Energy.
        ///</summary>
        public static string CostOfThermalEnergy {
            get {
                return ResourceManager.GetString("CostOfThermalEnergy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost Of Total Cleaning with Pre-Treatment.
        ///</summary>
        public static string CostOfTotalCleaningWithPre_Treatment {
            get {
                return ResourceManager.GetString("CostOfTotalCleaningWithPre-Treatment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Water.
        ///</summary>
        public static string CostOfWater {
            get {
                return ResourceManager.GetString("CostOfWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost / m3. = 0 (no cost).
        ///</summary>
        public static string CostOfWater_Hint {
            get {
                return ResourceManager.GetString("CostOfWater_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Water Per Unit.
        ///</summary>
        public static string CostOfWaterPerUnit {
            get {
                return ResourceManager.GetString("CostOfWaterPerUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Water Per Unit. = 0 (no cost).
        ///</summary>
        public static string CostOfWaterPerUnit_Hint {
            get {
                return ResourceManager.GetString("CostOfWaterPerUnit_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost of Water Reduction from Wash Reduction.
        ///</summary>
        public static string CostOfWaterReductionFromWashReduction {
            get {
                return ResourceManager.GetString("CostOfWaterReductionFromWashReduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        /// Cost on Maintainance &amp; Replacement of Gearbox &amp; Agitator Failure due to High Slurry Viscosity.
        ///</summary>
        public static string CostOnMaintainace_ReplacementOfGearbox_AgitatorFailureDueToHighSlurryViscosity {
            get {
                return ResourceManager.GetString("CostOnMaintainace&ReplacementOfGearbox&AgitatorFailureDueToHighSlurryViscosity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        /// Cost on other Reagent Use(Cyanide, Etc.).
        ///</summary>
        public static string CostOnOtherReagentUse_Cyanide_Etc__ {
            get {
                return ResourceManager.GetString("CostOnOtherReagentUse(Cyanide,Etc.)", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost per Cleaning.
        ///</summary>
        public static string CostPerCleaning {
            get {
                return ResourceManager.GetString("CostPerCleaning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost per Energy.
        ///</summary>
        public static string CostPerEnergy {
            get {
                return ResourceManager.GetString("CostPerEnergy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost Per ve.
        ///</summary>
        public static string CostPerVe {
            get {
                return ResourceManager.GetString("CostPerVe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost Reduction by extending the life of the upper segment.
        ///</summary>
        public static string CostReductionByExtendingTheLifeOfTheUpperSegment {
            get {
                return ResourceManager.GetString("CostReductionByExtendingTheLifeOfTheUpperSegment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost saving of compound per annum.
        ///</summary>
        public static string CostSavingOfCompoundPerAnnum {
            get {
                return ResourceManager.GetString("CostSavingOfCompoundPerAnnum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost Savings in using Velrirel Porta Feeds.
        ///</summary>
        public static string CostSavingsInUsingVelrirelPorta_Feeds {
            get {
                return ResourceManager.GetString("CostSavingsInUsingVelrirelPorta_Feeds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost Savings On Commercial Reagent Demand.
        ///</summary>
        public static string CostSavingsOnCommercialReagentDemand {
            get {
                return ResourceManager.GetString("CostSavingsOnCommercialReagentDemand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cost Savings On Sludge Reduction.
        ///</summary>
        public static string CostSavingsOnSludgeReduction {
            get {
                return ResourceManager.GetString("CostSavingsOnSludgeReduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cu Concentration grade.
        ///</summary>
        public static string CuConcentrationGrade {
            get {
                return ResourceManager.GetString("CuConcentrationGrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cu Concentration grade Increase(in t/y).
        ///</summary>
        public static string CuConcentrationGradeIncrease {
            get {
                return ResourceManager.GetString("CuConcentrationGradeIncrease", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cu Concentration mass.
        ///</summary>
        public static string CuConcentrationMass {
            get {
                return ResourceManager.GetString("CuConcentrationMass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cu Feed Grade (%).
        ///</summary>
        public static string CuFeedGrade {
            get {
                return ResourceManager.GetString("CuFeedGrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cu Price ($/t).
        ///</summary>
        public static string CuPrice {
            get {
                return ResourceManager.GetString("CuPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cu Production (in t/y).
        ///</summary>
        public static string CuProduction {
            get {
                return ResourceManager.GetString("CuProduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cu Recovery Data.
        ///</summary>
        public static string CuRecoveryData {
            get {
                return ResourceManager.GetString("CuRecoveryData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Cu Recovery Increase (in %).
        ///</summary>
        public static string CuRecoveryIncrease {
            get {
                return ResourceManager.GetString("CuRecoveryIncrease", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Commercial Product Specific Gravity = 1.
        ///</summary>
        public static string Current_CommercialProductSpecificGravity_Hint {
            get {
                return ResourceManager.GetString("Current_CommercialProductSpecificGravity_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Additional Product Consumption.
        ///</summary>
        public static string CurrentAdditionalProductConsumption {
            get {
                return ResourceManager.GetString("CurrentAdditionalProductConsumption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Additional Product Dosage.
        ///</summary>
        public static string CurrentAdditionalProductDosage {
            get {
                return ResourceManager.GetString("CurrentAdditionalProductDosage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Additional Product Price.
        ///</summary>
        public static string CurrentAdditionalProductPrice {
            get {
                return ResourceManager.GetString("CurrentAdditionalProductPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Additional Water Usage.
        ///</summary>
        public static string CurrentAdditionalWaterUsage {
            get {
                return ResourceManager.GetString("CurrentAdditionalWaterUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Annual Centrate / Filtrate Budget.
        ///</summary>
        public static string CurrentAnnual_Centrate_FiltrateBudget {
            get {
                return ResourceManager.GetString("CurrentAnnual Centrate_FiltrateBudget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current (Annualized) Change.
        ///</summary>
        public static string CurrentAnnualizedChange_Hint {
            get {
                return ResourceManager.GetString("CurrentAnnualizedChange_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current (Annualized) Change in Water Cost.
        ///</summary>
        public static string CurrentAnnualizedChangeWaterCost_Hint {
            get {
                return ResourceManager.GetString("CurrentAnnualizedChangeWaterCost_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Annual Operating Hours of Sludge Dewatering.
        ///</summary>
        public static string CurrentAnnualOperatingHoursofSludgeDewatering {
            get {
                return ResourceManager.GetString("CurrentAnnualOperatingHoursofSludgeDewatering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Annual Polymer Consumption.
        ///</summary>
        public static string CurrentAnnualPolymerConsumption {
            get {
                return ResourceManager.GetString("CurrentAnnualPolymerConsumption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Annual Sludge Production (Dry).
        ///</summary>
        public static string CurrentAnnualSludgeProduction_Dry_ {
            get {
                return ResourceManager.GetString("CurrentAnnualSludgeProduction(Dry)", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Annual Sludge Production (Wet).
        ///</summary>
        public static string CurrentAnnualSludgeProduction_Wet_ {
            get {
                return ResourceManager.GetString("CurrentAnnualSludgeProduction(Wet)", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Annual Water Consumption (Used for Polymer Preparation).
        ///</summary>
        public static string CurrentAnnualWaterConsumption_UsedforPolymerPreparation_ {
            get {
                return ResourceManager.GetString("CurrentAnnualWaterConsumption(UsedforPolymerPreparation)", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Average cake Dry Solids.
        ///</summary>
        public static string CurrentAveragecakeDrySolids {
            get {
                return ResourceManager.GetString("CurrentAveragecakeDrySolids", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Average Dry Solids into Dewatering Equipment (Inlet Sludge).
        ///</summary>
        public static string CurrentAverageDrySolidsintoDewateringEquipment_InletSludge_ {
            get {
                return ResourceManager.GetString("CurrentAverageDrySolidsintoDewateringEquipment(InletSludge)", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Average Sludge Flow into Dewatering Equipment.
        ///</summary>
        public static string CurrentAverageSludgeFlowintoDewateringEquipment {
            get {
                return ResourceManager.GetString("CurrentAverageSludgeFlowintoDewateringEquipment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Centrate / Filtrate Flow.
        ///</summary>
        public static string CurrentCentrate_FiltrateFlow {
            get {
                return ResourceManager.GetString("CurrentCentrate_FiltrateFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Centrate / Filtrate Processing Cost.
        ///</summary>
        public static string CurrentCentrate_FiltrateProcessingCost {
            get {
                return ResourceManager.GetString("CurrentCentrate_FiltrateProcessingCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Chemicals Cost.
        ///</summary>
        public static string CurrentChemicalsCost {
            get {
                return ResourceManager.GetString("CurrentChemicalsCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Compared State.
        ///</summary>
        public static string CurrentComparedState {
            get {
                return ResourceManager.GetString("CurrentComparedState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current &gt;Cooling Tower (Assets, Chemistry &amp; Industrial Hygiene).
        ///</summary>
        public static string CurrentCoolingTower_Hint {
            get {
                return ResourceManager.GetString("CurrentCoolingTower_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Dewatering Unit.
        ///</summary>
        public static string CurrentDewateringUnit {
            get {
                return ResourceManager.GetString("CurrentDewateringUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Energy Consumption.
        ///</summary>
        public static string CurrentEnergyConsumption {
            get {
                return ResourceManager.GetString("CurrentEnergyConsumption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Energy Used.
        ///</summary>
        public static string CurrentEnergyUsed {
            get {
                return ResourceManager.GetString("CurrentEnergyUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Equipment Cost.
        ///</summary>
        public static string CurrentEquipmentCost {
            get {
                return ResourceManager.GetString("CurrentEquipmentCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Flush Water / Waste Volume per Day.
        ///</summary>
        public static string CurrentFlushWaterWasteVolumePerDay {
            get {
                return ResourceManager.GetString("CurrentFlushWaterWasteVolumePerDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Greenhouse Gas CO2 Savings.
        ///</summary>
        public static string CurrentGreenHouseGasCO2savings {
            get {
                return ResourceManager.GetString("CurrentGreenHouseGasCO2savings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Hours / Year Dedicated to Maintenance Operations.
        ///</summary>
        public static string CurrentHours_YearDedicatedtoMaintenanceOperations {
            get {
                return ResourceManager.GetString("CurrentHours_YearDedicatedtoMaintenanceOperations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Hours / Year Dedicated to Service Operations.
        ///</summary>
        public static string CurrentHours_YearDedicatedtoServiceOperations {
            get {
                return ResourceManager.GetString("CurrentHours_YearDedicatedtoServiceOperations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Labour Cost.
        ///</summary>
        public static string CurrentLabourCost {
            get {
                return ResourceManager.GetString("CurrentLabourCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Labour Cost ($/Hour, Blended Loaded Rate).
        ///</summary>
        public static string CurrentLabourCostCost {
            get {
                return ResourceManager.GetString("CurrentLabourCostCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Lube Cost.
        ///</summary>
        public static string CurrentLubeCost {
            get {
                return ResourceManager.GetString("CurrentLubeCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Miscellaneous.
        ///</summary>
        public static string CurrentMiscellaneous {
            get {
                return ResourceManager.GetString("CurrentMiscellaneous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Other Cost.
        ///</summary>
        public static string CurrentOtherCost {
            get {
                return ResourceManager.GetString("CurrentOtherCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Other Cost = 0 (no cost).
        ///</summary>
        public static string CurrentOtherCost_Hint {
            get {
                return ResourceManager.GetString("CurrentOtherCost_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current parameter.
        ///</summary>
        public static string CurrentParameter {
            get {
                return ResourceManager.GetString("CurrentParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Permeate Storage / Volume / Utilization.
        ///</summary>
        public static string CurrentPermeateStorageVolumeUtilization {
            get {
                return ResourceManager.GetString("CurrentPermeateStorageVolumeUtilization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Polymer Dosage.
        ///</summary>
        public static string CurrentPolymerDosage {
            get {
                return ResourceManager.GetString("CurrentPolymerDosage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Polymer Makedown Concentration.
        ///</summary>
        public static string CurrentPolymerMakedownConcentration {
            get {
                return ResourceManager.GetString("CurrentPolymerMakedownConcentration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Polymer Preparation and Dosing Equipment.
        ///</summary>
        public static string CurrentPolymerPreparationandDosingEquipment {
            get {
                return ResourceManager.GetString("CurrentPolymerPreparationandDosingEquipment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Polymer Price.
        ///</summary>
        public static string CurrentPolymerPrice {
            get {
                return ResourceManager.GetString("CurrentPolymerPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Power Cost.
        ///</summary>
        public static string CurrentPowerCost {
            get {
                return ResourceManager.GetString("CurrentPowerCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Power Usage (Dewatering Unit).
        ///</summary>
        public static string CurrentPowerUsageDewateringUnit {
            get {
                return ResourceManager.GetString("CurrentPowerUsageDewateringUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Power Usage (Polymer Makedown &amp; Dosage).
        ///</summary>
        public static string CurrentPowerUsagePolymerMakedown_Dosage {
            get {
                return ResourceManager.GetString("CurrentPowerUsagePolymerMakedown&Dosage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Program.
        ///</summary>
        public static string CurrentProgram {
            get {
                return ResourceManager.GetString("CurrentProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Rinse Time (per Cycle).
        ///</summary>
        public static string CurrentRinseTimePerCycle {
            get {
                return ResourceManager.GetString("CurrentRinseTimePerCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Sanitizer Time (per Cycle).
        ///</summary>
        public static string CurrentSanitizerTimePerCycle {
            get {
                return ResourceManager.GetString("CurrentSanitizerTimePerCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Savings.
        ///</summary>
        public static string CurrentSavings {
            get {
                return ResourceManager.GetString("CurrentSavings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Current Section 1 Temp.
        ///</summary>
        public static string CurrentSection1 {
            get {
                return ResourceManager.GetString("CurrentSection1", resourceCulture);
            }
        }
    }
}
