namespace Bratero.Modeling.UnitOperation.UltraFiltration
{
    using Bratero.Modeling.Species;
    using Bratero.Modeling.Streams;
    using Bratero.Modeling.UnitOperation.Utilities.Json;
    using Velrirel.Numerics.SI;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Attributes for <see cref="UltraFiltrationModel"/> unit operation.
    /// </summary>
    public class UltraFiltrationParameters
    {
        /// <summary>
        /// Gets or sets the pH setpoint.
        /// </summary>
        public double pHSetpoint { get; set; }

        /// <summary>
        /// Gets or sets the pH product name.
        /// </summary>
        public string pHProductName
        {
            // Empty or null turns off pH adjustment; otherwise it must match a product name or
            // Solve fails.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the recovery.
        /// </summary>
        /// <value>
        /// The recovery.
        /// </value>
        public Percentage Recovery
        {
            // Fraction of the feed sent to the filtrate, given in Unit subunits from 0 to 1.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets feed flow rate.
        /// </summary>
        public VolumeRate FeedFlowRate { get; set; }

        /// <summary>
        /// Gets or sets filtrate TSS.
        /// </summary>
        public TotalSuspendedSolids FiltrateTSS { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets pump efficiency.
        /// </summary>
        public Percentage PumpEfficiency { get; set; }

        /// <summary>
        /// Gets or sets motor efficiency.
        /// </summary>
        public Percentage MotorEfficiency { get; set; }

        /// <summary>
        /// Gets or sets average feed water pressure.
        /// </summary>
        public Pressure AverageFeedPressure { get; set; }

        /// <summary>
        /// Gets or sets TSS Removal Efficiency for given dosing level.
        /// </summary>
        public Percentage TSSRemovalEfficiency { get; set; }

        /// <summary>
        /// Returns a member-wise copy, so a cloned model can change its own values.
        /// </summary>
        internal UltraFiltrationParameters Clone() => (UltraFiltrationParameters)MemberwiseClone();
    }
}
