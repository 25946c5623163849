/*
 * Builds a table of two-way split fractions for a feed stream, keyed by species short name, where
 * each entry holds a first fraction and its complement. The constructor stores recovery, silica
 * ratio and feed, creates the table, then fills it once. Anion rules run first, then fixed
 * entries, then silica, so later assignments replace earlier ones.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;

using System.Collections.Generic;
using System.Linq;


namespace Bratero.Modeling.UnitOperation.SBA
{
    public class SBAComponentSplitterHelper
    {
        Stream mFeedStream;
        /// <summary>
        /// Listed anions get a first fraction of zero; P3O10 and OrgPO4 are also in this list and
        /// are assigned again further down.
        /// </summary>
        List<string> AnionsWithTotalRemoval = new List<string>() { "HCO3", "CO3", "Chlorate", "SO4", "SO3", "OH", "TP", "PO4", "P3O10", "OrgPO4"};

        public SBAComponentSplitterHelper(Percentage recovery, Percentage siSplitRatio, Stream feedStream)
        {
            Recovery = recovery;
            SiSplitRatio = siSplitRatio;
            mFeedStream = feedStream;

            // Must exist before InitializeSpeciesSplit runs, because that method only adds to it.
            Splits = new Dictionary<string, double[]>();

            InitializeSpeciesSplit();
        }

        public Dictionary<string, double[]> Splits { get; set; }

        private Percentage Recovery { get; set; }

        private Percentage SiSplitRatio { get; set; }

        private void InitializeSpeciesSplit()
        {

            foreach (Species.ISpecies species in mFeedStream.Conventional.AllSpecies.Where(a => a.Type == Species.SpeciesType.Anion && AnionsWithTotalRemoval.Contains(a.ShortName)))
            {
                Splits.Add(species.ShortName, new double[] { 0, 1 });
            }

            // Anions outside the list get an entry only when their mass fraction is positive;
            // anions with zero fraction are left out of the table.
            foreach (Species.ISpecies species in mFeedStream.Conventional.AllSpecies.Where(a => a.Type == Species.SpeciesType.Anion && !AnionsWithTotalRemoval.Contains(a.ShortName)))
            {
                if (species[Species.SpeciesSubunit.MassFraction] > 0)
                {
                    MassRate SpeciesMassRate = new MassRate(species[Species.SpeciesSubunit.MassFraction] * mFeedStream.MassRate[MassRate.Subunit.kilogram_per_second], MassRate.Subunit.kilogram_per_second);
                    MassRate TVOCRate = Recovery[Percentage.Subunit.ratio] * mFeedStream.MassRate;

                    // Mass fraction and recovery cancel out. With fraction 0.002, feed 10 kg/s and
                    // recovery 0.9: 0.0001 times 0.02 over 9 is 2.22e-7, divided by 0.002 is
                    // 1.11e-4, and times 0.9 is 0.0001. Any positive fraction with nonzero
                    // recovery gives 0.0001.
                    double split = (0.0001 * SpeciesMassRate[MassRate.Subunit.kilogram_per_second] / TVOCRate[MassRate.Subunit.kilogram_per_second]) / species[Species.SpeciesSubunit.MassFraction] * Recovery[Percentage.Subunit.ratio];
                    double residual = 1 - split;
                    Splits.Add(species.ShortName, new double[] { split, residual });
                }
            }

            // Add throws if the key already exists, so the anion loops must not have produced
            // these names. The indexer lines below replace any existing entry instead.
            Splits.Add("TSS", new double[] { 0, 1 });
            Splits.Add("SusBOD5", new double[] { 0, 1 });
            Splits.Add("SusCOD", new double[] { 0, 1 });
            Splits.Add("FOG", new double[] { 0, 1 });
            Splits.Add("HexametaPO4", new double[] { 0, 1 });
            Splits["P3O10"] = new double[] { 0, 1 };
            Splits["P2O7"] = new double[] { 0, 1 };
            Splits.Add("metaPO4", new double[] { 0, 1 });
            Splits["OrgPO4"] = new double[] { 0, 1 };
            Splits.Add("HEDP", new double[] { 0, 1 });
            Splits.Add("PSO", new double[] { 0, 1 });
            Splits.Add("PBTC", new double[] { 0, 1 });
            Splits.Add("PAPEMP", new double[] { 0, 1 });
            Splits.Add("HPA", new double[] { 0, 1 });
            Splits.Add("TEAP", new double[] { 0, 1 });
            Splits.Add("HMDTMP", new double[] { 0, 1 });

            // For example, ratio 0.5 and recovery 0.9 give 0.45 and a residual of 0.55; the
            // indexer replaces any SiO2 entry made by the anion loops.
            double split1 = SiSplitRatio[Percentage.Subunit.ratio] * Recovery[Percentage.Subunit.ratio];
            double residual1 = 1 - split1;
            Splits["SiO2"] = new double[] { split1, residual1 };
        }
    }
}
