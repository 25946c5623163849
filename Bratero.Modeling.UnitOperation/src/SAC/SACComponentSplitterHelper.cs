using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.SAC
{
    /// <summary>
    /// Helper class to handle SAC InSitu Component splits 
    /// </summary>
    public class SACComponentSplitterHelper
    {
        private Stream mFeedStream;

        /// <summary>
        /// Constructor that initializes the component splitter class with a feed stream and split ratios
        /// </summary>
        /// <param name="recovery">The effluent split fraction</param>
        /// <param name="naSplitRatio">The fraction of Na+ removed out of total cations</param>
        /// <param name="feedStream">Feed stream for the unit</param>
        /// <param name="caSplitRatio">The fraction of Ca+ removed out of total cations</param>
        public SACComponentSplitterHelper(Percentage recovery, Percentage naSplitRatio, Percentage caSplitRatio, Stream feedStream)
        {
            Recovery = recovery;
            NaSplitRatio = naSplitRatio;
            mFeedStream = feedStream;
            CaSplitRatio = caSplitRatio;
            Splits = new Dictionary<string, double[]>();

            // Each species name may be added only once, because Dictionary.Add throws on a
            // duplicate; the three initializers must keep disjoint name sets.
            InitializeCationsUsingNa();
            InitializeCationsUsingCa();
            InitializeComponentWithTotalRemoval();
        }

        /// <summary>
        /// The dictionary of species splits for this unit of type
        /// </summary>
        public Dictionary<string, double[]> Splits { get; set; }

        private Percentage Recovery { get; set; }

        private Percentage NaSplitRatio { get; set; }

        private Percentage CaSplitRatio { get; set; }

        /// <summary>
        /// These species get a zero first fraction, so none of them appear in the first outlet
        /// whatever the recovery.
        /// </summary>
        private void InitializeComponentWithTotalRemoval()
        {
            // Al, TSS, Fe3 and the like go entirely to the second outlet
            Splits.Add("Al", new double[] { 0, 1 });
            Splits.Add("Ce", new double[] { 0, 1 });
            Splits.Add("Cr", new double[] { 0, 1 });
            Splits.Add("Fe3", new double[] { 0, 1 });
            Splits.Add("Ti", new double[] { 0, 1 });
            Splits.Add("TSS", new double[] { 0, 1 });
            Splits.Add("SusBOD5", new double[] { 0, 1 });
            Splits.Add("SusCOD", new double[] { 0, 1 });
            Splits.Add("FOG", new double[] { 0, 1 });
        }

        private void InitializeCationsUsingCa()
        {
            // Divide cation splits based on ratio and recovery to the effluent
            double effluentSplit = CaSplitRatio[Percentage.Subunit.ratio] * Recovery[Percentage.Subunit.ratio];
            double regenSplit = 1 - effluentSplit;

            Splits.Add("Ca", new double[] { effluentSplit, regenSplit });
            Splits.Add("Be", new double[] { effluentSplit, regenSplit });
            Splits.Add("Ba", new double[] { effluentSplit, regenSplit });
            Splits.Add("Co", new double[] { effluentSplit, regenSplit });
            Splits.Add("Cu", new double[] { effluentSplit, regenSplit });
            Splits.Add("Fe2", new double[] { effluentSplit, regenSplit });
            Splits.Add("Pb", new double[] { effluentSplit, regenSplit });
            Splits.Add("Mg", new double[] { effluentSplit, regenSplit });
            Splits.Add("Mn", new double[] { effluentSplit, regenSplit });
            Splits.Add("Ni", new double[] { effluentSplit, regenSplit });
            Splits.Add("Sr", new double[] { effluentSplit, regenSplit });
            Splits.Add("Zn", new double[] { effluentSplit, regenSplit });
        }

        /// <summary>
        /// Na, the other monovalent cations, TKN and total ammonia all share the Na ratio rather
        /// than having their own.
        /// </summary>
        private void InitializeCationsUsingNa()
        {
            // Divide cation splits based on ratio and recovery to the effluent
            double effluentSplit = NaSplitRatio[Percentage.Subunit.ratio] * Recovery[Percentage.Subunit.ratio];
            double regenSplit = 1 - effluentSplit;

            Splits.Add("Na", new double[] { effluentSplit, regenSplit });
            Splits.Add("Li", new double[] { effluentSplit, regenSplit });
            Splits.Add("K", new double[] { effluentSplit, regenSplit });
            Splits.Add("Rb", new double[] { effluentSplit, regenSplit });
            Splits.Add("Ag", new double[] { effluentSplit, regenSplit });
            Splits.Add("TKN", new double[] { effluentSplit, regenSplit });
            Splits.Add("TotalAmmonia", new double[] { effluentSplit, regenSplit });
        }
    }
}
