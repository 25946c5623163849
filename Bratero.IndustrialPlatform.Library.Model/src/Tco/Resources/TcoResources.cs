/*
 * Exposes display strings for the TCO model as static read-only properties. Each property fetches
 * one entry by a fixed key through ResourceManager.GetString, passing resourceCulture. The
 * properties keep no state of their own; ResourceManager and resourceCulture are the only shared
 * state they read, so a culture set before a read affects every later read. Each key literal
 * equals its property name, except in two cases where the key holds characters a C# identifier
 * cannot contain. Many keys share a stem with suffixes such as _Hint, _Current, _DefaultText or
 * _Unit, and each suffixed form is a separate entry.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Tco.Resources
{
    public partial class TcoResources {
        
        /// <summary>
        /// The getter runs a fresh GetString lookup on every read and caches nothing here, so a
        /// change to resourceCulture shows up on the next access. Callers that store the returned
        /// string keep the old-culture text.
        /// </summary>
        public static string AnnualWaterConsumption {
            get {
                return ResourceManager.GetString("AnnualWaterConsumption", resourceCulture);
            }
        }

        /// <summary>
        /// The key is a string literal, not derived from the property name, so renaming the
        /// property with a refactoring tool leaves the lookup key unchanged.
        /// </summary>
        public static string AnnualWaterConsumptionSavings {
            get {
                return ResourceManager.GetString("AnnualWaterConsumptionSavings", resourceCulture);
            }
        }

        public static string AnnualWaterCost {
            get {
                return ResourceManager.GetString("AnnualWaterCost", resourceCulture);
            }
        }

        /// <summary>
        /// The lookup passes resourceCulture explicitly. Entries missing for that culture resolve
        /// through the resource manager's fallback to parent and neutral cultures, so a partly
        /// translated culture can mix languages.
        /// </summary>
        public static string AnnualWaterLoss {
            get {
                return ResourceManager.GetString("AnnualWaterLoss", resourceCulture);
            }
        }

        /// <summary>
        /// The exact key string is the only link to the resource entry. The C# compiler does not
        /// check it, so a typo here only shows up at run time, when GetString returns nothing for
        /// the key.
        /// </summary>
        public static string AnnualWaterTreatmentAmountInDrums {
            get {
                return ResourceManager.GetString("AnnualWaterTreatmentAmountInDrums", resourceCulture);
            }
        }

        public static string AntiscalantPrice {
            get {
                return ResourceManager.GetString("AntiscalantPrice", resourceCulture);
            }
        }

        public static string ApplicationCost {
            get {
                return ResourceManager.GetString("ApplicationCost", resourceCulture);
            }
        }

        public static string AqueousLube {
            get {
                return ResourceManager.GetString("AqueousLube", resourceCulture);
            }
        }

        /// <summary>
        /// The _DefaultText suffix is part of the key itself. This entry is independent of
        /// AqueousLube and AqueousLubeNozzleOrConcentrationChanges and has to be defined separately
        /// in each resource set.
        /// </summary>
        public static string AqueousLubeNozzleConcentrationChanges_DefaultText {
            get {
                return ResourceManager.GetString("AqueousLubeNozzleConcentrationChanges_DefaultText", resourceCulture);
            }
        }

        /// <summary>
        /// This key contains "NozzleOrConcentration", while the entry above uses
        /// "NozzleConcentration" in a longer key. The two lookups reach different entries and
        /// cannot be swapped.
        /// </summary>
        public static string AqueousLubeNozzleOrConcentrationChanges {
            get {
                return ResourceManager.GetString("AqueousLubeNozzleOrConcentrationChanges", resourceCulture);
            }
        }

        public static string AreOnOffTimersUsedForCurrentLube {
            get {
                return ResourceManager.GetString("AreOnOffTimersUsedForCurrentLube", resourceCulture);
            }
        }

        /// <summary>
        /// The _Current suffix keeps this key apart from AssetOperatingLifeCost and from
        /// AssetTotalCost_Current. Each is looked up on its own, and no value is derived from
        /// another.
        /// </summary>
        public static string AssetLifeCost_Current {
            get {
                return ResourceManager.GetString("AssetLifeCost_Current", resourceCulture);
            }
        }

        public static string AssetOperatingLifeCost {
            get {
                return ResourceManager.GetString("AssetOperatingLifeCost", resourceCulture);
            }
        }

        public static string AssetTotalCost_Current {
            get {
                return ResourceManager.GetString("AssetTotalCost_Current", resourceCulture);
            }
        }

        /// <summary>
        /// The _Hint key pairs by name with AssetTotalCost_Current only through the shared stem;
        /// nothing in this getter links the two entries.
        /// </summary>
        public static string AssetTotalCost_Hint {
            get {
                return ResourceManager.GetString("AssetTotalCost_Hint", resourceCulture);
            }
        }

        public static string AverageAdditiveCarryover {
            get {
                return ResourceManager.GetString("AverageAdditiveCarryover", resourceCulture);
            }
        }

        public static string AverageAirTemperature {
            get {
                return ResourceManager.GetString("AverageAirTemperature", resourceCulture);
            }
        }

        public static string AverageAmountOfWaterPerWeek {
            get {
                return ResourceManager.GetString("AverageAmountOfWaterPerWeek", resourceCulture);
            }
        }

        public static string AverageAmountOfWaterPerYear {
            get {
                return ResourceManager.GetString("AverageAmountOfWaterPerYear", resourceCulture);
            }
        }

        public static string AverageCausticCarryover {
            get {
                return ResourceManager.GetString("AverageCausticCarryover", resourceCulture);
            }
        }

        public static string AverageChemicalPrice {
            get {
                return ResourceManager.GetString("AverageChemicalPrice", resourceCulture);
            }
        }

        public static string AverageChillerOperatingVolume {
            get {
                return ResourceManager.GetString("AverageChillerOperatingVolume", resourceCulture);
            }
        }

        public static string AverageCoal {
            get {
                return ResourceManager.GetString("AverageCoal", resourceCulture);
            }
        }

        public static string AverageDailyOperation {
            get {
                return ResourceManager.GetString("AverageDailyOperation", resourceCulture);
            }
        }

        /// <summary>
        /// Appending "_Hint" to the AverageDailyOperation key gives this key exactly. Code that
        /// builds hint keys by concatenation gets a match here, but not for every stem in this
        /// class.
        /// </summary>
        public static string AverageDailyOperation_Hint {
            get {
                return ResourceManager.GetString("AverageDailyOperation_Hint", resourceCulture);
            }
        }

        public static string AverageDensity {
            get {
                return ResourceManager.GetString("AverageDensity", resourceCulture);
            }
        }

        /// <summary>
        /// The key is looked up with the spelling shown, letter for letter. The resource entry must
        /// use the same spelling, or the lookup finds nothing even though the property compiles.
        /// </summary>
        public static string AverageDiffrentialApproachTemperature {
            get {
                return ResourceManager.GetString("AverageDiffrentialApproachTemperature", resourceCulture);
            }
        }

        public static string AverageFlowPerNozzle {
            get {
                return ResourceManager.GetString("AverageFlowPerNozzle", resourceCulture);
            }
        }

        public static string AverageFuelOil {
            get {
                return ResourceManager.GetString("AverageFuelOil", resourceCulture);
            }
        }

        public static string AverageHumidity {
            get {
                return ResourceManager.GetString("AverageHumidity", resourceCulture);
            }
        }

        public static string AverageLife {
            get {
                return ResourceManager.GetString("AverageLife", resourceCulture);
            }
        }

        public static string AverageMachineSpeed {
            get {
                return ResourceManager.GetString("AverageMachineSpeed", resourceCulture);
            }
        }

        /// <summary>
        /// The main key and its _Hint companion below are separate entries. A translation that adds
        /// one without the other leaves that one resolving through fallback.
        /// </summary>
        public static string AverageOperatingDaysPerYear {
            get {
                return ResourceManager.GetString("AverageOperatingDaysPerYear", resourceCulture);
            }
        }

        public static string AverageOperatingDaysPerYear_Hint {
            get {
                return ResourceManager.GetString("AverageOperatingDaysPerYear_Hint", resourceCulture);
            }
        }

        public static string AveragePowerProductionCost {
            get {
                return ResourceManager.GetString("AveragePowerProductionCost", resourceCulture);
            }
        }

        public static string AveragePowerProductionCost_Hint {
            get {
                return ResourceManager.GetString("AveragePowerProductionCost_Hint", resourceCulture);
            }
        }

        public static string AveragePowerSellingPrice {
            get {
                return ResourceManager.GetString("AveragePowerSellingPrice", resourceCulture);
            }
        }

        public static string AveragePowerSellingPrice_Hint {
            get {
                return ResourceManager.GetString("AveragePowerSellingPrice_Hint", resourceCulture);
            }
        }

        public static string AverageRevenue {
            get {
                return ResourceManager.GetString("AverageRevenue", resourceCulture);
            }
        }

        public static string AverageRevenue_Hint {
            get {
                return ResourceManager.GetString("AverageRevenue_Hint", resourceCulture);
            }
        }

        public static string AverageSheetWidthWinder {
            get {
                return ResourceManager.GetString("AverageSheetWidthWinder", resourceCulture);
            }
        }

        public static string AverageYearOperation {
            get {
                return ResourceManager.GetString("AverageYearOperation", resourceCulture);
            }
        }

        public static string AverageYearOperation_Hint {
            get {
                return ResourceManager.GetString("AverageYearOperation_Hint", resourceCulture);
            }
        }

        /// <summary>
        /// Resource keys are matched case-sensitively unless the resource manager is set to ignore
        /// case. An entry named with different capitals, such as "AvgOpHrsPerDay", would not be
        /// found.
        /// </summary>
        public static string AvgOPHrsPerDay {
            get {
                return ResourceManager.GetString("AvgOPHrsPerDay", resourceCulture);
            }
        }

        public static string AvgOPHrsPerDay_Hint {
            get {
                return ResourceManager.GetString("AvgOPHrsPerDay_Hint", resourceCulture);
            }
        }

        public static string BackPressureInc {
            get {
                return ResourceManager.GetString("BackPressureInc", resourceCulture);
            }
        }

        /// <summary>
        /// BackPressureInc and BackPressureInc_Current differ only by suffix.
        /// BackpressureIncReliability, further down, has a lowercase "p", so under case-sensitive
        /// matching it does not share the "BackPressureInc" prefix.
        /// </summary>
        public static string BackPressureInc_Current {
            get {
                return ResourceManager.GetString("BackPressureInc_Current", resourceCulture);
            }
        }

        public static string BackpressureIncReliability {
            get {
                return ResourceManager.GetString("BackpressureIncReliability", resourceCulture);
            }
        }

        public static string BackWashVolume {
            get {
                return ResourceManager.GetString("BackWashVolume", resourceCulture);
            }
        }

        /// <summary>
        /// This key ends in the _Hint suffix built on BackWashVolume, with the same capital W, so a
        /// concatenated key "BackWashVolume" + "_Hint" matches it.
        /// </summary>
        public static string BackWashVolume_Hint {
            get {
                return ResourceManager.GetString("BackWashVolume_Hint", resourceCulture);
            }
        }

        public static string Baseline_Current {
            get {
                return ResourceManager.GetString("Baseline_Current", resourceCulture);
            }
        }

        /// <summary>
        /// The underscore here sits inside the stem rather than before a suffix. This key is a
        /// separate entry from CalculatedSheetBasisWeight and does not pair with it.
        /// </summary>
        public static string Basis_Weight {
            get {
                return ResourceManager.GetString("Basis_Weight", resourceCulture);
            }
        }

        public static string BathChangesPerWeek {
            get {
                return ResourceManager.GetString("BathChangesPerWeek", resourceCulture);
            }
        }

        public static string BathVolumeWashSection {
            get {
                return ResourceManager.GetString("BathVolumeWashSection", resourceCulture);
            }
        }

        public static string BDHeatRecovery {
            get {
                return ResourceManager.GetString("BDHeatRecovery", resourceCulture);
            }
        }

        public static string BetaCoefficient {
            get {
                return ResourceManager.GetString("BetaCoefficient", resourceCulture);
            }
        }

        public static string BetaCoefficient_Hint {
            get {
                return ResourceManager.GetString("BetaCoefficient_Hint", resourceCulture);
            }
        }

        public static string BilletsCastDeviation {
            get {
                return ResourceManager.GetString("BilletsCastDeviation", resourceCulture);
            }
        }

        public static string BilletsCastPercentage {
            get {
                return ResourceManager.GetString("BilletsCastPercentage", resourceCulture);
            }
        }

        public static string BilletsDensity {
            get {
                return ResourceManager.GetString("BilletsDensity", resourceCulture);
            }
        }

        public static string BilletsDiameter {
            get {
                return ResourceManager.GetString("BilletsDiameter", resourceCulture);
            }
        }

        public static string BilletsLength {
            get {
                return ResourceManager.GetString("BilletsLength", resourceCulture);
            }
        }

        /// <summary>
        /// BilletsMass_DayActual and BilletsMass_DayPlanned use an underscore form.
        /// BilletsMassPerDayPlanned uses a "PerDay" form. These are three distinct keys, so a
        /// caller must pick the exact one whose text it wants.
        /// </summary>
        public static string BilletsMass_DayActual {
            get {
                return ResourceManager.GetString("BilletsMass_DayActual", resourceCulture);
            }
        }

        public static string BilletsMass_DayPlanned {
            get {
                return ResourceManager.GetString("BilletsMass_DayPlanned", resourceCulture);
            }
        }

        /// <summary>
        /// This key and BilletsMass_DayPlanned above both name a planned daily mass but are
        /// separate entries. Editing the text of one leaves the other unchanged.
        /// </summary>
        public static string BilletsMassPerDayPlanned {
            get {
                return ResourceManager.GetString("BilletsMassPerDayPlanned", resourceCulture);
            }
        }

        public static string BilletsMassPerUnitPlanned {
            get {
                return ResourceManager.GetString("BilletsMassPerUnitPlanned", resourceCulture);
            }
        }

        public static string BilletsMassPerYearActual {
            get {
                return ResourceManager.GetString("BilletsMassPerYearActual", resourceCulture);
            }
        }

        public static string BilletsMassPerYearPlanned {
            get {
                return ResourceManager.GetString("BilletsMassPerYearPlanned", resourceCulture);
            }
        }

        public static string BilletsPerYearActual {
            get {
                return ResourceManager.GetString("BilletsPerYearActual", resourceCulture);
            }
        }

        public static string BilletsRadius {
            get {
                return ResourceManager.GetString("BilletsRadius", resourceCulture);
            }
        }

        public static string BilletsWeight {
            get {
                return ResourceManager.GetString("BilletsWeight", resourceCulture);
            }
        }

        /// <summary>
        /// The _Unit key is another stand-alone entry next to BilletsWeight. Reading BilletsWeight
        /// never includes the text stored under this key.
        /// </summary>
        public static string BilletsWeight_Unit {
            get {
                return ResourceManager.GetString("BilletsWeight_Unit", resourceCulture);
            }
        }

        public static string BlackActual {
            get {
                return ResourceManager.GetString("BlackActual", resourceCulture);
            }
        }

        public static string BlackAverage {
            get {
                return ResourceManager.GetString("BlackAverage", resourceCulture);
            }
        }

        public static string Blowdown {
            get {
                return ResourceManager.GetString("Blowdown", resourceCulture);
            }
        }

        public static string Blowdown_Hint {
            get {
                return ResourceManager.GetString("Blowdown_Hint", resourceCulture);
            }
        }

        /// <summary>
        /// BlowDownAnnualized capitalises the D, while Blowdown and Blowdown_Hint use a lowercase
        /// d. Under case-sensitive matching, these do not share a common "BlowDown" or "Blowdown"
        /// prefix.
        /// </summary>
        public static string BlowDownAnnualized {
            get {
                return ResourceManager.GetString("BlowDownAnnualized", resourceCulture);
            }
        }

        public static string BlowDownAnnualized_Hint {
            get {
                return ResourceManager.GetString("BlowDownAnnualized_Hint", resourceCulture);
            }
        }

        /// <summary>
        /// The hint key is spelled "Enthalpy" and the main key below is spelled "Enthaphy".
        /// Appending "_Hint" to "BlowdownEnthaphy" gives "BlowdownEnthaphy_Hint", which is not this
        /// key, so this entry can only be reached through its own literal.
        /// </summary>
        public static string BlowdownEnthalpy_Hint {
            get {
                return ResourceManager.GetString("BlowdownEnthalpy_Hint", resourceCulture);
            }
        }

        /// <summary>
        /// This literal must keep the spelling shown to reach its entry. It does not share a stem
        /// with BlowdownEnthalpy_Hint above.
        /// </summary>
        public static string BlowdownEnthaphy {
            get {
                return ResourceManager.GetString("BlowdownEnthaphy", resourceCulture);
            }
        }

        /// <summary>
        /// The lowercase "flow" is part of the key. An entry named "BlowdownFlow" would be a
        /// different key under case-sensitive lookup.
        /// </summary>
        public static string Blowdownflow {
            get {
                return ResourceManager.GetString("Blowdownflow", resourceCulture);
            }
        }

        public static string BlowdownWaterCost {
            get {
                return ResourceManager.GetString("BlowdownWaterCost", resourceCulture);
            }
        }

        public static string BlowdownWaterCost_Hint {
            get {
                return ResourceManager.GetString("BlowdownWaterCost_Hint", resourceCulture);
            }
        }

        public static string BlueNozzle {
            get {
                return ResourceManager.GetString("BlueNozzle", resourceCulture);
            }
        }

        /// <summary>
        /// This key ends in "Hint" with no underscore. "BlueNozzle" + "_Hint" gives
        /// "BlueNozzle_Hint", which does not match it.
        /// </summary>
        public static string BlueNozzleHint {
            get {
                return ResourceManager.GetString("BlueNozzleHint", resourceCulture);
            }
        }

        public static string BlueNozzleSize {
            get {
                return ResourceManager.GetString("BlueNozzleSize", resourceCulture);
            }
        }

        public static string BOFScrubbers {
            get {
                return ResourceManager.GetString("BOFScrubbers", resourceCulture);
            }
        }

        /// <summary>
        /// The DefaultText entry is fetched independently of BOFScrubbers. Each resource set needs
        /// both keys for both properties to return localized text.
        /// </summary>
        public static string BOFScrubbersChanges_DefaultText {
            get {
                return ResourceManager.GetString("BOFScrubbersChanges_DefaultText", resourceCulture);
            }
        }

        public static string Boiler {
            get {
                return ResourceManager.GetString("Boiler", resourceCulture);
            }
        }

        public static string BoilerCycles {
            get {
                return ResourceManager.GetString("BoilerCycles", resourceCulture);
            }
        }

        /// <summary>
        /// The trailing digit is part of the key literal and has to appear in the resource entry
        /// name exactly as written.
        /// </summary>
        public static string BoilerCyclesLowerLimit2 {
            get {
                return ResourceManager.GetString("BoilerCyclesLowerLimit2", resourceCulture);
            }
        }

        public static string BoilerCyclesOfConcentration {
            get {
                return ResourceManager.GetString("BoilerCyclesOfConcentration", resourceCulture);
            }
        }

        /// <summary>
        /// The digits belong to the key text. Changing the number in the resource data means
        /// changing this literal to match.
        /// </summary>
        public static string BoilerCyclesUpperLimitOf350 {
            get {
                return ResourceManager.GetString("BoilerCyclesUpperLimitOf350", resourceCulture);
            }
        }

        public static string BoilerEfficiency {
            get {
                return ResourceManager.GetString("BoilerEfficiency", resourceCulture);
            }
        }

        /// <summary>
        /// BoilerEfficiency, BoilerEfficiency_Cleantubes and their two _Hint keys are four separate
        /// entries. Reading one never falls back to another with a shorter stem.
        /// </summary>
        public static string BoilerEfficiency_Cleantubes {
            get {
                return ResourceManager.GetString("BoilerEfficiency_Cleantubes", resourceCulture);
            }
        }

        public static string BoilerEfficiency_Cleantubes_Hint {
            get {
                return ResourceManager.GetString("BoilerEfficiency_Cleantubes_Hint", resourceCulture);
            }
        }

        public static string BoilerEfficiency_Hint {
            get {
                return ResourceManager.GetString("BoilerEfficiency_Hint", resourceCulture);
            }
        }

        public static string BoilerFireTube {
            get {
                return ResourceManager.GetString("BoilerFireTube", resourceCulture);
            }
        }

        public static string BoilerFireTube_Hint {
            get {
                return ResourceManager.GetString("BoilerFireTube_Hint", resourceCulture);
            }
        }

        public static string BoilerHeatInputBaseline {
            get {
                return ResourceManager.GetString("BoilerHeatInputBaseline", resourceCulture);
            }
        }

        public static string BoilerPressure {
            get {
                return ResourceManager.GetString("BoilerPressure", resourceCulture);
            }
        }

        public static string BoilerSteamLeaks {
            get {
                return ResourceManager.GetString("BoilerSteamLeaks", resourceCulture);
            }
        }

        public static string BoilerSteamLeaks_Hint {
            get {
                return ResourceManager.GetString("BoilerSteamLeaks_Hint", resourceCulture);
            }
        }

        public static string BottleVolume {
            get {
                return ResourceManager.GetString("BottleVolume", resourceCulture);
            }
        }

        public static string BottleWasher {
            get {
                return ResourceManager.GetString("BottleWasher", resourceCulture);
            }
        }

        /// <summary>
        /// The key carries a two-part suffix, _ExecutiveSummary_DefaultText. Appending only
        /// "_DefaultText" to BottleWasher would miss it.
        /// </summary>
        public static string BottleWasher_ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("BottleWasher_ExecutiveSummary_DefaultText", resourceCulture);
            }
        }

        /// <summary>
        /// BottleWashType1 to BottleWashType3 are three separate properties with fixed keys, not an
        /// indexed lookup. Code cannot select a type by number through this class, and a fourth
        /// type needs its own property and entry.
        /// </summary>
        public static string BottleWashType1 {
            get {
                return ResourceManager.GetString("BottleWashType1", resourceCulture);
            }
        }

        public static string BottleWashType2 {
            get {
                return ResourceManager.GetString("BottleWashType2", resourceCulture);
            }
        }

        public static string BottleWashType3 {
            get {
                return ResourceManager.GetString("BottleWashType3", resourceCulture);
            }
        }

        public static string BrownNozzleSize {
            get {
                return ResourceManager.GetString("BrownNozzleSize", resourceCulture);
            }
        }

        /// <summary>
        /// BubblerConcentration_Hint has no matching BubblerConcentration property in this class,
        /// so this hint key is reached only through its own literal.
        /// </summary>
        public static string BubblerConcentration_Hint {
            get {
                return ResourceManager.GetString("BubblerConcentration_Hint", resourceCulture);
            }
        }

        public static string BubblerVolume {
            get {
                return ResourceManager.GetString("BubblerVolume", resourceCulture);
            }
        }

        public static string BurstRinseTimePerCycle {
            get {
                return ResourceManager.GetString("BurstRinseTimePerCycle", resourceCulture);
            }
        }

        public static string BurstRinseTimeSavedPerCycle {
            get {
                return ResourceManager.GetString("BurstRinseTimeSavedPerCycle", resourceCulture);
            }
        }

        public static string BurstRinseWaterSavedPerCycle {
            get {
                return ResourceManager.GetString("BurstRinseWaterSavedPerCycle", resourceCulture);
            }
        }

        public static string BurstRinseWaterUsagePerCycle {
            get {
                return ResourceManager.GetString("BurstRinseWaterUsagePerCycle", resourceCulture);
            }
        }

        public static string BurstRinsingReduction {
            get {
                return ResourceManager.GetString("BurstRinsingReduction", resourceCulture);
            }
        }

        /// <summary>
        /// Like BottleWasher's summary text, this uses the _ExecutiveSummary_DefaultText suffix.
        /// Its entry is independent of the BurstRinsingReduction key above.
        /// </summary>
        public static string BurstRinsingReduction_ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("BurstRinsingReduction_ExecutiveSummary_DefaultText", resourceCulture);
            }
        }

        /// <summary>
        /// BurstTimeOff and BurstTimeOn below are distinct entries. Swapping their literals would
        /// swap their displayed text with no compile-time error.
        /// </summary>
        public static string BurstTimeOff {
            get {
                return ResourceManager.GetString("BurstTimeOff", resourceCulture);
            }
        }

        public static string BurstTimeOn {
            get {
                return ResourceManager.GetString("BurstTimeOn", resourceCulture);
            }
        }

        /// <summary>
        /// The BWES keys combine Condensate, Cycles and HeatRecovery in fixed orders, and each
        /// combination is a separate literal. "BWESIncreasingCyclesAndCondensate", for example, is
        /// not among the keys here.
        /// </summary>
        public static string BWESIncreasingCondensate {
            get {
                return ResourceManager.GetString("BWESIncreasingCondensate", resourceCulture);
            }
        }

        public static string BWESIncreasingCondensate_Hint {
            get {
                return ResourceManager.GetString("BWESIncreasingCondensate_Hint", resourceCulture);
            }
        }

        public static string BWESIncreasingCondensateAndCycles {
            get {
                return ResourceManager.GetString("BWESIncreasingCondensateAndCycles", resourceCulture);
            }
        }

        public static string BWESIncreasingCondensateAndCycles_Hint {
            get {
                return ResourceManager.GetString("BWESIncreasingCondensateAndCycles_Hint", resourceCulture);
            }
        }

        public static string BWESIncreasingCondensateAndHeatRecovery {
            get {
                return ResourceManager.GetString("BWESIncreasingCondensateAndHeatRecovery", resourceCulture);
            }
        }

        public static string BWESIncreasingCondensateAndHeatRecovery_Hint {
            get {
                return ResourceManager.GetString("BWESIncreasingCondensateAndHeatRecovery_Hint", resourceCulture);
            }
        }

        /// <summary>
        /// This longest combination key has a _Hint entry below that must match it character for
        /// character, including the order Condensate, HeatRecovery, Cycles.
        /// </summary>
        public static string BWESIncreasingCondensateAndHeatRecoveryAndCycles {
            get {
                return ResourceManager.GetString("BWESIncreasingCondensateAndHeatRecoveryAndCycles", resourceCulture);
            }
        }

        public static string BWESIncreasingCondensateAndHeatRecoveryAndCycles_Hint {
            get {
                return ResourceManager.GetString("BWESIncreasingCondensateAndHeatRecoveryAndCycles_Hint", resourceCulture);
            }
        }

        public static string BWESIncreasingCycles {
            get {
                return ResourceManager.GetString("BWESIncreasingCycles", resourceCulture);
            }
        }

        public static string BWESIncreasingCycles_Hint {
            get {
                return ResourceManager.GetString("BWESIncreasingCycles_Hint", resourceCulture);
            }
        }

        /// <summary>
        /// Here the order is Cycles then HeatRecovery. A key written as
        /// "BWESIncreasingHeatRecoveryAndCycles" would not reach this entry.
        /// </summary>
        public static string BWESIncreasingCyclesAndHeatRecovery {
            get {
                return ResourceManager.GetString("BWESIncreasingCyclesAndHeatRecovery", resourceCulture);
            }
        }

        public static string BWESIncreasingCyclesAndHeatRecovery_Hint {
            get {
                return ResourceManager.GetString("BWESIncreasingCyclesAndHeatRecovery_Hint", resourceCulture);
            }
        }

        public static string BWESIncreasingHeatRecovery {
            get {
                return ResourceManager.GetString("BWESIncreasingHeatRecovery", resourceCulture);
            }
        }

        public static string BWESIncreasingHeatRecovery_Hint {
            get {
                return ResourceManager.GetString("BWESIncreasingHeatRecovery_Hint", resourceCulture);
            }
        }

        public static string CakeDryness {
            get {
                return ResourceManager.GetString("CakeDryness", resourceCulture);
            }
        }

        public static string CalculatedCondenserCoolingWaterFlow {
            get {
                return ResourceManager.GetString("CalculatedCondenserCoolingWaterFlow", resourceCulture);
            }
        }

        public static string CalculatedParameters {
            get {
                return ResourceManager.GetString("CalculatedParameters", resourceCulture);
            }
        }

        public static string CalculatedProductionRate {
            get {
                return ResourceManager.GetString("CalculatedProductionRate", resourceCulture);
            }
        }

        public static string CalculatedSheetBasisWeight {
            get {
                return ResourceManager.GetString("CalculatedSheetBasisWeight", resourceCulture);
            }
        }

        public static string CapacityFactor {
            get {
                return ResourceManager.GetString("CapacityFactor", resourceCulture);
            }
        }

        public static string CapacityFactor_Hint {
            get {
                return ResourceManager.GetString("CapacityFactor_Hint", resourceCulture);
            }
        }

        /// <summary>
        /// CapitalCost_Current and CapitalCost_Hint share a stem, but this class has no plain
        /// CapitalCost property; both keys are stand-alone.
        /// </summary>
        public static string CapitalCost_Current {
            get {
                return ResourceManager.GetString("CapitalCost_Current", resourceCulture);
            }
        }

        public static string CapitalCost_Hint {
            get {
                return ResourceManager.GetString("CapitalCost_Hint", resourceCulture);
            }
        }

        public static string CastingDaysPerYear {
            get {
                return ResourceManager.GetString("CastingDaysPerYear", resourceCulture);
            }
        }

        public static string CatalystCost {
            get {
                return ResourceManager.GetString("CatalystCost", resourceCulture);
            }
        }

        public static string CatalystDensity {
            get {
                return ResourceManager.GetString("CatalystDensity", resourceCulture);
            }
        }

        public static string CatalystWeight {
            get {
                return ResourceManager.GetString("CatalystWeight", resourceCulture);
            }
        }

        public static string CationResinForReplacementCost {
            get {
                return ResourceManager.GetString("CationResinForReplacementCost", resourceCulture);
            }
        }

        /// <summary>
        /// Caustic1 through Caustic4 are four independent keys. Like the BottleWashType entries,
        /// each numbered variant needs its own property and resource entry.
        /// </summary>
        public static string Caustic1 {
            get {
                return ResourceManager.GetString("Caustic1", resourceCulture);
            }
        }

        public static string Caustic2 {
            get {
                return ResourceManager.GetString("Caustic2", resourceCulture);
            }
        }

        public static string Caustic3 {
            get {
                return ResourceManager.GetString("Caustic3", resourceCulture);
            }
        }

        public static string Caustic4 {
            get {
                return ResourceManager.GetString("Caustic4", resourceCulture);
            }
        }

        /// <summary>
        /// CausticCarryOver capitalises the O, while AverageCausticCarryover above uses a lowercase
        /// o. The two keys differ in case as well as in prefix.
        /// </summary>
        public static string CausticCarryOver {
            get {
                return ResourceManager.GetString("CausticCarryOver", resourceCulture);
            }
        }

        public static string CausticCirculation {
            get {
                return ResourceManager.GetString("CausticCirculation", resourceCulture);
            }
        }

        public static string CausticConcentration {
            get {
                return ResourceManager.GetString("CausticConcentration", resourceCulture);
            }
        }

        public static string CausticConcentrationInAverage {
            get {
                return ResourceManager.GetString("CausticConcentrationInAverage", resourceCulture);
            }
        }

        public static string CausticShot {
            get {
                return ResourceManager.GetString("CausticShot", resourceCulture);
            }
        }

        public static string CDUVDUCapacity {
            get {
                return ResourceManager.GetString("CDUVDUCapacity", resourceCulture);
            }
        }

        public static string ChangeInCipTimeWithNewRegime {
            get {
                return ResourceManager.GetString("ChangeInCipTimeWithNewRegime", resourceCulture);
            }
        }

        public static string ChargesDeductions {
            get {
                return ResourceManager.GetString("ChargesDeductions", resourceCulture);
            }
        }

        public static string Chemical {
            get {
                return ResourceManager.GetString("Chemical", resourceCulture);
            }
        }

        /// <summary>
        /// The _Current and _Hint keys for ChemicalCommodityCost are separate entries. Either can
        /// be present in a culture's resource set while the other falls back.
        /// </summary>
        public static string ChemicalCommodityCost_Current {
            get {
                return ResourceManager.GetString("ChemicalCommodityCost_Current", resourceCulture);
            }
        }

        public static string ChemicalCommodityCost_Hint {
            get {
                return ResourceManager.GetString("ChemicalCommodityCost_Hint", resourceCulture);
            }
        }

        public static string ChemicalConcentration {
            get {
                return ResourceManager.GetString("ChemicalConcentration", resourceCulture);
            }
        }

        public static string ChemicalCost {
            get {
                return ResourceManager.GetString("ChemicalCost", resourceCulture);
            }
        }

        public static string ChemicalCostDuringOperation {
            get {
                return ResourceManager.GetString("ChemicalCostDuringOperation", resourceCulture);
            }
        }

        public static string ChemicalCostPerCycle {
            get {
                return ResourceManager.GetString("ChemicalCostPerCycle", resourceCulture);
            }
        }

        public static string ChemicalCostSavings {
            get {
                return ResourceManager.GetString("ChemicalCostSavings", resourceCulture);
            }
        }

        public static string ChemicalCostSavingsAnnualized {
            get {
                return ResourceManager.GetString("ChemicalCostSavingsAnnualized", resourceCulture);
            }
        }

        public static string ChemicalCostSavingsPerDay {
            get {
                return ResourceManager.GetString("ChemicalCostSavingsPerDay", resourceCulture);
            }
        }

        /// <summary>
        /// ChemicalPerDay, ChemicalUsagePerDay, ChemicalSavingsPerDay and
        /// ChemicalVolumeSavingsPerDay are all separate keys. Picking the right property decides
        /// which text is shown.
        /// </summary>
        public static string ChemicalPerDay {
            get {
                return ResourceManager.GetString("ChemicalPerDay", resourceCulture);
            }
        }

        public static string ChemicalProgramCost_Current {
            get {
                return ResourceManager.GetString("ChemicalProgramCost_Current", resourceCulture);
            }
        }

        public static string ChemicalProgramCost_Hint {
            get {
                return ResourceManager.GetString("ChemicalProgramCost_Hint", resourceCulture);
            }
        }

        public static string ChemicalROI {
            get {
                return ResourceManager.GetString("ChemicalROI", resourceCulture);
            }
        }

        public static string ChemicalSavings {
            get {
                return ResourceManager.GetString("ChemicalSavings", resourceCulture);
            }
        }

        public static string ChemicalSavingsAnnualized {
            get {
                return ResourceManager.GetString("ChemicalSavingsAnnualized", resourceCulture);
            }
        }

        /// <summary>
        /// The DropDown suffix is part of this key, so this entry is separate from ChemicalSavings.
        /// </summary>
        public static string ChemicalSavingsDropDown {
            get {
                return ResourceManager.GetString("ChemicalSavingsDropDown", resourceCulture);
            }
        }

        public static string ChemicalSavingsPerDay {
            get {
                return ResourceManager.GetString("ChemicalSavingsPerDay", resourceCulture);
            }
        }

        public static string ChemicalsCurrentState {
            get {
                return ResourceManager.GetString("ChemicalsCurrentState", resourceCulture);
            }
        }

        public static string ChemicalTreatment {
            get {
                return ResourceManager.GetString("ChemicalTreatment", resourceCulture);
            }
        }

        public static string ChemicalTreatmentCost {
            get {
                return ResourceManager.GetString("ChemicalTreatmentCost", resourceCulture);
            }
        }

        public static string ChemicalTreatmentCost_Hint {
            get {
                return ResourceManager.GetString("ChemicalTreatmentCost_Hint", resourceCulture);
            }
        }

        public static string ChemicalUsage {
            get {
                return ResourceManager.GetString("ChemicalUsage", resourceCulture);
            }
        }

        public static string ChemicalUsage_Hint {
            get {
                return ResourceManager.GetString("ChemicalUsage_Hint", resourceCulture);
            }
        }

        public static string ChemicalUsagePerDay {
            get {
                return ResourceManager.GetString("ChemicalUsagePerDay", resourceCulture);
            }
        }

        public static string ChemicalVolumeSavingsAnnualized {
            get {
                return ResourceManager.GetString("ChemicalVolumeSavingsAnnualized", resourceCulture);
            }
        }

        public static string ChemicalVolumeSavingsPerDay {
            get {
                return ResourceManager.GetString("ChemicalVolumeSavingsPerDay", resourceCulture);
            }
        }

        /// <summary>
        /// The key is spelled "ChilledWate" exactly as shown, and the resource entry name must
        /// match that spelling for the lookup to succeed.
        /// </summary>
        public static string ChilledWateLessThanMakeupWaterTemperature {
            get {
                return ResourceManager.GetString("ChilledWateLessThanMakeupWaterTemperature", resourceCulture);
            }
        }

        public static string ChilledWaterTemperature {
            get {
                return ResourceManager.GetString("ChilledWaterTemperature", resourceCulture);
            }
        }

        public static string ChilledWaterTemperature_Hint {
            get {
                return ResourceManager.GetString("ChilledWaterTemperature_Hint", resourceCulture);
            }
        }

        public static string ChillerEfficiency {
            get {
                return ResourceManager.GetString("ChillerEfficiency", resourceCulture);
            }
        }

        public static string ChillerScale {
            get {
                return ResourceManager.GetString("ChillerScale", resourceCulture);
            }
        }

        public static string ChillerScaleChanges_DefaultText {
            get {
                return ResourceManager.GetString("ChillerScaleChanges_DefaultText", resourceCulture);
            }
        }

        /// <summary>
        /// The key contains parentheses, which a C# identifier cannot hold, so the property name
        /// swaps them for underscores. Here the key and the name differ: renaming the resource
        /// entry means editing this literal, and the property name gives no direct clue to the key.
        /// </summary>
        public static string Chpp_CoalHandellingPreperationPlant_ThroughputIncrease {
            get {
                return ResourceManager.GetString("Chpp(CoalHandellingPreperationPlant)ThroughputIncrease", resourceCulture);
            }
        }

        public static string ChppDesiredFeedRate {
            get {
                return ResourceManager.GetString("ChppDesiredFeedRate", resourceCulture);
            }
        }

        public static string ChppFeedRateFull {
            get {
                return ResourceManager.GetString("ChppFeedRateFull", resourceCulture);
            }
        }

        public static string ChppOperatingHoursYearly {
            get {
                return ResourceManager.GetString("ChppOperatingHoursYearly", resourceCulture);
            }
        }

        /// <summary>
        /// The key contains a hyphen, which is not valid in an identifier, so the property name
        /// uses an underscore in its place. This is the second key in this class that differs from
        /// its property name.
        /// </summary>
        public static string ChppReducedFeedRate_DueToTailsThickenerUnableToPumpRequiredFlowRate {
            get {
                return ResourceManager.GetString("ChppReducedFeedRate-DueToTailsThickenerUnableToPumpRequiredFlowRate", resourceCulture);
            }
        }

        /// <summary>
        /// CHPP is in upper case in this key, while ChppYield and the other Chpp keys use mixed
        /// case. The two forms are different strings to a case-sensitive lookup.
        /// </summary>
        public static string CHPPScaleControlROI {
            get {
                return ResourceManager.GetString("CHPPScaleControlROI", resourceCulture);
            }
        }

        public static string CHPPScaleControlROI_ExecutiveSummary_DefaultText {
            get {
                return ResourceManager.GetString("CHPPScaleControlROI_ExecutiveSummary_DefaultText", resourceCulture);
            }
        }

        public static string ChppYield {
            get {
                return ResourceManager.GetString("ChppYield", resourceCulture);
            }
        }

        public static string CIPBeertank {
            get {
                return ResourceManager.GetString("CIPBeertank", resourceCulture);
            }
        }

        public static string CIPBeertankChanges_DefaultText {
            get {
                return ResourceManager.GetString("CIPBeertankChanges_DefaultText", resourceCulture);
            }
        }

        public static string CIPBeertankType {
            get {
                return ResourceManager.GetString("CIPBeertankType", resourceCulture);
            }
        }

        public static string CIPOptimization {
            get {
                return ResourceManager.GetString("CIPOptimization", resourceCulture);
            }
        }

        /// <summary>
        /// CIPSanitizationOptimizationCirculating and CIPSanitizerOptimizationCirculating below
        /// differ only in "Sanitization" versus "Sanitizer". They are distinct keys with separate
        /// entries.
        /// </summary>
        public static string CIPSanitizationOptimizationCirculating {
            get {
                return ResourceManager.GetString("CIPSanitizationOptimizationCirculating", resourceCulture);
            }
        }

        public static string CIPSanitizationOptimizationCirculating_DefaultText {
            get {
                return ResourceManager.GetString("CIPSanitizationOptimizationCirculating_DefaultText", resourceCulture);
            }
        }

        public static string CIPSanitizerOptimizationCirculating {
            get {
                return ResourceManager.GetString("CIPSanitizerOptimizationCirculating", resourceCulture);
            }
        }

        /// <summary>
        /// Only the Flow variant has a _DefaultText key under the "Sanitizer" spelling. The
        /// circulating default text uses the "Sanitization" spelling, so each DefaultText key must
        /// be paired with its main key by its exact spelling.
        /// </summary>
        public static string CIPSanitizerOptimizationFlow {
            get {
                return ResourceManager.GetString("CIPSanitizerOptimizationFlow", resourceCulture);
            }
        }

        public static string CIPSanitizerOptimizationFlow_DefaultText {
            get {
                return ResourceManager.GetString("CIPSanitizerOptimizationFlow_DefaultText", resourceCulture);
            }
        }

        /// <summary>
        /// Like every other property here, this getter returns the result of GetString for its key
        /// under resourceCulture unchanged, with no formatting or trimming applied.
        /// </summary>
        public static string CIPSupplyTemperature {
            get {
                return ResourceManager.GetString("CIPSupplyTemperature", resourceCulture);
            }
        }
    }
}
