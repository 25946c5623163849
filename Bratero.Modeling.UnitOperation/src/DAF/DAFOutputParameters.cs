using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.DAF
{
    /// <summary>
    /// Model Output parameters
    /// </summary>
    public class DAFOutputParameters
    {
        /// <summary>
        /// Contains details about the feed stream
        /// </summary>
        public Stream FeedStream { get; set; }
        /// <summary>
        /// Calculated Recycle ratio for the simulation
        /// </summary>
        public Percentage RecycleRatio { get; set; }
        /// <summary>
        /// Output TSS of water which is expected to go to effluent
        /// </summary>
        public TotalSuspendedSolids EffluentTSS { get; set; }
        /// <summary>
        /// Calculated depth of Float layer
        /// </summary>
        public Length FloatLayerThickness { get; set; }
        /// <summary>
        /// Output TSS captured out of sedimentation bed
        /// </summary>
        public Percentage TSSCaptureEfficiency { get; set; }
        /// <summary>
        /// Output BOD captured out of sedimentation bed
        /// </summary>
        public Percentage BODCaptureEfficiency { get; set; }
        /// <summary>
        /// Calculated Residence time for reaction or DAF Tank
        /// </summary>
        public Time ReactionZoneResidenceTime { get; set; }
        /// <summary>
        /// Calculated Rise Rate for the reaction zone
        /// </summary>
        public Velocity RiseRateForReactionZone { get; set; }
        /// <summary>
        /// Calculated Rise rate for Saturation tank or recycling process within DAF tank
        /// </summary>
        public Velocity RiseRateForSaturator { get; set; }
        /// <summary>
        /// Calculated pH product dosage
        /// </summary>
        public Dosage pHProductDosage { get; set; }
        /// <summary>
        /// Calculated pH product usage
        /// </summary>
        public MassRate pHProductUsage { get; set; }
        /// <summary>
        /// Calculated TSS of Out floc and sludge from sedimentation bed
        /// </summary>
        public TotalSuspendedSolids SludgeTSS { get; set; }
    }
}
