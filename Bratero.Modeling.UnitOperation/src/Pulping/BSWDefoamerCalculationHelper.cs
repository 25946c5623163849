using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;
using Velrirel.Steam;

namespace Bratero.Modeling.UnitOperation.Pulping
{
    public class BSWDefoamerCalculationHelper
    {
        #region Methods

        /// <summary>
        /// Curtailments per year times tons lost per curtailment times cost per ton gives the
        /// annual cost of lost production.
        /// </summary>
        public static double CalculateAnnualProductionImpact(BSWDefoamerCalculationParameters productionUsageParameters)
        {
            return productionUsageParameters.ProductionCurtailmentsPerYear * productionUsageParameters.TonsLostPerCurtailment * productionUsageParameters.CostPerIncrementalTon;
        }

        public static double CalculateDailyProductionImpact(BSWDefoamerCalculationParameters productionUsageParameters)
        {
            // Every daily figure is its annual figure divided by operating days. Zero operating
            // days is not guarded against.
            return CalculateAnnualProductionImpact(productionUsageParameters) / productionUsageParameters.NumberOfOperationalDaysPerYear;
        }

        /// <summary>
        /// Calculate the annual steam savings with the annual operating days and daily savings
        /// </summary>
        /// <param name="steamUsageParameters">Steam input calculation parameters to calculate steam savings</param>
        /// <returns>Return annual steam savings</returns>
        public static double CalculateAnnualSteamSavings(BSWDefoamerCalculationParameters steamUsageParameters)
        {
            // The daily savings value is read in per-day units and then scaled by the number of
            // operating days.
            return CalculateDailySteamSavings(steamUsageParameters)[ReciprocalTime.Subunit.reciprocal_day] * steamUsageParameters.NumberOfOperationalDaysPerYear;
        }

        /// <summary>
        /// Calculate Daily Steam savings by multiplying the mill cost with steam savings
        /// </summary>
        /// <param name="steamUsageParameters">Steam input calculation parameters to calculate steam savings</param>
        /// <returns>Returns daily steam savings</returns>
        public static ReciprocalTime CalculateDailySteamSavings(BSWDefoamerCalculationParameters steamUsageParameters)
        {
            // Steam energy saved per unit time times cost per unit energy gives a cost rate.
            return BSWDefoamerCalculationHelper.CalculateSteamSavings(steamUsageParameters) * steamUsageParameters.MillCost;
        }

        /// <summary>
        /// Calculates the annual sodian loss savings with trial and baseline sodian loss weight and current NaOH cost
        /// </summary>
        /// <param name="sodaLossUsageParameters">Sodian loss calculation parameters for sodian loss savings calculation</param>
        /// <returns>Return the Soda Loss savings</returns>
        public static double CalculateAnnualSodaLossSavings(BSWDefoamerCalculationParameters sodaLossUsageParameters)
        {

            // The drop in soda loss dosage times brown stock production gives the mass saved.
            // Multiplying by (2·Na + O)/NaOH molar masses converts that mass, which is then priced
            // at the NaOH cost.
            var NaOH = sodaLossUsageParameters.NaOHCurrentCost * new Mass((sodaLossUsageParameters.CurrentSodaLoss - sodaLossUsageParameters.ProposedSodaLoss)[SpeciesSubunit.MassFraction] * sodaLossUsageParameters.BrownStockProduction[Mass.Subunit.gram], Mass.Subunit.gram) * ((Sodium.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * 2 + Oxygen.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole]) / SodiumHydroxide.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole]);

            // The same saved mass is priced as lime, scaled by 2·NaOH / CaCO3 molar masses.
            var soda = sodaLossUsageParameters.LimeCurrentCost * new Mass((sodaLossUsageParameters.CurrentSodaLoss - sodaLossUsageParameters.ProposedSodaLoss)[SpeciesSubunit.MassFraction] * sodaLossUsageParameters.BrownStockProduction[Mass.Subunit.gram], Mass.Subunit.gram) * (SodiumHydroxide.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * 2 / CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole]);

            return NaOH + soda;
        }

        /// <summary>
        /// Calculate the daily sodian loss savings
        /// </summary>
        /// <param name="sodaLossUsageParameters">Sodian loss calculation parameters for sodian loss savings calculation</param>
        /// <returns>Return the Daily Sodian loss savings</returns>
        public static double CalculateDailySodaLossSavings(BSWDefoamerCalculationParameters sodaLossUsageParameters)
        {
            return CalculateAnnualSodaLossSavings(sodaLossUsageParameters) / sodaLossUsageParameters.NumberOfOperationalDaysPerYear;
        }

        /// <summary>
        /// Calculate the cost of Defoamer by multiplying defoamer with usage plus defoamer
        /// cost with pulp production
        /// </summary>
        /// <param name="defoamerUsageParameters">Defoamer usage parameters to calculate the total cost</param>
        /// <returns>Return the cost of Defoamer</returns>
        public static double CalculateAnnualCostOfDefoamer(BSWDefoamerCalculationParameters defoamerUsageParameters)
        {
            // A usage-based term and a production-based term are added together.
            return (defoamerUsageParameters.DefoamerCostPerUsage * defoamerUsageParameters.DefoamerUsage) + (defoamerUsageParameters.DefoamerCost * defoamerUsageParameters.AnnualPulpProduction);
        }

        /// <summary>
        /// Calculates the daily cost of defoamer
        /// </summary>
        /// <param name="defoamerUsageParameters">Defoamer usage calculation parameters to calculate daily cost</param>
        /// <returns>Return the daily cost of defoamer</returns>
        public static double CalculateDailyCostOfDefoamer(BSWDefoamerCalculationParameters defoamerUsageParameters)
        {
            return CalculateAnnualCostOfDefoamer(defoamerUsageParameters) / defoamerUsageParameters.NumberOfOperationalDaysPerYear;
        }

        /// <summary>
        /// Calculates the sulfuric acid savings 
        /// </summary>
        /// <param name="bleachChemicalUsageParameters">Bleach Chemicals used</param>
        /// <returns>Return the sulfuric acid savings with trial sulfuric acid use</returns>
        public static double CalculateSulfuricAcidSavings(BSWDefoamerCalculationParameters bleachChemicalUsageParameters)
        {
            // A pre-trial use above the trial use gives a positive saving. Otherwise the result is
            // negative.
            return (bleachChemicalUsageParameters.PreTrialSulfuricAcidUse - bleachChemicalUsageParameters.TrialSulfuricAcidUse) * bleachChemicalUsageParameters.SulfuricAcidCost * bleachChemicalUsageParameters.BrownStockProduction;
        }

        /// <summary>
        /// Calculate the Chlorine Dioxide savings with ChlorineDioxide cost, BrownStockProduction and Test Trials
        /// </summary>
        /// <param name="bleachChemicalUsageParameters">Required parameters to calculate Chlorine Dioxide Savings</param>
        /// <returns>Return the Chlorine Dioxide Savings</returns>
        public static double CalculateChlorineDioxideSavings(BSWDefoamerCalculationParameters bleachChemicalUsageParameters)
        {
            return (bleachChemicalUsageParameters.PreTrialChlorineDioxideUse - bleachChemicalUsageParameters.TrialChlorineDioxideUse) * bleachChemicalUsageParameters.ChlorineDioxideCost * bleachChemicalUsageParameters.BrownStockProduction;
        }

        /// <summary>
        /// Calculates the Hydrogen Peroxide savings with the usage costs
        /// </summary>
        /// <param name="bleachChemicalUsageParameters">Hydrogen Peroxode usage cost from the bleach chemicals used</param>
        /// <returns> Return the Hydrogen Peroxide cost to total bleach chemical savings</returns>
        public static double CalculateHydrogenPeroxideSavings(BSWDefoamerCalculationParameters bleachChemicalUsageParameters)
        {
            return (bleachChemicalUsageParameters.PreTrialHydrogenPeroxideUse - bleachChemicalUsageParameters.TrialHydrogenPeroxideUse) * bleachChemicalUsageParameters.HydrogenPeroxideCost * bleachChemicalUsageParameters.BrownStockProduction;
        }

        /// <summary>
        /// Calculates the caustic savings with the costs and usage
        /// </summary>
        /// <param name="bleachChemicalUsageParameters">Bleach chemical usage properties</param>
        /// <returns>Return the Total bleach chemical usage savings for Caustic usage</returns>
        public static double CalculateCausticSavings(BSWDefoamerCalculationParameters bleachChemicalUsageParameters)
        {
            return (bleachChemicalUsageParameters.PreTrialCausticUse - bleachChemicalUsageParameters.TrialCausticUse) * bleachChemicalUsageParameters.CausticCost * bleachChemicalUsageParameters.BrownStockProduction;
        }

        /// <summary>
        /// Calculates the annual trial blach chemical usage savings
        /// </summary>
        /// <param name="bleachChemicalUsageParameters">Bleach chemical usage that has been prefetched</param>
        /// <returns>Retuns the calculated savings</returns>
        public static double CalculateAnnualBleachChemicalSavings(BSWDefoamerCalculationParameters bleachChemicalUsageParameters)
        {
            var sulfuricAcid = CalculateSulfuricAcidSavings(bleachChemicalUsageParameters);
            var chlorineDioxide = CalculateChlorineDioxideSavings(bleachChemicalUsageParameters);
            var caustic = CalculateCausticSavings(bleachChemicalUsageParameters);
            var hydrogenPeroxide = CalculateHydrogenPeroxideSavings(bleachChemicalUsageParameters);

            return sulfuricAcid + chlorineDioxide + caustic + hydrogenPeroxide;
        }

        /// <summary>
        /// Calculates the Daily Trial blach chemical usage savings with the prefecthed annual savings
        /// </summary>
        /// <param name="bleachChemicalUsageParameters">Total catalyst usage with annual savings</param>
        /// <returns>Returns the daily blech chemical usage savings</returns>
        public static double CalculateDailyBleachChemicalSavings(BSWDefoamerCalculationParameters bleachChemicalUsageParameters)
        {
            return CalculateAnnualBleachChemicalSavings(bleachChemicalUsageParameters) / bleachChemicalUsageParameters.NumberOfOperationalDaysPerYear;
        }

        public static double CalculateTotalSavings(BSWDefoamerCalculationParameters defoamerCalculationParameters)
        {
            var production = CalculateAnnualProductionImpact(defoamerCalculationParameters);
            var bleachChemical = CalculateAnnualBleachChemicalSavings(defoamerCalculationParameters);
            var NaOHChem = CalculateAnnualSodaLossSavings(defoamerCalculationParameters);
            var steam = CalculateAnnualSteamSavings(defoamerCalculationParameters);

            // Annual figures only. Defoamer cost is not subtracted from the total.
            return (production + bleachChemical + NaOHChem + steam);
        }

        /// <summary>
        /// Calculates the steam saving with weak black flow, weak black and increased solids, enthalpy and mill cost
        /// </summary>
        /// <param name="steamUsageParameters">Required parameters to calculate steam savings</param>
        /// <returns>Returns the steam savings for every unit of time</returns>
        private static Power CalculateSteamSavings(BSWDefoamerCalculationParameters steamUsageParameters)
        {
            // The quality of 1 selects saturated vapor at the given steam pressure. Its enthalpy
            // values the water removed.
            var saturatedPoint = new Steam97(steamUsageParameters.SteamPressure, 1);

            // SI Formula
            return ((GetMassRateAtStandardPressure(steamUsageParameters.WeakBlackFlow) * (1 - steamUsageParameters.WeakBlackSolids[Percentage.Subunit.ratio])) - (GetMassRateAtStandardPressure(steamUsageParameters.WeakBlackFlow) * (1 - steamUsageParameters.IncreasedSolids[Percentage.Subunit.ratio]))) * saturatedPoint.Enthalpy;
        }

        private static MassRate GetMassRateAtStandardPressure(VolumeRate volumeRate)
        {
            // Water at ISA pressure and the freezing point is the fixed reference state used to
            // convert volume flow to mass flow.
            var steamConditions = new Steam97(Pressure.ISAPressure, Temperature.FreezingPoint);
            return volumeRate * (Density)steamConditions.SpecificVolume;
        }
        #endregion
    }
}
