namespace Bratero.Modeling.UnitOperation.UltraFiltration
{
    using Bratero.Modeling.Species;
    using Bratero.Modeling.Streams;
    using Velrirel.Numerics.SI;

    /// <summary>
    /// Filled by UltraFiltrationModel.Solve; the pH product fields, Converged and Iterations are
    /// set only when pH dosing runs, and TSSRemovalEfficiency is never set there.
    /// </summary>
    public class UltrafiltrationModelOutput
    {
        /// <summary>
        /// Gets or sets the solids removal.
        /// </summary>
        /// <value>
        /// The solids removal.
        /// </value>
        public MassRate SolidsRemoval
        {
            // Mass rate of suspended solids leaving in the retentate.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the filtrate flow rate.
        /// </summary>
        /// <value>
        /// The filtrate flow rate.
        /// </value>
        public VolumeRate FiltrateFlowRate
        {
            // Volume rate of the filtrate stream, read after speciation by H.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the retentate flow rate.
        /// </summary>
        /// <value>
        /// The retentate flow rate.
        /// </value>
        public VolumeRate RetentateFlowRate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the pH product dosage.
        /// </summary>
        /// <value>
        /// The pH product dosage.
        /// </value>
        public Dosage pHProductDosage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the pH product usage.
        /// </summary>
        /// <value>
        /// The pH product usage.
        /// </value>
        public MassRate pHProductUsage
        {
            // Product mass rate that met the pH setpoint.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets modified feed stream after pH correction.
        /// </summary>
        public Stream FeedStream
        {
            // Captured before the non-pH products are mixed in.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets specific energy consumption.
        /// </summary>
        public SpecificEnergyConsumption SpecificEnergyConsumption
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets TSS Removal Efficiency for given dosing level.
        /// </summary>
        public Percentage TSSRemovalEfficiency { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="UltrafiltrationModelOutput"/> is converged.
        /// </summary>
        /// <value>
        ///   <c>true</c> if converged; otherwise, <c>false</c>.
        /// </value>
        public bool Converged
        {
            // Stays false when no pH dosing was done.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the iterations.
        /// </summary>
        /// <value>
        /// The iterations.
        /// </value>
        public int Iterations
        {
            // Number of outer dosing iterations used, whether or not they converged.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets TSS in the filtrate.
        /// </summary>
        public TotalSuspendedSolids FiltrateTSS { get; set; }

        /// <summary>
        /// Gets or sets SBOD in the filtrate.
        /// </summary>
        public SuspendedBiologicalOxygenDemand5Day FiltrateSBOD { get; set; }
    }
}
