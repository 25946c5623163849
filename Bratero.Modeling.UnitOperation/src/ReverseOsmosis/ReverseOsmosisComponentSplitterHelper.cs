/*
 * Builds a table of two-way split fractions keyed by species short name. Element 0 is the share
 * treated as the permeate side in the carbonate, hydrogen and ammonia balances, and element 1 is
 * its complement, so every pair sums to 1. The constructor fills Splits in a fixed order: names
 * with zero passage, names that pass at the recovery ratio, charged species from the stream model
 * scaled by ASP and recovery, and finally carbonate, hydrogen and ammonia entries derived from the
 * feed water's concentrations. Dictionary.Add throws on a repeated key, so earlier steps claim
 * names first and the charged-species step only fills gaps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Species;
using static Bratero.Modeling.UnitOperation.Solver;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Streams;

namespace Bratero.Modeling.UnitOperation.ReverseOsmosis
{
    public class ReverseOsmosisComponentSplitterHelper
    {
        /// <summary>
        /// fek rejection percentage
        /// </summary>
        public Dictionary<string, double[]> Splits { get; set; }
        public Percentage ASP { get; set; }
        public Percentage Recovery { get; set; }
        /// <summary>
        /// Only InitializeSpecialCases reads this feed water, for its density and concentrations.
        /// </summary>
        Stream mFeedWater;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="asp">asp</param>
        /// <param name="recovery">percent recovery</param>
        /// <param name="feedWater">feedWater</param>
        public ReverseOsmosisComponentSplitterHelper(Percentage asp, Percentage recovery, Stream feedWater)
        {
            ASP = asp;
            Recovery = recovery;
            mFeedWater = feedWater;

            Splits = new Dictionary<string, double[]>();

            // The order matters. InitializeStandardComponents checks ContainsKey, so names set by
            // the first two steps keep their values. InitializeSpecialCases indexes CO3, HCO3,
            // CO2, ResidualCarbonate, FreeH and ResidualH right after adding them itself.
            InitializeComponentWithoutAsp();
            InitializeNoSaltPassage();
            InitializeStandardComponents();
            InitializeSpecialCases();
        }

        /// <summary>
        /// Each listed name gets [0.0, 1.0], a permeate share of zero. The charged-species step
        /// later skips these names even if they carry a charge.
        /// </summary>
        private void InitializeComponentWithoutAsp()
        {
            Splits.Add("AA", new[] { 0.0, 1.0 });
            Splits.Add("AA_AMPS", new[] { 0.0, 1.0 });
            Splits.Add("AA_Amps_Mining", new[] { 0.0, 1.0 });
            Splits.Add("AA_PHO", new[] { 0.0, 1.0 });
            Splits.Add("AA_Telomer", new[] { 0.0, 1.0 });
            Splits.Add("AAEA", new[] { 0.0, 1.0 });
            Splits.Add("AMP", new[] { 0.0, 1.0 });
            Splits.Add("ATMP", new[] { 0.0, 1.0 });
            Splits.Add("BBT", new[] { 0.0, 1.0 });
            Splits.Add("BCDMH", new[] { 0.0, 1.0 });
            Splits.Add("Biodispersant", new[] { 0.0, 1.0 });
            Splits.Add("BOD5", new[] { 0.0, 1.0 });
            Splits.Add("Bioreporter", new[] { 0.0, 1.0 });
            Splits.Add("BMDZ", new[] { 0.0, 1.0 });
            Splits.Add("BZT", new[] { 0.0, 1.0 });
            Splits.Add("BoilerImpurities", new[] { 0.0, 1.0 });
            Splits.Add("Butyrate", new[] { 0.0, 1.0 });
            Splits.Add("CHz", new[] { 0.0, 1.0 });
            Splits.Add("CBOD", new[] { 0.0, 1.0 });
            Splits.Add("COD", new[] { 0.0, 1.0 });
            Splits.Add("DABDMAC", new[] { 0.0, 1.0 });
            Splits.Add("DTPMPA", new[] { 0.0, 1.0 });
            Splits.Add("DEHA", new[] { 0.0, 1.0 });
            Splits.Add("DMA", new[] { 0.0, 1.0 });
            Splits.Add("DBNPA", new[] { 0.0, 1.0 });
            Splits.Add("DDDMAC", new[] { 0.0, 1.0 });
            Splits.Add("DODMAC", new[] { 0.0, 1.0 });
            Splits.Add("EDTA", new[] { 0.0, 1.0 });
            Splits.Add("EDA", new[] { 0.0, 1.0 });
            Splits.Add("Erya", new[] { 0.0, 1.0 });
            Splits.Add("FOG", new[] { 0.0, 1.0 });
            Splits.Add("T3", new[] { 0.0, 1.0 });
            Splits.Add("Formate", new[] { 0.0, 1.0 });
            Splits.Add("Glutaraldehyde", new[] { 0.0, 1.0 });
            Splits.Add("HAcAm90", new[] { 0.0, 1.0 });
            Splits.Add("HAcSS90", new[] { 0.0, 1.0 });
            Splits.Add("HeavyMetalBoiler", new[] { 0.0, 1.0 });
            Splits.Add("HEDP", new[] { 0.0, 1.0 });
            Splits.Add("HexametaPO4", new[] { 0.0, 1.0 });
            Splits.Add("HMDTMP", new[] { 0.0, 1.0 });
            Splits.Add("HPA", new[] { 0.0, 1.0 });   //for AE5 Shared Components for Rev5 startegy
            Splits.Add("HPMA", new[] { 0.0, 1.0 });   //for AE5 Shared Components
            Splits.Add("HSP1", new[] { 0.0, 1.0 });
            Splits.Add("HSP2", new[] { 0.0, 1.0 });
            Splits.Add("HQ", new[] { 0.0, 1.0 });            
            Splits.Add("Isothiazolone", new[] { 0.0, 1.0 });
            Splits.Add("LignoDeSulph", new[] { 0.0, 1.0 });
            Splits.Add("HMAc", new[] { 0.0, 1.0 });
            Splits.Add("metaPO4", new[] { 0.0, 1.0 });
            Splits.Add("MBT", new[] { 0.0, 1.0 });
            Splits.Add("NaAcSS99", new[] { 0.0, 1.0 });
            Splits.Add("NDSA", new[] { 0.0, 1.0 });
            Splits.Add("ODA", new[] { 0.0, 1.0 });
            Splits.Add("Octylisothiazolone", new[] { 0.0, 1.0 });
            Splits.Add("Oxalate", new[] { 0.0, 1.0 });
            Splits.Add("Pac3Impurities", new[] { 0.0, 1.0 });
            Splits.Add("PBTC", new[] { 0.0, 1.0 });
            Splits.Add("POAA", new[] { 0.0, 1.0 });
            Splits.Add("PolyacrylicAcid", new[] { 0.0, 1.0 });
            Splits.Add("PAAQuad", new[] { 0.0, 1.0 });
            Splits.Add("PolymaleicAcid", new[] { 0.0, 1.0 });
            Splits.Add("Polyquat", new[] { 0.0, 1.0 });
            Splits.Add("Propionate", new[] { 0.0, 1.0 });
            Splits.Add("PSO", new[] { 0.0, 1.0 });
            Splits.Add("PTSA", new[] { 0.0, 1.0 });
            Splits.Add("Rb", new[] { 0.0, 1.0 });
            Splits.Add("SiO2Inhibitor_1", new[] { 0.0, 1.0 });
            Splits.Add("SiO2Inhibitor_2", new[] { 0.0, 1.0 });
            Splits.Add("Span60", new[] { 0.0, 1.0 });   //new Anti foam component added for ae5
            Splits.Add("SBOD", new[] { 0.0, 1.0 });
            Splits.Add("tagHSP1", new[] { 0.0, 1.0 });
            Splits.Add("tagHSP2", new[] { 0.0, 1.0 });            
            Splits.Add("tagHCP", new[] { 0.0, 1.0 });
            Splits.Add("Tannin", new[] { 0.0, 1.0 });
            Splits.Add("TBR_960", new[] { 0.0, 1.0 });
            Splits.Add("TBR_991", new[] { 0.0, 1.0 });
            Splits.Add("TEAP", new[] { 0.0, 1.0 });
            Splits.Add("TT", new[] { 0.0, 1.0 });
            Splits.Add("TOC", new[] { 0.0, 1.0 });
            Splits.Add("TSS", new[] { 0.0, 1.0 });
            Splits.Add("TriazineMSCorrInh", new[] { 0.0, 1.0 });
            Splits.Add("Tween20", new[] { 0.0, 1.0 });   //for Antifoam
            Splits.Add("Tween60", new[] { 0.0, 1.0 });
            Splits.Add("uOrgPO4", new[] { 0.0, 1.0 });
            Splits.Add("WhiteRustInh", new[] { 0.0, 1.0 });
            Splits.Add("DCCA", new[] { 0.0, 1.0 });
            Splits.Add("Bronopol", new[] { 0.0, 1.0 });
        } 

        private void InitializeStandardComponents()
        {
            // An empty Stream is created only to enumerate the species lists of its Conventional
            // and Nonconventional groups; none of its values are read.
            var s = new Stream();

            foreach (var spec in s.Conventional.AllSpecies.Concat(s.Nonconventional.AllSpecies))
            {
                // Neutral species get no entry here, so they are absent from Splits unless another
                // step names them.
                if (spec.Charge == 0)
                { continue; }

                //only +2/-2 species go through the membrane at the approximated ASP% rate
                //others have to be approximated by the ASP%
                var passage = (ASP[Percentage.Subunit.ratio] / Math.Min(2, Math.Abs(spec.Charge))) * Recovery[Percentage.Subunit.ratio];
                

                // The charge magnitude in the divisor is capped at 2. With ASP 2% (0.02) and
                // recovery 75% (0.75), a charge of ±1 gives 0.02 / 1 × 0.75 = 0.015, while ±2 or
                // ±3 gives 0.02 / 2 × 0.75 = 0.0075, stored as [0.0075, 0.9925]. Names already
                // present keep their earlier split.
                if (!Splits.ContainsKey(spec.ShortName))
                {
                    Splits.Add(spec.ShortName, new[] { passage, 1.0 - passage });
                }
            }
        }

        /// <summary>
        /// These four names take the recovery ratio directly, with no ASP factor: recovery 75%
        /// gives [0.75, 0.25]. They are added before the charged-species step, which never
        /// overwrites them.
        /// </summary>
        private void InitializeNoSaltPassage()
        {
            //no salt passage for these species
            //H2S, CH4, ClO2 
            Splits.Add("H2S", new[] { Recovery[Percentage.Subunit.ratio], 1.0 - Recovery[Percentage.Subunit.ratio] });
            Splits.Add("CH4", new[] { Recovery[Percentage.Subunit.ratio], 1.0 - Recovery[Percentage.Subunit.ratio] });
            Splits.Add("ClO2", new[] { Recovery[Percentage.Subunit.ratio], 1.0 - Recovery[Percentage.Subunit.ratio] });
            Splits.Add("Hydrazine", new[] { Recovery[Percentage.Subunit.ratio], 1.0 - Recovery[Percentage.Subunit.ratio] }); //added for Hydrazine in AE5
        }

        private void InitializeSpecialCases()
        {
            // With ASP 0.02 and recovery 0.75, altCalc is 0.015 and altCalcb is 0.985. CO3 uses
            // half of altCalc, 0.0075, while CO2 and FreeNH3 pass fully with [1.0, 0.0].
            var altCalc = ASP[Percentage.Subunit.ratio] * Recovery[Percentage.Subunit.ratio];
            var altCalcb = 1.0 - ASP[Percentage.Subunit.ratio] * Recovery[Percentage.Subunit.ratio];

            //all anions that targeted to dissolve into the permeate
            Splits.Add("CO3", new[] { altCalc / 2.0, 1.0 - altCalc / 2.0 });
            //no CO2/P ASP consideration
            Splits.Add("CO2", new[] { 1.0, 0.0 });
            Splits.Add("HCO3", new[] { altCalc, altCalcb });

            //will take care of H20 split after the solver is run
            Splits.Add("ResidualCarbonate", new[] { altCalc, altCalcb });
            Splits.Add("FreeH", new[] { altCalc, altCalcb });
            Splits.Add("ResidualH", new[] { altCalc, altCalcb });

            //no rejection for FreeNH3 
            Splits.Add("FreeNH3", new[] { 1.0, 0.0 });
            Splits.Add("ResidualNH3", new[] { altCalc, altCalcb });

            // The feed density converts each mass concentration to a molar concentration, so
            // carbon and hydrogen can be balanced in moles.
            Density density = mFeedWater.Calculated.Density;

            //CO2 is the remainder after CO3, HCO3 have been subtracted from total CO3
            MolarConcentration totalCO3 = mFeedWater.Conventional.TotalCO3.ToMolarConcentration(density);
            MolarConcentration bicarbonate = mFeedWater.Calculated.HCO3.ToMolarConcentration(density);
            MolarConcentration carbonate = mFeedWater.Calculated.CO3.ToMolarConcentration(density);
            MolarConcentration carbonDioxide = mFeedWater.Calculated.CO2.ToMolarConcentration(density);

            MolarConcentration totalH = mFeedWater.Conventional.H.ToMolarConcentration(density);
            MolarConcentration freeH = mFeedWater.Calculated.FreeHPlus.ToMolarConcentration(density);
            MolarConcentration totalNH3 = mFeedWater.Conventional.NH3.ToMolarConcentration(density);
            MolarConcentration freeNH3 = mFeedWater.Calculated.FreeNH3.ToMolarConcentration(density);

            //Remove ions that will go to the permeate. Remaining ions will be the Residual
            MolarConcentration totalResidualCO2 = totalCO3 - bicarbonate - carbonate - carbonDioxide;

            //get the concentration of carbonate that is associated with the selected permeates
            MolarConcentration carbonateAssociatedWithPermeate = carbonate * Splits["CO3"][0];
            //similarly for bicarbonate that gets lost to the permeate
            MolarConcentration bicarbonateAssociatedWithPermeate = bicarbonate * Splits["HCO3"][0];
            MolarConcentration carbonDioxideAssociatedWithPermeate = carbonDioxide * Splits["CO2"][0];

            // Residual carbon is total carbonate minus the three calculated carbon species, and it
            // passes at the ResidualCarbonate share.
            MolarConcentration residualCarbon = totalResidualCO2 * Splits["ResidualCarbonate"][0];
            MolarConcentration totalCarbonLostToWater =
                carbonateAssociatedWithPermeate + bicarbonateAssociatedWithPermeate + carbonDioxideAssociatedWithPermeate +
                residualCarbon;

            // TotalCO3 is overwritten with the combined permeate fraction when total carbonate
            // is present; otherwise the existing split is kept.
            if (totalCO3 > MolarConcentration.Zero)
            {
                // For example, take carbonate 0.1, bicarbonate 2, CO2 0.5 and total 3 mmol/L,
                // leaving a residual of 0.4. With the shares above, permeate carbon is 0.1 ×
                // 0.0075 + 2 × 0.015 + 0.5 × 1 + 0.4 × 0.015 = 0.53675, which gives about [0.1789,
                // 0.8211].
                Splits["TotalCO3"] = new[] { totalCarbonLostToWater / totalCO3, 1.0 - totalCarbonLostToWater / totalCO3 };
            }

            //mole balance belows are equivalent to charge balances
            MolarConcentration totalResidualH = totalH - freeH - bicarbonate - 2 * carbonDioxide;
            // Residual hydrogen removes from total H the free H, one H per bicarbonate and two per
            // CO2. The permeate side counts the same carriers with the same weights.
            MolarConcentration freeHAssociatedWithPermeate = freeH * Splits["FreeH"][0];
            MolarConcentration residualH = totalResidualH * Splits["ResidualH"][0];
            MolarConcentration totalHLostToWater = freeHAssociatedWithPermeate + bicarbonateAssociatedWithPermeate +
                                                   2 * carbonDioxideAssociatedWithPermeate + residualH;

            // This is assigned through the indexer, so it replaces any H entry the charged-species
            // step may have added. The ratio is totalHLostToWater over totalH.
            Splits["H"] = new[] { totalHLostToWater / totalH, 1.0 - totalHLostToWater / totalH };

            //H+/Free H+/Dissolved H+ is dynamic since it involves pH which varies 
            if (totalNH3 > MolarConcentration.Zero)
            {
                //NH3 is not being dose in system where source is RO product and hence no value.
                MolarConcentration totalResidualNH3 = totalNH3 - freeNH3;
                MolarConcentration freeNH3AssociatedWithPermeate = freeNH3 * Splits["FreeNH3"][0];
                MolarConcentration residualNH3 = totalResidualNH3 * Splits["ResidualNH3"][0];
                MolarConcentration totalNH3LostToWater = freeNH3AssociatedWithPermeate + residualNH3;

                // This entry is added only when the feed carries ammonia. Free NH3 passes fully
                // and the remainder passes at altCalc: with total 1, free 0.2 and altCalc 0.015,
                // the share is 0.2 + 0.8 × 0.015 = 0.212, stored as [0.212, 0.788].
                Splits.Add("NH3", new double[] { totalNH3LostToWater / totalNH3, 1.0 - totalNH3LostToWater / totalNH3 });
            }
            //this Is fine Then, H2O is Left as the mass balance Residual, as in Total Mass - Reject Mass = H2O
        }
    }
}
