/*
 * Holds the inputs read by BSWDefoamerCalculationHelper, grouped by the production, steam,
 * soda-loss, bleach-chemical and defoamer terms it prices. Each annual figure there is summed into
 * a total or divided by the operating days for a daily figure.
 */
using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Pulping
{
    public class BSWDefoamerCalculationParameters
    {
        #region Production

        /// <summary>
        /// This is the divisor for each daily figure and the multiplier for annual steam savings.
        /// Zero gives an infinite or NaN daily result, because the division is done in double.
        /// </summary>
        public int NumberOfOperationalDaysPerYear { get; set; }

        public double ProductionCurtailmentsPerYear { get; set; }

        public Mass TonsLostPerCurtailment { get; set; }

        public ReciprocalMass CostPerIncrementalTon { get; set; }

        #endregion

        #region Steam

        public VolumeRate WeakBlackFlow { get; set; }

        /// <summary>
        /// Both solids values are read as ratios. The steam saving scales with the water-flow
        /// difference m*(1-WeakBlackSolids) - m*(1-IncreasedSolids), so equal values give zero.
        /// </summary>
        public Percentage WeakBlackSolids { get; set; }

        public Percentage IncreasedSolids { get; set; }

        public ReciprocalEnergy MillCost { get; set; }

        /// <summary>
        /// Sets the steam state whose enthalpy turns the water-flow difference into power before
        /// MillCost is applied.
        /// </summary>
        public Pressure SteamPressure { get; set; }

        #endregion

        #region NaOH savings

        /// <summary>
        /// The difference CurrentSodaLoss minus ProposedSodaLoss, taken as a mass fraction of
        /// BrownStockProduction, is the soda mass that both the NaOH and lime cost terms are based
        /// on.
        /// </summary>
        public Dosage CurrentSodaLoss { get; set; }

        public Dosage ProposedSodaLoss { get; set; }

        public Mass BrownStockProduction { get; set; }

        public ReciprocalMass NaOHCurrentCost { get; set; }

        public ReciprocalMass LimeCurrentCost { get; set; }

        #endregion

        #region #4 Bleach Chemical usage

        /// <summary>
        /// Each chemical's saving is pre-trial use minus trial use, times its cost and
        /// BrownStockProduction. The same pattern holds for chlorine dioxide, caustic and hydrogen
        /// peroxide.
        /// </summary>
        public SpecificMass PreTrialSulfuricAcidUse { get; set; }

        public SpecificMass TrialSulfuricAcidUse { get; set; }

        public ReciprocalMass SulfuricAcidCost { get; set; }

        public double SulfuricAcidSavings { get; set; }

        public SpecificMass PreTrialChlorineDioxideUse { get; set; }

        public SpecificMass TrialChlorineDioxideUse { get; set; }

        public ReciprocalMass ChlorineDioxideCost { get; set; }

        public double ChlorineDioxideSavings { get; set; }

        public SpecificMass PreTrialCausticUse { get; set; }

        public SpecificMass TrialCausticUse { get; set; }

        public ReciprocalMass CausticCost { get; set; }

        public double CausticSavings { get; set; }

        public SpecificMass PreTrialHydrogenPeroxideUse { get; set; }

        public SpecificMass TrialHydrogenPeroxideUse { get; set; }

        public ReciprocalMass HydrogenPeroxideCost { get; set; }

        public double HydrogenPeroxideSavings { get; set; }

        #endregion

        #region Defoamer Usage

        /// <summary>
        /// Defoamer Usage
        /// </summary>
        public Mass DefoamerUsage { get; set; }

        /// <summary>
        /// Defoamer Usage Cost
        /// </summary>
        public ReciprocalMass DefoamerCostPerUsage { get; set; }

        /// <summary>
        /// Defoamer Cost
        /// </summary>
        public ReciprocalMass DefoamerCost { get; set; }

        /// <summary>
        /// Annual Pulp Production
        /// </summary>
        public Mass AnnualPulpProduction { get; set; }


        #endregion
    }
}
