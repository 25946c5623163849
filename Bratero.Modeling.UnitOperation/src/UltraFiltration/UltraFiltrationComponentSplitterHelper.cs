namespace Bratero.Modeling.UnitOperation.UltraFiltration
{
    using System.Collections.Generic;
    using Bratero.Modeling.Data.Entity.Products;
    using Bratero.Modeling.Species;
    using Bratero.Modeling.Streams;
    using Product = Bratero.Modeling.Streams.Product;
    using Velrirel.Numerics.SI;

    /// <summary>
    /// Helps with splitting different component with UF.
    /// </summary>
    public class UltraFiltrationComponentSplitterHelper
    {
        private Stream mFeedStream;

        /// <summary>
        /// Initializes a new instance of the <see cref="UltraFiltrationComponentSplitterHelper"/> class.
        /// </summary>
        /// <param name="recovery">The recovery.</param>
        /// <param name="filtrateTSS">Filtrate TSS</param>
        /// <param name="feedStream">The feed stream.</param>
        /// <param name="tssRemovalEfficiency">The TSS removal efficiency.</param>
        public UltraFiltrationComponentSplitterHelper(Percentage recovery, TotalSuspendedSolids filtrateTSS, Stream feedStream, Percentage tssRemovalEfficiency)
        {
            Recovery = recovery;
            FiltrateTSS = filtrateTSS;
            this.mFeedStream = feedStream;
            TSSRemovalEfficiency = tssRemovalEfficiency;
            Splits = new Dictionary<string, double[]>();
            InitializeSolids();
        }

        /// <summary>
        /// Gets or sets the two streams splits for each material.
        /// </summary>
        /// <value>
        /// The splits.
        /// </value>
        public Dictionary<string, double[]> Splits { get; set; }

        /// <summary>
        /// Gets or sets the recovery.
        /// </summary>
        /// <value>
        /// The recovery.
        /// </value>
        public Percentage Recovery { get; set; }

        /// <summary>
        /// Gets or sets filtrate TSS.
        /// </summary>
        public TotalSuspendedSolids FiltrateTSS { get; set; }

        /// <summary>
        /// Gets or sets TSS removal efficiency.
        /// </summary>
        public Percentage TSSRemovalEfficiency { get; set; }

        /// <summary>
        /// Builds the filtrate and retentate split fractions for solids; each pair sums to 1 so
        /// mass is conserved.
        /// </summary>
        private void InitializeSolids()
        {
            // Filtrate fraction of solids is (1 - efficiency) * recovery; with efficiency 0.99 and
            // recovery 0.9 that is 0.01 * 0.9 = 0.009, so 0.991 stays in the retentate.
            var tssRemoval = (1 - TSSRemovalEfficiency[Percentage.Subunit.ratio]) * Recovery[Percentage.Subunit.ratio];
            var retentateSolidsFlow = 1 - tssRemoval;

            // Keys must match species short names, because GetSpeciesSplitFractions looks them up
            // by ShortName.
            Splits.Add("TSS", new double[] { tssRemoval, retentateSolidsFlow });

            // Suspended BOD5 and COD follow the same split as TSS.
            Splits.Add("SusBOD5", new double[] { tssRemoval, retentateSolidsFlow });
            Splits.Add("SusCOD", new double[] { tssRemoval, retentateSolidsFlow });
                
            // Special handling for FOG since we do not accumulate FOG.
            // So filtrate flow = 0 rest goes to retentate
            Splits.Add("FOG", new double[] { 0, 1 });
        }
    }
}
