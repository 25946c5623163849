/*
 * Counts conditions that reduce the effectiveness of the biocides in the tower water and maps the
 * count to a green or yellow result, or to red when no biocide is found. Solve first examines the
 * oxidizing side (hypochlorite, then products with a ClO2 equivalence factor, then BCDMH, TBR and
 * DCCA species), then each non-oxidizing biocide in turn, testing it against pH ceilings, ammonia
 * or amines, and sulfur products. Each problem increments a counter and appends a message to a
 * shared StringBuilder. Two flags set in the oxidizer step carry forward into the sulfur check and
 * the final no-biocide check.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;

namespace Bratero.Modeling.UnitOperation.Cwo.Microbio
{
    using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;
    /**************************************** M22 ****************************************/
    public class BiocideAntagonism : PerformanceMetric
    {
        #region constants

        /// <summary>
        /// Scale divisor; at 1.0 the scaled value equals the result value.
        /// </summary>
        private const double THRESH_HIGH = 1.0;
        private const double RESULT_GREEN = 1.0;
        private const double RESULT_YELLOW = 1.0 / 2;
        private const double RESULT_RED = 0.0;
        private const double PH_HIGH_WITH_BR = 8.0;
        /// <summary>
        /// pH ceilings per biocide; the chlorine ceiling is tested with &gt;= and the others with
        /// &gt;, so pH exactly 8.25 counts against chlorine, but pH exactly 8.5 does not count
        /// against DBNPA.
        /// </summary>
        private const double PH_HIGH_WITH_CL = 8.25;
        private const double PH_HIGH_WITH_AZOLE = 9.5;
        private const double PH_HIGH_WITH_GLUT = 10.0;
        private const double PH_HIGH_WITH_QUAT = 10.0;
        private const double PH_HIGH_WITH_DBNPA = 8.5;
        private const double PH_HIGH_WITH_BRONOPOL = 8.5;

        /// <summary>
        /// Ammonia above 0.5 ppm counts as an antagonist for hypochlorite and glutaraldehyde, as do
        /// reported ammonia or amine products.
        /// </summary>
        private static readonly Ammonia NH3_LIMIT = new Ammonia(0.5, SpeciesSubunit.Ppm);
        private static readonly Bromide BR_LIMIT = new Bromide(0.1, SpeciesSubunit.Ppm);
        private static readonly Isothiazolone BIOCIDE_EFFECTIVE_DOSAGE = new Isothiazolone(0.01, SpeciesSubunit.Ppm);
        #endregion

        public override int SortOrder { get { return 1; } }

        public BiocideAntagonism()
        {
        }

        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {

            ValidateInputs(towerWater, products, cwoData);

            var metricResult = new PerformanceMetricResult(
                MetricCategory.Microbio,
                Names.BiocideAntagonism,
                MetricModelID.BiocideAntagonism,
                Double.NaN);
            // Both flags start true and are cleared together only when no oxidizing biocide is
            // found; the first gates the sulfur-product problem, and the second, together with the
            // absence of bronopol, gates the early red return.
            bool has499BiocideProducts = true;
            bool has899BiocideProducts = true;
            int numProblemsFound = 0;
            System.Text.StringBuilder sbComments = new System.Text.StringBuilder(PerformanceMetric.DefaultStringBuilderCapacity);
            // pH is rounded once, and every ceiling below is compared against this rounded value.
            double pHRounded = RoundpH(towerWater.pH);
            if (towerWater.Conventional.OCl > Hypochlorite.Zero)
            {
                // Hypochlorite without a bromine biocide is checked for high pH and for ammonia or
                // amines, each counting as one problem.
                if (!HasBromineBiocide(products))
                {

                    if (pHRounded >= PH_HIGH_WITH_CL)
                    {
                        numProblemsFound++;
                        sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_HighPHwithCl, PH_HIGH_WITH_CL);
                    }
                    if ((towerWater.Conventional.NH3 > NH3_LIMIT) || cwoData.AmmoniaOrAmineProducts)
                    {
                        numProblemsFound++;
                        sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_NH3LowerEffect);
                    }
                }
                else
                {
                    // With bromine present, a note is added only when pH is at most 8 and none of
                    // slime, algae, sulfate-reducing bacteria, ammonia or amine products, or
                    // excess ammonia is present; this note does not count as a problem.
                    if (pHRounded <= 8 && !cwoData.PresenceOfSlime && !cwoData.PresenceOfAlgae && !cwoData.EvidenceOfSulfateReducingBacteria && !cwoData.AmmoniaOrAmineProducts && towerWater.Conventional.NH3 <= NH3_LIMIT)
                    {
                        sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_NoBromine);
                    }
                }
            }
            else if (products.Any((ProductInfo p) => { return p.ClO2EquivalenceFactor > 0; }))
            {
                sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_RecClO2);
            }
            else if (towerWater.Nonconventional.BCDMH <= Bratero.Modeling.Species.BCDMH.Zero &&
                     towerWater.Nonconventional.TBR_991 <= Bratero.Modeling.Species.TBR_991.Zero &&
                     towerWater.Nonconventional.TBR_960 <= Bratero.Modeling.Species.TBR_960.Zero &&
                     towerWater.Nonconventional.DCCA <= Bratero.Modeling.Species.DCCA.Zero)
            {
                numProblemsFound++;
                sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_NoOxBiocide);
                has499BiocideProducts = false;
                has899BiocideProducts = false;
            }

            // Sulfur products count against the oxidizer unless the no-oxidizer case above
            // applied.
            if (has499BiocideProducts && cwoData.SulfurSourProducts)
            {
                numProblemsFound++;
                sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_RedSulfurOx);
            }

            // Isothiazolone is detected from the product list, while the other non-oxidizing
            // biocides below are detected from their concentrations in the stream.
            if (HasIsothiazolone(products))
            {
                if (cwoData.SulfurSourProducts)
                {
                    numProblemsFound++;
                    sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_ReducedSulfur);
                }

                if (pHRounded > PH_HIGH_WITH_AZOLE)
                {
                    numProblemsFound++;
                    sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_HighPHwithAzole, PH_HIGH_WITH_AZOLE);
                }
            }
            if (towerWater.Nonconventional.Glutaraldehyde > Bratero.Modeling.Species.Glutaraldehyde.Zero)
            {
                if (cwoData.AmmoniaOrAmineProducts || towerWater.Conventional.NH3 > NH3_LIMIT)
                {
                    numProblemsFound++;
                    sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_AmineDeact);
                }
                if (pHRounded > PH_HIGH_WITH_GLUT)
                {
                    numProblemsFound++;
                    sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_HighPHwithGlut, PH_HIGH_WITH_GLUT);
                }
            }
            if (towerWater.Nonconventional.DBNPA > Bratero.Modeling.Species.DBNPA.Zero)
            {
                if (cwoData.SulfurSourProducts)
                {
                    numProblemsFound++;
                    sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_SulfurDBNPA);
                }
                if (pHRounded > PH_HIGH_WITH_DBNPA)
                {
                    numProblemsFound++;
                    sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_HighPHwithDBNPA, PH_HIGH_WITH_DBNPA);
                }
            }
            // Quats (DABDMAC or polyquat) count one problem if any of the listed HSP or HCP
            // species is present, and a second if pH is above 10.
            if (towerWater.Nonconventional.DABDMAC > Dialkylbenzyldimethylammonium.Zero || towerWater.Nonconventional.Polyquat > PolyDADMAC.Zero)
            {
                if (towerWater.Nonconventional.HSP1 > HSP1.Zero
                    || towerWater.Nonconventional.tagHSP1 > TagHSP1.Zero
                    || towerWater.Nonconventional.HSP2 > HSP2.Zero
                    || towerWater.Nonconventional.tagHSP2 > TagHSP2.Zero
                    || towerWater.Nonconventional.tagHCP > TagHCP.Zero)
                {
                    numProblemsFound++;
                    sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_QuantPrecip);
                }
                if (pHRounded > PH_HIGH_WITH_QUAT)
                {
                    numProblemsFound++;
                    sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_HighPHwithQuat, PH_HIGH_WITH_QUAT);
                }
            }
            // Bronopol skips the no-biocide exit; without bronopol and with no oxidizer, the
            // method returns red at once, discarding the count and messages collected above, even
            // when other non-oxidizing biocides were found.
            if (towerWater.Nonconventional.Bronopol > Bronopol.Zero)
            {
                if (pHRounded > PH_HIGH_WITH_BRONOPOL)
                {
                    numProblemsFound++;
                    sbComments.AppendFormat(ci, Resources.PM_BiocideAntagonism_HighPHwithBronopol, PH_HIGH_WITH_BRONOPOL);
                }
            }
            else if (!has899BiocideProducts)
            {
                metricResult.ResultValue = RESULT_RED;
                metricResult.ResultColor = MetricColor.Red;
                metricResult.Recommendation = Resources.PM_BiocideAntagonism_NoBiocide;
                metricResult.ScaledResultValue = (double)metricResult.ResultValue / THRESH_HIGH;
                return metricResult;
            }

            // The default recommendation is the problem-count message; it is replaced or extended
            // below.
            metricResult.Recommendation = string.Format(ci, Resources.PM_BiocideAntagonism_ProblemCount, numProblemsFound);

            // With zero problems the result is green, and any collected notes (the bromine or ClO2
            // note) replace the count message; with one or more problems, for example two, the
            // result is yellow at 0.5 and the messages are formatted into the dosage text after
            // the count.
            if (numProblemsFound == 0)
            {
                if (sbComments.Length > 0)
                {
                    metricResult.Recommendation = sbComments.ToString();
                }
                metricResult.ResultColor = MetricColor.Green;
                metricResult.ResultValue = RESULT_GREEN;
            }
            else
            {
                metricResult.ResultColor = MetricColor.Yellow;
                metricResult.ResultValue = RESULT_YELLOW;
                metricResult.Recommendation = metricResult.Recommendation + string.Format(ci, Resources.PM_BiocideAntagonism_IncDosage, sbComments);
            }

            metricResult.ScaledResultValue = (double)metricResult.ResultValue / THRESH_HIGH;
            return metricResult;
        }


        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            return true;
        }
    }
}
