/*
 * Sizes a rectangular dissolved-air flotation unit with the same four-mode dispatch on
 * Parameters.CalculationMode, reading and writing the shared Parameters object. Each routine first
 * fixes the flow balance. It then lays out the flotation zone as a rectangle with a given
 * length-to-width ratio, and the reaction zone shares the flotation zone width. The routines
 * receive the messages list, and CalculateTSSCaptureEfficiency runs last in each of the four
 * modes. It adds a warning whenever it clamps the effluent TSS to the feed. PostSolveProcess then
 * copies the reaction zone residence time into Output.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.DAF
{
    public class DAFModelRectangular : DAFBaseModel
    {
        public DAFModelRectangular(UnitModel original) : base(original)
        {
        }

        public DAFModelRectangular(string Id, DAFParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products) : base(Id, parameters, controlLoops, products)
        {
        }

        /// <summary>
        /// Builds a new DAFModelRectangular through the copy constructor, so the clone keeps the
        /// rectangular override of CalculateDAF.
        /// </summary>
        protected internal override UnitModel DeepClone()
        {
            return new DAFModelRectangular(this);
        }

        /// <summary>
        /// Calls the base first, then publishes ReactionZoneResidenceTime, which each of the four
        /// modes derives, to Output.
        /// </summary>
        protected internal override void PostSolveProcess(bool diagramSolved)
        {
            base.PostSolveProcess(diagramSolved);
            Output.ReactionZoneResidenceTime = Parameters.ReactionZoneResidenceTime;
        }

        /// <summary>
        /// Modes outside the four cases leave Parameters untouched and add no message.
        /// </summary>
        protected override void CalculateDAF(Dosage solubility, Stream feedStream, List<Message> messages)
        {
            switch (Parameters.CalculationMode)
            {
                case DAFCalculationMode.HydraulicLoading:
                    DAFCalculationsHydraulicLoading(solubility, feedStream, messages);
                    break;
                case DAFCalculationMode.TSSCaptureEfficiency:
                    DAFCalculationsTSSEfficiency(solubility, feedStream, messages);
                    break;
                case DAFCalculationMode.EffluentTSS:
                    DAFCalculationsEffluentTSS(solubility, feedStream, messages);
                    break;
                case DAFCalculationMode.Dimensions:
                    DAFCalculationDimensions(solubility, feedStream, messages);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hydraulic loading mode sizes the flotation zone area from total flow and
        /// RiseRateForFloatationZone, splits it into width and length by LengthToWidthRatio, and
        /// gives the reaction zone the length its rise rate needs across that same width, so the
        /// width must come before the reaction zone length and residence time.
        /// </summary>
        void DAFCalculationsHydraulicLoading(Dosage solubility, Stream feedStream, List<Message> messages)
        {
            Parameters.RecycleRatio = GetRecycleRatio(Parameters.AirMassConcentrationInFeed, solubility, Parameters.SaturatorTransferEfficiency);
            Parameters.RecycleMassRate = GetRecycleMassRate(Parameters.InletMassRate, Parameters.RecycleRatio);
            Parameters.TotalUnitMassRate = GetTotalUnitMassRate(Parameters.InletMassRate, Parameters.RecycleMassRate);
            Parameters.ABySRatio = GetABySRatio(Parameters.AirMassConcentrationInFeed, Parameters.TotalUnitMassRate, Parameters.InletMassRate);
            // Zero feed TSS skips the air-to-solids correlation; CalculateTSSCaptureEfficiency
            // then sets EffluentTSS to zero and adds the warning.
            if (feedStream.Calculated.TotalTSS != TotalSuspendedSolids.Zero)
            {
                Parameters.EffluentTSS = GetEffluentTSS(Parameters.ABySRatio);
            }

            Parameters.FloatationZoneArea = GetFloatationZonearea(Parameters.TotalUnitMassRate, feedStream.Calculated.Density, Parameters.RiseRateForFloatationZone);
            Parameters.FloatationZoneWidth = GetFloatationZoneWidth(Parameters.FloatationZoneArea, Parameters.LengthToWidthRatio);
            Parameters.FloatationZoneLength = GetFloatationZoneLength(Parameters.FloatationZoneWidth, Parameters.LengthToWidthRatio);
            Parameters.ReactionZoneLength = GetReactionZoneLength(Parameters.TotalUnitMassRate, feedStream.Calculated.Density, Parameters.RiseRateForReactionZone, Parameters.FloatationZoneWidth);
            Parameters.ReactionZoneResidenceTime = GetReactionZoneResidenceTime(Parameters.FloatationTankSideDepth, Parameters.FloatationZoneWidth, Parameters.ReactionZoneLength, Parameters.TotalUnitMassRate, feedStream.Calculated.Density);
            Parameters.RiseRateForSaturator = GetRiseRateForSaturator(Parameters.RecycleMassRate, feedStream.Calculated.Density, Parameters.SaturatorCrossSectionalArea);
            Parameters.RetentionTimeInSaturator = GetRetentionTimeInSaturator(Parameters.WaterVolumeInSaturator, feedStream.Calculated.Density, Parameters.RecycleMassRate);
            CalculateTSSCaptureEfficiency(feedStream, messages);

        }

        /// <summary>
        /// Capture efficiency mode converts the efficiency into a target effluent TSS and reuses
        /// the effluent TSS routine in full, including its warning.
        /// </summary>
        void DAFCalculationsTSSEfficiency(Dosage solubility, Stream feedStream, List<Message> messages)
        {
            Parameters.EffluentTSS = GetEffluentTSS(feedStream.Calculated.TotalTSS, Parameters.TSSCaptureEfficiency);
            DAFCalculationsEffluentTSS(solubility, feedStream, messages);
        }

        /// <summary>
        /// Effluent TSS mode takes the air-to-solids ratio from the target effluent and the recycle
        /// from the saturator water volume and retention time. It builds the recycle ratio from
        /// that recycle, and the feed air concentration from solubility, transfer efficiency and
        /// that ratio. The layout then follows the hydraulic loading steps.
        /// </summary>
        void DAFCalculationsEffluentTSS(Dosage solubility, Stream feedStream, List<Message> messages)
        {
            Parameters.ABySRatio = GetABySRatio(Parameters.EffluentTSS);
            Parameters.RecycleMassRate = GetRecycleMassRate(Parameters.WaterVolumeInSaturator, feedStream.Calculated.Density, Parameters.RetentionTimeInSaturator);
            Parameters.TotalUnitMassRate = GetTotalUnitMassRate(Parameters.InletMassRate, Parameters.RecycleMassRate);
            Parameters.RecycleRatio = GetRecycleRatio(Parameters.RecycleMassRate, Parameters.InletMassRate);
            Parameters.AirMassConcentrationInFeed = GetAirMassConcentrationInFeed(solubility, Parameters.SaturatorTransferEfficiency, Parameters.RecycleRatio);
            Parameters.FloatationZoneArea = GetFloatationZonearea(Parameters.TotalUnitMassRate, feedStream.Calculated.Density, Parameters.RiseRateForFloatationZone);
            Parameters.FloatationZoneWidth = GetFloatationZoneWidth(Parameters.FloatationZoneArea, Parameters.LengthToWidthRatio);
            Parameters.FloatationZoneLength = GetFloatationZoneLength(Parameters.FloatationZoneWidth, Parameters.LengthToWidthRatio);
            Parameters.ReactionZoneLength = GetReactionZoneLength(Parameters.TotalUnitMassRate, feedStream.Calculated.Density, Parameters.RiseRateForReactionZone, Parameters.FloatationZoneWidth);
            Parameters.ReactionZoneResidenceTime = GetReactionZoneResidenceTime(Parameters.FloatationTankSideDepth, Parameters.FloatationZoneWidth, Parameters.ReactionZoneLength, Parameters.TotalUnitMassRate, feedStream.Calculated.Density);
            Parameters.RiseRateForSaturator = GetRiseRateForSaturator(Parameters.RecycleMassRate, feedStream.Calculated.Density, Parameters.SaturatorCrossSectionalArea);
            CalculateTSSCaptureEfficiency(feedStream, messages);
        }
        /// <summary>
        /// Recomputes efficiency only when the feed has solids and the effluent is below it;
        /// otherwise the effluent is set to the feed TSS, efficiency keeps its previous value and a
        /// warning is added, which also happens for a zero-TSS feed.
        /// </summary>
        void CalculateTSSCaptureEfficiency(Stream feedStream, List<Message> messages)
        {
            if (feedStream.Calculated.TotalTSS != TotalSuspendedSolids.Zero && feedStream.Calculated.TotalTSS > Parameters.EffluentTSS)
                Parameters.TSSCaptureEfficiency = GetTSSCaptureEfficiency(Parameters.EffluentTSS, feedStream.Calculated.TotalTSS);
            else
            {
                Parameters.EffluentTSS = feedStream.Calculated.TotalTSS;
                messages.Add(new Message(MessageType.Warn, ErrorStrings.Warn_DAFREffluentTSSGreaterThanFeedTSS));
            }
        }
        /// <summary>
        /// Dimensions mode takes FloatationZoneLength, FloatationZoneWidth, ReactionZoneLength,
        /// FloatationTankSideDepth, ClearanceBottomOfFloatLayerToDividingWall and RecycleRatio as
        /// given, and back-calculates the rise rates, residence time, saturator figures and
        /// cross-flow velocity.
        /// </summary>
        void DAFCalculationDimensions(Dosage solubility, Stream feedStream, List<Message> messages)
        {
            Parameters.AirMassConcentrationInFeed = GetAirMassConcentrationInFeed(solubility, Parameters.SaturatorTransferEfficiency, Parameters.RecycleRatio);
            Parameters.RecycleMassRate = GetRecycleMassRate(Parameters.InletMassRate, Parameters.RecycleRatio);
            Parameters.TotalUnitMassRate = GetTotalUnitMassRate(Parameters.InletMassRate, Parameters.RecycleMassRate);
            Parameters.ABySRatio = GetABySRatio(Parameters.AirMassConcentrationInFeed, Parameters.TotalUnitMassRate, Parameters.InletMassRate);
            if (feedStream.Calculated.TotalTSS != TotalSuspendedSolids.Zero)
                Parameters.EffluentTSS = GetEffluentTSS(Parameters.ABySRatio);

            // Uses the length-and-width overload, so the area is the given rectangle rather than
            // one sized from flow.
            Parameters.FloatationZoneArea = GetFloatationZonearea(Parameters.FloatationZoneLength, Parameters.FloatationZoneWidth);
            Parameters.RiseRateForFloatationZone = GetRiseRateForFloatationZone(Parameters.TotalUnitMassRate, feedStream.Calculated.Density, Parameters.FloatationZoneArea);
            Parameters.RiseRateForSaturator = GetRiseRateForSaturator(Parameters.RecycleMassRate, feedStream.Calculated.Density, Parameters.SaturatorCrossSectionalArea);
            Parameters.ReactionZoneResidenceTime = GetReactionZoneResidenceTime(Parameters.FloatationTankSideDepth, Parameters.FloatationZoneWidth, Parameters.ReactionZoneLength, Parameters.TotalUnitMassRate, feedStream.Calculated.Density);
            Parameters.RiseRateForReactionZone = GetRiseRateForReactionzone(Parameters.TotalUnitMassRate, feedStream.Calculated.Density, Parameters.FloatationZoneWidth, Parameters.ReactionZoneLength);
            Parameters.RetentionTimeInSaturator = GetRetentionTimeInSaturator(Parameters.WaterVolumeInSaturator, feedStream.Calculated.Density, Parameters.RecycleMassRate);
            Parameters.CrossFlowVelocityForFloatationZone = GetCrossflowVelocityForFloatationZone(Parameters.TotalUnitMassRate, feedStream.Calculated.Density, Parameters.FloatationZoneWidth, Parameters.ClearanceBottomOfFloatLayerToDividingWall);

            CalculateTSSCaptureEfficiency(feedStream, messages);

        }
        /// <summary>
        /// Width follows from area = ratio × width²: 12 m² at a ratio of 3 gives √4 = 2 m.
        /// </summary>
        Length GetFloatationZoneWidth(Area floatationZoneArea, double lengthToWidthRatio)
        {
            return (floatationZoneArea / lengthToWidthRatio).Sqrt();
        }
        /// <summary>
        /// 2 m × 3 = 6 m, so length × width restores the 12 m² area.
        /// </summary>
        Length GetFloatationZoneLength(Length floatationZoneWidth, double lengthToWidthRatio)
        {
            return floatationZoneWidth * lengthToWidthRatio;
        }

        /// <summary>
        /// The reaction zone plan area is flow over rise rate, and dividing by the shared width
        /// gives its length: 0.01 m³/s / 0.01 m/s / 2 m = 0.5 m.
        /// </summary>
        Length GetReactionZoneLength(MassRate totalUnitMassRate, Density inletDensity, Velocity riseRateForReactionZone, Length floatationZoneWidth)
        {
            return totalUnitMassRate / inletDensity / riseRateForReactionZone / floatationZoneWidth;
        }
        /// <summary>
        /// Inverse of the flow-based area: 10 kg/s at 1000 kg/m³ over 12 m² is about 0.00083 m/s.
        /// </summary>
        Velocity GetRiseRateForFloatationZone(MassRate totalUnitFlowRate, Density inletDensity, Area floatationZoneArea)
        {
            return totalUnitFlowRate / inletDensity / floatationZoneArea;
        }
        /// <summary>
        /// Flow passes through a section of tank width times the clearance between the float layer
        /// bottom and the dividing wall: 0.01 m³/s / (2 m × 0.3 m) ≈ 0.0167 m/s.
        /// </summary>
        Velocity GetCrossflowVelocityForFloatationZone(MassRate totalUnitMassRate, Density inletDensity, Length widthOfFloatationTank, Length clearance)
        {
            return totalUnitMassRate / inletDensity / (widthOfFloatationTank * clearance);
        }
    }
}
