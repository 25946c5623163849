namespace Bratero.IndustrialPlatform.Library.Model.Tco.Resources {
    using System;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class TcoResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TcoResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bratero.IndustrialPlatform.Library.Model.Tco.Resources.TcoResources", typeof(TcoResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string _ {
            get {
                return ResourceManager.GetString("", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 2nd Concentration Measurement.
        /// </summary>
        public static string _2ndConcentrationMeasurement {
            get {
                return ResourceManager.GetString("2ndConcentrationMeasurement", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D TRASAR Controller.
        /// </summary>
        public static string _3DTRASARController {
            get {
                return ResourceManager.GetString("3DTRASARController", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Blue Nozzle.
        /// </summary>
        public static string _BlueNozzle {
            get {
                return ResourceManager.GetString("#BlueNozzle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Brown Nozzle.
        /// </summary>
        public static string _BrownNozzle {
            get {
                return ResourceManager.GetString("#BrownNozzle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Green Nozzle.
        /// </summary>
        public static string _GreenNozzle {
            get {
                return ResourceManager.GetString("#GreenNozzle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Grey Nozzle.
        /// </summary>
        public static string _GreyNozzle {
            get {
                return ResourceManager.GetString("#GreyNozzle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Orange Nozzle.
        /// </summary>
        public static string _OrangeNozzle {
            get {
                return ResourceManager.GetString("#OrangeNozzle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Other.
        /// </summary>
        public static string _Other {
            get {
                return ResourceManager.GetString("#Other", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Red Nozzle.
        /// </summary>
        public static string _RedNozzle {
            get {
                return ResourceManager.GetString("#RedNozzle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid Circulation.
        /// </summary>
        public static string AcidCirculation {
            get {
                return ResourceManager.GetString("AcidCirculation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid Cleans Per Year.
        /// </summary>
        public static string AcidCleansPerYear {
            get {
                return ResourceManager.GetString("AcidCleansPerYear", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid COP Chemical Cost.
        /// </summary>
        public static string AcidCOPCleaningChemicalCost {
            get {
                return ResourceManager.GetString("AcidCOPCleaningChemicalCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid COP Cleaning Product.
        /// </summary>
        public static string AcidCOPCleaningProduct {
            get {
                return ResourceManager.GetString("AcidCOPCleaningProduct", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid COP Cleaning Product Concentration.
        /// </summary>
        public static string AcidCOPCleaningProductConcentration {
            get {
                return ResourceManager.GetString("AcidCOPCleaningProductConcentration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid COP Cleaning Product Cost.
        /// </summary>
        public static string AcidCOPCleaningProductCost {
            get {
                return ResourceManager.GetString("AcidCOPCleaningProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid COP Cleaning Temperature.
        /// </summary>
        public static string AcidCOPCleaningTemperature {
            get {
                return ResourceManager.GetString("AcidCOPCleaningTemperature", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid COP Cleaning Time.
        /// </summary>
        public static string AcidCOPCleaningTime {
            get {
                return ResourceManager.GetString("AcidCOPCleaningTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid Foam Chemical Cost.
        /// </summary>
        public static string AcidFoamCleaningChemicalCost {
            get {
                return ResourceManager.GetString("AcidFoamCleaningChemicalCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid Foam Cleaning Product.
        /// </summary>
        public static string AcidFoamCleaningProduct {
            get {
                return ResourceManager.GetString("AcidFoamCleaningProduct", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid Foam Cleaning Product Concentration.
        /// </summary>
        public static string AcidFoamCleaningProductConcentration {
            get {
                return ResourceManager.GetString("AcidFoamCleaningProductConcentration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid Foam Cleaning Product Cost.
        /// </summary>
        public static string AcidFoamCleaningProductCost {
            get {
                return ResourceManager.GetString("AcidFoamCleaningProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid Foam Cleaning Temperature.
        /// </summary>
        public static string AcidFoamCleaningTemperature {
            get {
                return ResourceManager.GetString("AcidFoamCleaningTemperature", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid Foam Cleaning Time.
        /// </summary>
        public static string AcidFoamCleaningTime {
            get {
                return ResourceManager.GetString("AcidFoamCleaningTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Clean Used For Proposed Case.
        /// </summary>
        public static string AcidicCAndDUsedForProposedCase {
            get {
                return ResourceManager.GetString("AcidicCAndDUsedForProposedCase", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Clean Water Rinse Time.
        /// </summary>
        public static string AcidicCAndDWaterRinseTime {
            get {
                return ResourceManager.GetString("AcidicCAndDWaterRinseTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning.
        /// </summary>
        public static string AcidicCleaning {
            get {
                return ResourceManager.GetString("AcidicCleaning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning and Disinfection.
        /// </summary>
        public static string AcidicCleaningAndDisinfection {
            get {
                return ResourceManager.GetString("AcidicCleaningAndDisinfection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning and Disinfection Product.
        /// </summary>
        public static string AcidicCleaningAndDisinfectionProduct {
            get {
                return ResourceManager.GetString("AcidicCleaningAndDisinfectionProduct", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning and Disinfection Product Concentration.
        /// </summary>
        public static string AcidicCleaningAndDisinfectionProductConcentration {
            get {
                return ResourceManager.GetString("AcidicCleaningAndDisinfectionProductConcentration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning and Disinfection Product Consumption.
        /// </summary>
        public static string AcidicCleaningAndDisinfectionProductConsumption {
            get {
                return ResourceManager.GetString("AcidicCleaningAndDisinfectionProductConsumption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning and Disinfection Product Cost.
        /// </summary>
        public static string AcidicCleaningAndDisinfectionProductCost {
            get {
                return ResourceManager.GetString("AcidicCleaningAndDisinfectionProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning and Disinfection Product Cost.
        /// </summary>
        public static string AcidicCleaningAndDisinfectionProductCostForGivenConcentration {
            get {
                return ResourceManager.GetString("AcidicCleaningAndDisinfectionProductCostForGivenConcentration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning and Disinfection Time.
        /// </summary>
        public static string AcidicCleaningAndDisinfectionTime {
            get {
                return ResourceManager.GetString("AcidicCleaningAndDisinfectionTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning Product.
        /// </summary>
        public static string AcidicCleaningProduct {
            get {
                return ResourceManager.GetString("AcidicCleaningProduct", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The acidic cleaning product had been used for the current case. If you need, you can change the selected acidic cleaning product. That only has impacts on the proposed case..
        /// </summary>
        public static string AcidicCleaningProduct_Hint {
            get {
                return ResourceManager.GetString("AcidicCleaningProduct_Hint", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning Product Concentration.
        /// </summary>
        public static string AcidicCleaningProductConcentration {
            get {
                return ResourceManager.GetString("AcidicCleaningProductConcentration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning Product Consumption.
        /// </summary>
        public static string AcidicCleaningProductConsumption {
            get {
                return ResourceManager.GetString("AcidicCleaningProductConsumption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning Product Cost.
        /// </summary>
        public static string AcidicCleaningProductCost {
            get {
                return ResourceManager.GetString("AcidicCleaningProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning Product Cost.
        /// </summary>
        public static string AcidicCleaningProductCostForGivenConcentration {
            get {
                return ResourceManager.GetString("AcidicCleaningProductCostForGivenConcentration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Cleaning Time.
        /// </summary>
        public static string AcidicCleaningTime {
            get {
                return ResourceManager.GetString("AcidicCleaningTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acidic Water Rinse Time.
        /// </summary>
        public static string AcidicWaterRinseTime {
            get {
                return ResourceManager.GetString("AcidicWaterRinseTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acid Shot.
        /// </summary>
        public static string AcidShot {
            get {
                return ResourceManager.GetString("AcidShot", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Actual Approach Temperature.
        /// </summary>
        public static string ActualApproachTemperature {
            get {
                return ResourceManager.GetString("ActualApproachTemperature", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Actual Coal.
        /// </summary>
        public static string ActualCoal {
            get {
                return ResourceManager.GetString("ActualCoal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Actual # of Cast Per Day Per Pit.
        /// </summary>
        public static string ActualNumberOfCastPerDayPerPit {
            get {
                return ResourceManager.GetString("ActualNumberOfCastPerDayPerPit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Actual Paper Rate.
        /// </summary>
        public static string ActualPaperRate {
            get {
                return ResourceManager.GetString("ActualPaperRate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Actual Sheet Basis Weight.
        /// </summary>
        public static string ActualSheetBasisWeight {
            get {
                return ResourceManager.GetString("ActualSheetBasisWeight", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Actual Steam Inlet Temperature.
        /// </summary>
        public static string ActualSteamInletTemperature {
            get {
                return ResourceManager.GetString("ActualSteamInletTemperature", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Actual vs Design % .
        /// </summary>
        public static string ActualVsDesignPercent {
            get {
                return ResourceManager.GetString("ActualVsDesignPercent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Additional Air Flow Required.
        /// </summary>
        public static string AdditionalAirFlowRequired {
            get {
                return ResourceManager.GetString("AdditionalAirFlowRequired", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Additional Cost.
        /// </summary>
        public static string AdditionalCost {
            get {
                return ResourceManager.GetString("AdditionalCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Additional Cost Per Annum.
        /// </summary>
        public static string AdditionalCostPerAnnum {
            get {
                return ResourceManager.GetString("AdditionalCostPerAnnum", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Additional Cost/Hour.
        /// </summary>
        public static string AdditionalCostPerHour {
            get {
                return ResourceManager.GetString("AdditionalCostPerHour", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Additive Concentration In Average.
        /// </summary>
        public static string AdditiveConcentrationInAverage {
            get {
                return ResourceManager.GetString("AdditiveConcentrationInAverage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Additive Consumption Per Year.
        /// </summary>
        public static string AdditiveConsumptionPerYear {
            get {
                return ResourceManager.GetString("AdditiveConsumptionPerYear", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Additive required for fill-up of bath.
        /// </summary>
        public static string AdditiveRequiredForFillUpOfBath {
            get {
                return ResourceManager.GetString("AdditiveRequiredForFillUpOfBath", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to After Water Temp-°C.
        /// </summary>
        public static string AfterWaterTemperature {
            get {
                return ResourceManager.GetString("AfterWaterTemperature", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Air Compressor Inlet Air Capacity.
        /// </summary>
        public static string AirCompressorCapacity {
            get {
                return ResourceManager.GetString("AirCompressorCapacity", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Air Compressor Moisture - Standalone.
        /// </summary>
        public static string AirCompressorMoistureReuse {
            get {
                return ResourceManager.GetString("AirCompressorMoistureReuse", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This solution improves drying efficiency of compressed air and could offer 2 opportunities for moisture reuse. First one is for boiler makeup water (in case of limited condensate return) and the second is for dilution/cooling water used in water cooling systems or wash tank systems depending upon application..
        /// </summary>
        public static string AirCompressorMoistureReuse_ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("AirCompressorMoistureReuse_ExecutiveSummary_DefaultText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Air Flow Measured.
        /// </summary>
        public static string AirFlowMeasured {
            get {
                return ResourceManager.GetString("AirFlowMeasured", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Air Flow Needed, Cell.
        /// </summary>
        public static string AirFlowNeededCell {
            get {
                return ResourceManager.GetString("AirFlowNeededCell", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Air Flow Needed, System.
        /// </summary>
        public static string AirFlowNeededSystem {
            get {
                return ResourceManager.GetString("AirFlowNeededSystem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Cleaning.
        /// </summary>
        public static string AlkalineCleaning {
            get {
                return ResourceManager.GetString("AlkalineCleaning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Cleaning Product.
        /// </summary>
        public static string AlkalineCleaningProduct {
            get {
                return ResourceManager.GetString("AlkalineCleaningProduct", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Cleaning Product Concentration.
        /// </summary>
        public static string AlkalineCleaningProductConcentration {
            get {
                return ResourceManager.GetString("AlkalineCleaningProductConcentration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Cleaning Product Consumption.
        /// </summary>
        public static string AlkalineCleaningProductConsumption {
            get {
                return ResourceManager.GetString("AlkalineCleaningProductConsumption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Cleaning Product Cost.
        /// </summary>
        public static string AlkalineCleaningProductCost {
            get {
                return ResourceManager.GetString("AlkalineCleaningProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Cleaning Product Cost.
        /// </summary>
        public static string AlkalineCleaningProductCostForGivenConcentration {
            get {
                return ResourceManager.GetString("AlkalineCleaningProductCostForGivenConcentration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Cleaning Time.
        /// </summary>
        public static string AlkalineCleaningTime {
            get {
                return ResourceManager.GetString("AlkalineCleaningTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Cleans Per Year.
        /// </summary>
        public static string AlkalineCleansPerYear {
            get {
                return ResourceManager.GetString("AlkalineCleansPerYear", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline COP Chemical Cost.
        /// </summary>
        public static string AlkalineCOPCleaningChemicalCost {
            get {
                return ResourceManager.GetString("AlkalineCOPCleaningChemicalCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline COP Cleaning Product.
        /// </summary>
        public static string AlkalineCOPCleaningProduct {
            get {
                return ResourceManager.GetString("AlkalineCOPCleaningProduct", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline COP Cleaning Product Concentration.
        /// </summary>
        public static string AlkalineCOPCleaningProductConcentration {
            get {
                return ResourceManager.GetString("AlkalineCOPCleaningProductConcentration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline COP Cleaning Product Cost.
        /// </summary>
        public static string AlkalineCOPCleaningProductCost {
            get {
                return ResourceManager.GetString("AlkalineCOPCleaningProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline COP Cleaning Temperature.
        /// </summary>
        public static string AlkalineCOPCleaningTemperature {
            get {
                return ResourceManager.GetString("AlkalineCOPCleaningTemperature", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline COP Cleaning Time.
        /// </summary>
        public static string AlkalineCOPCleaningTime {
            get {
                return ResourceManager.GetString("AlkalineCOPCleaningTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Foam Chemical Cost.
        /// </summary>
        public static string AlkalineFoamCleaningChemicalCost {
            get {
                return ResourceManager.GetString("AlkalineFoamCleaningChemicalCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Foam Cleaning Product.
        /// </summary>
        public static string AlkalineFoamCleaningProduct {
            get {
                return ResourceManager.GetString("AlkalineFoamCleaningProduct", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Foam Cleaning Product Concentration.
        /// </summary>
        public static string AlkalineFoamCleaningProductConcentration {
            get {
                return ResourceManager.GetString("AlkalineFoamCleaningProductConcentration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Foam Cleaning Product Cost.
        /// </summary>
        public static string AlkalineFoamCleaningProductCost {
            get {
                return ResourceManager.GetString("AlkalineFoamCleaningProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Foam Cleaning Temperature.
        /// </summary>
        public static string AlkalineFoamCleaningTemperature {
            get {
                return ResourceManager.GetString("AlkalineFoamCleaningTemperature", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Foam Cleaning Time.
        /// </summary>
        public static string AlkalineFoamCleaningTime {
            get {
                return ResourceManager.GetString("AlkalineFoamCleaningTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline pre-clean.
        /// </summary>
        public static string AlkalinePreClean {
            get {
                return ResourceManager.GetString("AlkalinePreClean", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Pre Clean Product.
        /// </summary>
        public static string AlkalinePreCleanProduct {
            get {
                return ResourceManager.GetString("AlkalinePreCleanProduct", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Pre Clean Product Concentration.
        /// </summary>
        public static string AlkalinePreCleanProductConcentration {
            get {
                return ResourceManager.GetString("AlkalinePreCleanProductConcentration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Pre Clean Product Consumption.
        /// </summary>
        public static string AlkalinePreCleanProductConsumption {
            get {
                return ResourceManager.GetString("AlkalinePreCleanProductConsumption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Pre Clean Product Cost.
        /// </summary>
        public static string AlkalinePreCleanProductCost {
            get {
                return ResourceManager.GetString("AlkalinePreCleanProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Pre Clean Product Cost.
        /// </summary>
        public static string AlkalinePreCleanProductCostForGivenConcentration {
            get {
                return ResourceManager.GetString("AlkalinePreCleanProductCostForGivenConcentration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Pre Clean Time.
        /// </summary>
        public static string AlkalinePreCleanTime {
            get {
                return ResourceManager.GetString("AlkalinePreCleanTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alkaline Water Rinse Time.
        /// </summary>
        public static string AlkalineWaterRinseTime {
            get {
                return ResourceManager.GetString("AlkalineWaterRinseTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aluminium Casting.
        /// </summary>
        public static string AluminiumCasting {
            get {
                return ResourceManager.GetString("AluminiumCasting", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aluminium Degassing is enhanced for the most demanding grades of aluminium with the Impel™ process..
        /// </summary>
        public static string AluminiumCasting_ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("AluminiumCasting_ExecutiveSummary_DefaultText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aluminium Casting_Billets.
        /// </summary>
        public static string AluminiumCastingBilletsGroup {
            get {
                return ResourceManager.GetString("AluminiumCastingBilletsGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aluminium Casting_Ingots.
        /// </summary>
        public static string AluminiumCastingIngotsGroup {
            get {
                return ResourceManager.GetString("AluminiumCastingIngotsGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aluminium Casting_Ingots or Billets.
        /// </summary>
        public static string AluminiumCastingIngotsORBilletsGroup {
            get {
                return ResourceManager.GetString("AluminiumCastingIngotsORBilletsGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aluminium Density.
        /// </summary>
        public static string AluminiumDensity {
            get {
                return ResourceManager.GetString("AluminiumDensity", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aluminium TVD Cost.
        /// </summary>
        public static string AluminiumTVD {
            get {
                return ResourceManager.GetString("AluminiumTVD", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aluminium TVD Cost.
        /// </summary>
        public static string AluminiumTVD_ResourceKey_DefaultText {
            get {
                return ResourceManager.GetString("AluminiumTVD_ResourceKey_DefaultText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aluminum Market Price.
        /// </summary>
        public static string AluminumMarketPrice {
            get {
                return ResourceManager.GetString("AluminumMarketPrice", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Amine Unit.
        /// </summary>
        public static string AmineUnit {
            get {
                return ResourceManager.GetString("AmineUnit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Click “check” to calculate Amine Unit savings..
        /// </summary>
        public static string AmineUnit_Hint {
            get {
                return ResourceManager.GetString("AmineUnit_Hint", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ammonia Condenser Operation.
        /// </summary>
        public static string AmmoniaCondenserOperation {
            get {
                return ResourceManager.GetString("AmmoniaCondenserOperation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ammonia Condensers.
        /// </summary>
        public static string AmmoniaCondensers {
            get {
                return ResourceManager.GetString("AmmoniaCondensers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Click “check” to calculate iTAP™ process cooling valve savings..
        /// </summary>
        public static string AmmoniaCondensers_Hint {
            get {
                return ResourceManager.GetString("AmmoniaCondensers_Hint", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ammonia Condenser Savings from Reduced Scaling.
        /// </summary>
        public static string AmmoniaCondenserSavingsfromReducedScaling {
            get {
                return ResourceManager.GetString("AmmoniaCondenserSavingsfromReducedScaling", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Amount of Acid.
        /// </summary>
        public static string AmountOfAcid {
            get {
                return ResourceManager.GetString("AmountOfAcid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Amount Of Acid Circulation.
        /// </summary>
        public static string AmountOfAcidCirculation {
            get {
                return ResourceManager.GetString("AmountOfAcidCirculation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Amount of Aqueous Lube Per Day.
        /// </summary>
        public static string AmountOfAqueousLubePerDay {
            get {
                return ResourceManager.GetString("AmountOfAqueousLubePerDay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Amount of Caustic.
        /// </summary>
        public static string AmountOfCaustic {
            get {
                return ResourceManager.GetString("AmountOfCaustic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Amount Of Caustic Circulation.
        /// </summary>
        public static string AmountOfCausticCirculation {
            get {
                return ResourceManager.GetString("AmountOfCausticCirculation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Amount of Dry Lube Per Day.
        /// </summary>
        public static string AmountOfDryLubePerDay {
            get {
                return ResourceManager.GetString("AmountOfDryLubePerDay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Amount Of Mass Rejected.
        /// </summary>
        public static string AmountOfMassRejected {
            get {
                return ResourceManager.GetString("AmountOfMassRejected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Amount of Water Per Day.
        /// </summary>
        public static string AmountOfWaterPerDay {
            get {
                return ResourceManager.GetString("AmountOfWaterPerDay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Acidic Cleaning and Disinfection Product Consumption.
        /// </summary>
        public static string AnnualAcidicCleaningAndDisinfectionProductConsumption {
            get {
                return ResourceManager.GetString("AnnualAcidicCleaningAndDisinfectionProductConsumption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Acidic Cleaning and Disinfection Product Cost.
        /// </summary>
        public static string AnnualAcidicCleaningAndDisinfectionProductCost {
            get {
                return ResourceManager.GetString("AnnualAcidicCleaningAndDisinfectionProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Acidic Cleaning Product Consumption.
        /// </summary>
        public static string AnnualAcidicCleaningProductConsumption {
            get {
                return ResourceManager.GetString("AnnualAcidicCleaningProductConsumption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Acidic Cleaning Product Cost.
        /// </summary>
        public static string AnnualAcidicCleaningProductCost {
            get {
                return ResourceManager.GetString("AnnualAcidicCleaningProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Alkaline Cleaning Product Consumption.
        /// </summary>
        public static string AnnualAlkalineCleaningProductConsumption {
            get {
                return ResourceManager.GetString("AnnualAlkalineCleaningProductConsumption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Alkaline Cleaning Product Cost.
        /// </summary>
        public static string AnnualAlkalineCleaningProductCost {
            get {
                return ResourceManager.GetString("AnnualAlkalineCleaningProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Alkaline Pre Clean Product Consumption.
        /// </summary>
        public static string AnnualAlkalinePreCleanProductConsumption {
            get {
                return ResourceManager.GetString("AnnualAlkalinePreCleanProductConsumption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Alkaline Pre Clean Product Cost.
        /// </summary>
        public static string AnnualAlkalinePreCleanProductCost {
            get {
                return ResourceManager.GetString("AnnualAlkalinePreCleanProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Baseline Energy.
        /// </summary>
        public static string AnnualBaselineEnergy {
            get {
                return ResourceManager.GetString("AnnualBaselineEnergy", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Caustic.
        /// </summary>
        public static string AnnualCaustic {
            get {
                return ResourceManager.GetString("AnnualCaustic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Chemical Cost Savings.
        /// </summary>
        public static string AnnualChemicalCostSavings {
            get {
                return ResourceManager.GetString("AnnualChemicalCostSavings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Chemical Savings.
        /// </summary>
        public static string AnnualChemicalSavings {
            get {
                return ResourceManager.GetString("AnnualChemicalSavings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Chemicals Spend.
        /// </summary>
        public static string AnnualChemicalSpend {
            get {
                return ResourceManager.GetString("AnnualChemicalSpend", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Cleaning Time After Run - High Season.
        /// </summary>
        public static string AnnualCleaningTimeAfterRunHighSeason {
            get {
                return ResourceManager.GetString("AnnualCleaningTimeAfterRunHighSeason", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Cleaning Time After Run - Low Season.
        /// </summary>
        public static string AnnualCleaningTimeAfterRunLowSeason {
            get {
                return ResourceManager.GetString("AnnualCleaningTimeAfterRunLowSeason", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Coal Sales Increase.
        /// </summary>
        public static string AnnualCoalSalesIncrease {
            get {
                return ResourceManager.GetString("AnnualCoalSalesIncrease", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Consumptions of Additive.
        /// </summary>
        public static string AnnualConsumptionsOfAdditive {
            get {
                return ResourceManager.GetString("AnnualConsumptionsOfAdditive", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Consumptions of Caustic Concentrate.
        /// </summary>
        public static string AnnualConsumptionsOfCausticConcentrate {
            get {
                return ResourceManager.GetString("AnnualConsumptionsOfCausticConcentrate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Cost.
        /// </summary>
        public static string AnnualCost {
            get {
                return ResourceManager.GetString("AnnualCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Cost of Rejected Product.
        /// </summary>
        public static string AnnualCostOfRejectedProduct {
            get {
                return ResourceManager.GetString("AnnualCostOfRejectedProduct", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Cost of Remelt.
        /// </summary>
        public static string AnnualCostOfRemelt {
            get {
                return ResourceManager.GetString("AnnualCostOfRemelt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Cost of Scrap.
        /// </summary>
        public static string AnnualCostOfScrap {
            get {
                return ResourceManager.GetString("AnnualCostOfScrap", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Cost of Using Chemical in Drum.
        /// </summary>
        public static string AnnualCostOfUsingChemicalInDrum {
            get {
                return ResourceManager.GetString("AnnualCostOfUsingChemicalInDrum", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual cost savings on commercial reagent demand.
        /// </summary>
        public static string AnnualCostSavingsOnCommercialReagentDemand {
            get {
                return ResourceManager.GetString("AnnualCostSavingsOnCommercialReagentDemand", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual cost savings on sludge reduction.
        /// </summary>
        public static string AnnualCostSavingsOnSludgeReduction {
            get {
                return ResourceManager.GetString("AnnualCostSavingsOnSludgeReduction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Disinfectant Product Consumption.
        /// </summary>
        public static string AnnualDisinfectionProductConsumption {
            get {
                return ResourceManager.GetString("AnnualDisinfectionProductConsumption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Disinfectant Product Cost.
        /// </summary>
        public static string AnnualDisinfectionProductCost {
            get {
                return ResourceManager.GetString("AnnualDisinfectionProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Downtime.
        /// </summary>
        public static string AnnualDowntime {
            get {
                return ResourceManager.GetString("AnnualDowntime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Drum Disposal Cost.
        /// </summary>
        public static string AnnualDrumDisposalCost {
            get {
                return ResourceManager.GetString("AnnualDrumDisposalCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Dryer Cost.
        /// </summary>
        public static string AnnualDryerCost {
            get {
                return ResourceManager.GetString("AnnualDryerCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Energy Cost Savings.
        /// </summary>
        public static string AnnualEnergyCostSavings {
            get {
                return ResourceManager.GetString("AnnualEnergyCostSavings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Energy Savings.
        /// </summary>
        public static string AnnualEnergySavings {
            get {
                return ResourceManager.GetString("AnnualEnergySavings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Freevis Cost.
        /// </summary>
        public static string AnnualFreevisCost {
            get {
                return ResourceManager.GetString("AnnualFreevisCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Fuel Bill.
        /// </summary>
        public static string AnnualFuelBill {
            get {
                return ResourceManager.GetString("AnnualFuelBill", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Click “check” to continue cost calculations..
        /// </summary>
        public static string AnnualFuelBill_Hint {
            get {
                return ResourceManager.GetString("AnnualFuelBill_Hint", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Fuel Cost.
        /// </summary>
        public static string AnnualFuelCost {
            get {
                return ResourceManager.GetString("AnnualFuelCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Fuel Spend.
        /// </summary>
        public static string AnnualFuelSpend {
            get {
                return ResourceManager.GetString("AnnualFuelSpend", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Fuel Spend?.
        /// </summary>
        public static string AnnualFuelSpendQuestion {
            get {
                return ResourceManager.GetString("AnnualFuelSpendQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Gross Profit Gain.
        /// </summary>
        public static string AnnualGrossProfitGain {
            get {
                return ResourceManager.GetString("AnnualGrossProfitGain", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Increase of Water Treatment Cost.
        /// </summary>
        public static string AnnualIncreaseOfWaterTreatmentCost {
            get {
                return ResourceManager.GetString("AnnualIncreaseOfWaterTreatmentCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Change.
        /// </summary>
        public static string AnnualizedChange {
            get {
                return ResourceManager.GetString("AnnualizedChange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Change.
        /// </summary>
        public static string AnnualizedChangeWaterCost {
            get {
                return ResourceManager.GetString("AnnualizedChangeWaterCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized CO2.
        /// </summary>
        public static string AnnualizedCO2 {
            get {
                return ResourceManager.GetString("AnnualizedCO2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Cost.
        /// </summary>
        public static string AnnualizedCost {
            get {
                return ResourceManager.GetString("AnnualizedCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Cost of Lube.
        /// </summary>
        public static string AnnualizedCostOfLube {
            get {
                return ResourceManager.GetString("AnnualizedCostOfLube", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Cost of Lube Savings.
        /// </summary>
        public static string AnnualizedCostOfLubeSavings {
            get {
                return ResourceManager.GetString("AnnualizedCostOfLubeSavings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Cost of Water.
        /// </summary>
        public static string AnnualizedCostOfWater {
            get {
                return ResourceManager.GetString("AnnualizedCostOfWater", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Energy Loss.
        /// </summary>
        public static string AnnualizedEnergyLoss {
            get {
                return ResourceManager.GetString("AnnualizedEnergyLoss", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Energy Saving.
        /// </summary>
        public static string AnnualizedEnergySaving {
            get {
                return ResourceManager.GetString("AnnualizedEnergySaving", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Increase in Steam Energy Demand.
        /// </summary>
        public static string AnnualizedIncreaseInSteamEnergyDemand {
            get {
                return ResourceManager.GetString("AnnualizedIncreaseInSteamEnergyDemand", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Increase in Steam Turbine Demand.
        /// </summary>
        public static string AnnualizedIncreaseInSteamTurbineDemand {
            get {
                return ResourceManager.GetString("AnnualizedIncreaseInSteamTurbineDemand", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Lube Flow (Mass).
        /// </summary>
        public static string AnnualizedLubeFlowMass {
            get {
                return ResourceManager.GetString("AnnualizedLubeFlowMass", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Lube Flow (Mass) Savings.
        /// </summary>
        public static string AnnualizedLubeFlowMasssavings {
            get {
                return ResourceManager.GetString("AnnualizedLubeFlowMasssavings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Lubrication Solution.
        /// </summary>
        public static string AnnualizedLubricationSolution {
            get {
                return ResourceManager.GetString("AnnualizedLubricationSolution", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Lubrication Solution Savings.
        /// </summary>
        public static string AnnualizedLubricationSolutionSavings {
            get {
                return ResourceManager.GetString("AnnualizedLubricationSolutionSavings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Savings.
        /// </summary>
        public static string AnnualizedSavings {
            get {
                return ResourceManager.GetString("AnnualizedSavings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Total Savings.
        /// </summary>
        public static string AnnualizedTotalSavings {
            get {
                return ResourceManager.GetString("AnnualizedTotalSavings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annualized Water And Energy Cost.
        /// </summary>
        public static string AnnualizedWaterAndEnergyCost {
            get {
                return ResourceManager.GetString("AnnualizedWaterAndEnergyCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Labor Cost.
        /// </summary>
        public static string AnnualLaborCost {
            get {
                return ResourceManager.GetString("AnnualLaborCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Labor time.
        /// </summary>
        public static string AnnualLaborTime {
            get {
                return ResourceManager.GetString("AnnualLaborTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Plant Throughput.
        /// </summary>
        public static string AnnualPlantThroughput {
            get {
                return ResourceManager.GetString("AnnualPlantThroughput", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Product Cost.
        /// </summary>
        public static string AnnualProductCost {
            get {
                return ResourceManager.GetString("AnnualProductCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Production.
        /// </summary>
        public static string AnnualProduction {
            get {
                return ResourceManager.GetString("AnnualProduction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Productivity gains due to fewer scheduled stops for maintenance.
        /// </summary>
        public static string AnnualProductivityGainsDueToFewerScheduledStopsForMaintenance {
            get {
                return ResourceManager.GetString("AnnualProductivityGainsDueToFewerScheduledStopsForMaintenance", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Productivity Savings.
        /// </summary>
        public static string AnnualProductivitySavings {
            get {
                return ResourceManager.GetString("AnnualProductivitySavings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Resin Replacement.
        /// </summary>
        public static string AnnualResinReplacement {
            get {
                return ResourceManager.GetString("AnnualResinReplacement", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Click “check” to calculate resin replacement..
        /// </summary>
        public static string AnnualResinReplacement_Hint {
            get {
                return ResourceManager.GetString("AnnualResinReplacement_Hint", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Retube Cost (Current).
        /// </summary>
        public static string AnnualRetubeCost_Current {
            get {
                return ResourceManager.GetString("AnnualRetubeCost_Current", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Revenue.
        /// </summary>
        public static string AnnualRevenue {
            get {
                return ResourceManager.GetString("AnnualRevenue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Revenue Gain.
        /// </summary>
        public static string AnnualRevenueGain {
            get {
                return ResourceManager.GetString("AnnualRevenueGain", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Sales of the Plant.
        /// </summary>
        public static string AnnualSalesofThePlant {
            get {
                return ResourceManager.GetString("AnnualSalesofThePlant", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Salt Cost.
        /// </summary>
        public static string AnnualSaltCost {
            get {
                return ResourceManager.GetString("AnnualSaltCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Saved Chemical Costs.
        /// </summary>
        public static string AnnualSavedChemicalCosts {
            get {
                return ResourceManager.GetString("AnnualSavedChemicalCosts", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Saved Thermal Energy Costs.
        /// </summary>
        public static string AnnualSavedThermalEnergyCosts {
            get {
                return ResourceManager.GetString("AnnualSavedThermalEnergyCosts", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Saved Water Volume.
        /// </summary>
        public static string AnnualSavedWaterVolume {
            get {
                return ResourceManager.GetString("AnnualSavedWaterVolume", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Savings Type.
        /// </summary>
        public static string AnnualSavingsType {
            get {
                return ResourceManager.GetString("AnnualSavingsType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Throughput.
        /// </summary>
        public static string AnnualThroughput {
            get {
                return ResourceManager.GetString("AnnualThroughput", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Time Savings.
        /// </summary>
        public static string AnnualTimeSavings {
            get {
                return ResourceManager.GetString("AnnualTimeSavings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Total Cost of Wasted Water.
        /// </summary>
        public static string AnnualTotalCostOfWastedWater {
            get {
                return ResourceManager.GetString("AnnualTotalCostOfWastedWater", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual volume filled in this bottle.
        /// </summary>
        public static string AnnualVolumeFilledInThisBottle_Type {
            get {
                return ResourceManager.GetString("AnnualVolumeFilledInThisBottle-Type", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Waste Cost.
        /// </summary>
        public static string AnnualWasteCost {
            get {
                return ResourceManager.GetString("AnnualWasteCost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Annual Waste Savings.
        /// </summary>
        public static string AnnualWasteSavings {
            get {
                return ResourceManager.GetString("AnnualWasteSavings", resourceCulture);
            }
        }
    }
}
