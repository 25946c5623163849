/*
 * Holds the inputs and results of a DAF calculation as settable properties. The circular and
 * rectangular models write their results back into this same object. Which properties are read and
 * which are overwritten therefore depends on CalculationMode. The parameterless constructor sets
 * nothing, so quantities start at whatever defaults their types give until a caller fills them.
 */
using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.DAF
{
    public class DAFParameters
    {
        #region Key Input Parameters
        public double pHSetpoint { get; set; }
        public string pHProductName { get; set; }
        /// <summary>
        /// Given in dimensions mode; derived in hydraulic loading and effluent TSS modes.
        /// </summary>
        public Percentage RecycleRatio { get; set; }
        public MassRate InletMassRate { get; set; }
        public Percentage Recovery { get; set; }
        public Area SaturatorCrossSectionalArea { get; set; }
        public Volume WaterVolumeInSaturator { get; set; }
        public Percentage WaterLevelToBeMaintained { get; set; }
        public Time RetentionTimeInSaturator { get; set; }
        /// <summary>
        /// Given in effluent TSS mode, overwritten in capture efficiency mode, derived otherwise;
        /// the final check in both models can replace it with the feed TSS.
        /// </summary>
        public TotalSuspendedSolids EffluentTSS { get; set; }
        public Velrirel.Numerics.SI.MassRate RecycleMassRate { get; set; }
        public Velrirel.Numerics.SI.MassRate TotalUnitMassRate { get; set; }
        public Time ReactionZoneResidenceTime { get; set; }
        public Length ReactionZoneDiameter { get; set; }
        public Length ReactionZoneDepth { get; set; }
        public Area ReactionZoneArea { get; set; }
        public Area CrossFlowArea { get; set; }
        public Velocity CrossFlowVelocityForFloatationZone { get; set; }
        public Length CrossFlowDepth { get; set; }
        public Area FloatationZoneArea { get; set; }
        public Length FloatLayerThickness { get; set; }
        public Length OutsideTankDiameter { get; set; }
        public Length TotalTankDepthAtCentre { get; set; }
        public Percentage TSSCaptureEfficiency { get; set; }
        public Length BottomSludgeStorage { get; set; }
        public Dosage AirMassConcentrationInFeed { get; set; }
        public Dosage ABySRatio { get; set; }
        public Velocity RiseRateForReactionZone { get; set; }
        public Velocity RiseRateForSaturator { get; set; }
        public IEnumerable<PrecipitationParameters> SpeciesToPrecipitate { get; set; }
        public Percentage SaturatorTransferEfficiency { get; set; }
        public Pressure MaximumSaturatorPressure { get; set; }
        public Length SaturatorDiameter { get; set; }
        public Length TotalSaturatorHeight { get; set; }
        public Length WaterDepth { get; set; }
        #endregion
        /// <summary>
        /// Values other than the four handled make both models leave every property unchanged.
        /// </summary>
        public DAFCalculationMode CalculationMode { get; set; }
        public MassFlux SolidsLoadingForFloatationZone { get; set; }
        /// <summary>
        /// Plain ratio of length to width; the rectangular width is √(area / ratio), and the length
        /// is width × ratio.
        /// </summary>
        public double LengthToWidthRatio { get; set; }
        public Length FloatationZoneWidth { get; set; }
        public Length FloatationZoneLength { get; set; }
        public Length FloatationTankSideDepth { get; set; }
        public Length ReactionZoneLength { get; set; }
        public Length ClearanceBottomOfFloatLayerToDividingWall { get; set; }
        public Velocity RiseRateForFloatationZone { get; set; }

        #region Constructor
        public DAFParameters()
        {

        }
        #endregion
    }
}
