/*
 * Sizes a circular dissolved-air flotation unit. CalculateDAF picks one of four routines by
 * Parameters.CalculationMode, and each routine reads its inputs from the shared Parameters object
 * and writes its results back into it. Each routine first settles the flow balance: recycle, total
 * unit mass rate, air-to-solids ratio and effluent TSS. It then works out the tank geometry, where
 * each geometry formula turns total unit mass rate over feed density into volumetric flow. The
 * reaction zone is a cylinder, and the cross-flow area is the side of that cylinder. The outside
 * diameter encloses flotation plus cross-flow area. Each routine ends with the same check, which
 * derives capture efficiency or clamps effluent TSS to the feed.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.DAF
{
    public class DAFModelCircular : DAFBaseModel
    {
        public DAFModelCircular(UnitModel original) : base(original)
        {
        }

        public DAFModelCircular(string unitOpId, DAFParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products) : base(unitOpId, parameters, controlLoops, products)
        {
        }

        /// <summary>
        /// Builds a new DAFModelCircular through the copy constructor, so the clone keeps this
        /// class's override of CalculateDAF rather than another DAF shape.
        /// </summary>
        protected internal override UnitModel DeepClone()
        {
            return new DAFModelCircular(this);
        }

        /// <summary>
        /// Modes not listed in the switch fall to default and leave every parameter as it was;
        /// messages is not passed on, so the circular routines add no messages.
        /// </summary>
        protected override void CalculateDAF(Dosage solubility, Stream feedStream, List<Message> messages)
        {
            switch (Parameters.CalculationMode)
            {
                case DAFCalculationMode.HydraulicLoading:
                    DAFCalculationsHydraulicLoading(solubility, feedStream);
                    break;
                case DAFCalculationMode.TSSCaptureEfficiency:
                    DAFCalculationsTSSEfficiency(solubility, feedStream);
                    break;
                case DAFCalculationMode.EffluentTSS:
                    DAFCalculationsEffluentTSS(solubility, feedStream);
                    break;
                case DAFCalculationMode.Dimensions:
                    DAFCalculationDimensions(solubility, feedStream);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hydraulic loading mode treats AirMassConcentrationInFeed, SaturatorTransferEfficiency,
        /// InletMassRate, the rise rate, residence time, cross-flow velocity, solids loading and
        /// the layer depths as given, and derives everything from the recycle ratio through the
        /// saturator retention time in dependency order.
        /// </summary>
        void DAFCalculationsHydraulicLoading(Dosage solubility, Stream feedStream)
        {
            Parameters.RecycleRatio = GetRecycleRatio(Parameters.AirMassConcentrationInFeed, solubility, Parameters.SaturatorTransferEfficiency);
            Parameters.RecycleMassRate = GetRecycleMassRate(Parameters.InletMassRate, Parameters.RecycleRatio);
            Parameters.TotalUnitMassRate = GetTotalUnitMassRate(Parameters.InletMassRate, Parameters.RecycleMassRate);
            Parameters.ABySRatio = GetABySRatio(Parameters.AirMassConcentrationInFeed, Parameters.TotalUnitMassRate, Parameters.InletMassRate);
            // With zero feed TSS the air-to-solids correlation is skipped, so EffluentTSS keeps
            // its earlier value until the final check overwrites it with the feed TSS of zero.
            if (feedStream.Calculated.TotalTSS != TotalSuspendedSolids.Zero)
            {
                Parameters.EffluentTSS = GetEffluentTSS(Parameters.ABySRatio);
            }

            // Geometry starts here and needs TotalUnitMassRate from above; the diameter must
            // precede area, depth and cross-flow depth, and both areas must precede
            // OutsideTankDiameter.
            Parameters.ReactionZoneDiameter = GetReactionZoneDiameter(Parameters.TotalUnitMassRate, feedStream.Calculated.Density, Parameters.RiseRateForReactionZone);
            Parameters.ReactionZoneArea = GetReactionZoneArea(Parameters.ReactionZoneDiameter);
            Parameters.ReactionZoneDepth = GetReactionZoneDepth(Parameters.TotalUnitMassRate, Parameters.ReactionZoneResidenceTime, feedStream.Calculated.Density, Parameters.ReactionZoneArea);
            Parameters.CrossFlowArea = GetCrossFlowArea(Parameters.TotalUnitMassRate, feedStream.Calculated.Density, Parameters.CrossFlowVelocityForFloatationZone);
            Parameters.CrossFlowDepth = GetCrossFlowDepth(Parameters.CrossFlowArea, Parameters.ReactionZoneDiameter);
            Parameters.FloatationZoneArea = GetFloatationZonearea(Parameters.TotalUnitMassRate, feedStream.Calculated.TotalTSS, Parameters.InletMassRate, Parameters.SolidsLoadingForFloatationZone);
            Parameters.OutsideTankDiameter = GetOutsideTankDiameter(Parameters.FloatationZoneArea, Parameters.CrossFlowArea);
            // The total depth is the plain sum of the four layers, e.g. 1.2 m reaction zone + 0.56
            // m cross flow + 0.5 m sludge + 0.8 m float layer = 3.06 m.
            Parameters.TotalTankDepthAtCentre = GetTotalTankDepthAtCentre(Parameters.ReactionZoneDepth, Parameters.CrossFlowDepth, Parameters.BottomSludgeStorage, Parameters.FloatLayerThickness);
            Parameters.RiseRateForSaturator = GetRiseRateForSaturator(Parameters.RecycleMassRate, feedStream.Calculated.Density, Parameters.SaturatorCrossSectionalArea);
            Parameters.RetentionTimeInSaturator = GetRetentionTimeInSaturator(Parameters.WaterVolumeInSaturator, feedStream.Calculated.Density, Parameters.RecycleMassRate);

            // Efficiency is recomputed only when the feed carries solids and the effluent is
            // lower, so GetTSSCaptureEfficiency is never called with zero feed TSS; otherwise the
            // effluent is set equal to the feed TSS and TSSCaptureEfficiency keeps its previous
            // value.
            if (feedStream.Calculated.TotalTSS != TotalSuspendedSolids.Zero && feedStream.Calculated.TotalTSS > Parameters.EffluentTSS)
            {
                Parameters.TSSCaptureEfficiency = GetTSSCaptureEfficiency(Parameters.EffluentTSS, feedStream.Calculated.TotalTSS);
            }
            else
            {
                Parameters.EffluentTSS = feedStream.Calculated.TotalTSS;
            }
        }

        /// <summary>
        /// Capture efficiency mode turns the efficiency input and feed TSS into a target effluent
        /// TSS, then runs the effluent TSS routine, so everything downstream is shared with that
        /// mode.
        /// </summary>
        void DAFCalculationsTSSEfficiency(Dosage solubility, Stream feedStream)
        {
            Parameters.EffluentTSS = GetEffluentTSS(feedStream.Calculated.TotalTSS, Parameters.TSSCaptureEfficiency);
            DAFCalculationsEffluentTSS(solubility, feedStream);
        }

        /// <summary>
        /// Effluent TSS mode works backwards: the air-to-solids ratio comes from the target
        /// effluent, the recycle from the saturator holdup, and the feed air concentration is what
        /// that ratio and flow split imply; the geometry block matches hydraulic loading mode.
        /// </summary>
        void DAFCalculationsEffluentTSS(Dosage solubility, Stream feedStream)
        {
            Parameters.ABySRatio = GetABySRatio(Parameters.EffluentTSS);
            // RecycleMassRate comes from the saturator water volume, density and retention time
            // inputs, and must be set before TotalUnitMassRate and RecycleRatio, which are both
            // built from it.
            Parameters.RecycleMassRate = GetRecycleMassRate(Parameters.WaterVolumeInSaturator, feedStream.Calculated.Density, Parameters.RetentionTimeInSaturator);
            Parameters.TotalUnitMassRate = GetTotalUnitMassRate(Parameters.InletMassRate, Parameters.RecycleMassRate);
            Parameters.RecycleRatio = GetRecycleRatio(Parameters.RecycleMassRate, Parameters.InletMassRate);
            Parameters.AirMassConcentrationInFeed = GetAirMassConcentrationInFeed(Parameters.ABySRatio, Parameters.InletMassRate, Parameters.TotalUnitMassRate);

            Parameters.ReactionZoneDiameter = GetReactionZoneDiameter(Parameters.TotalUnitMassRate, feedStream.Calculated.Density, Parameters.RiseRateForReactionZone);
            Parameters.ReactionZoneArea = GetReactionZoneArea(Parameters.ReactionZoneDiameter);
            Parameters.ReactionZoneDepth = GetReactionZoneDepth(Parameters.TotalUnitMassRate, Parameters.ReactionZoneResidenceTime, feedStream.Calculated.Density, Parameters.ReactionZoneArea);
            Parameters.CrossFlowArea = GetCrossFlowArea(Parameters.TotalUnitMassRate, feedStream.Calculated.Density, Parameters.CrossFlowVelocityForFloatationZone);
            Parameters.CrossFlowDepth = GetCrossFlowDepth(Parameters.CrossFlowArea, Parameters.ReactionZoneDiameter);
            Parameters.FloatationZoneArea = GetFloatationZonearea(Parameters.TotalUnitMassRate, feedStream.Calculated.TotalTSS, Parameters.InletMassRate, Parameters.SolidsLoadingForFloatationZone);
            Parameters.OutsideTankDiameter = GetOutsideTankDiameter(Parameters.FloatationZoneArea, Parameters.CrossFlowArea);
            Parameters.TotalTankDepthAtCentre = GetTotalTankDepthAtCentre(Parameters.ReactionZoneDepth, Parameters.CrossFlowDepth, Parameters.BottomSludgeStorage, Parameters.FloatLayerThickness);
            Parameters.RiseRateForSaturator = GetRiseRateForSaturator(Parameters.RecycleMassRate, feedStream.Calculated.Density, Parameters.SaturatorCrossSectionalArea);

            // Same final check as hydraulic loading mode; a target effluent not below the feed TSS
            // is replaced by the feed TSS.
            if (feedStream.Calculated.TotalTSS != TotalSuspendedSolids.Zero && feedStream.Calculated.TotalTSS > Parameters.EffluentTSS)
            {
                Parameters.TSSCaptureEfficiency = GetTSSCaptureEfficiency(Parameters.EffluentTSS, feedStream.Calculated.TotalTSS);
            }
            else
            {
                Parameters.EffluentTSS = feedStream.Calculated.TotalTSS;
            }
        }

        /// <summary>
        /// Dimensions mode takes the built geometry as given (reaction zone diameter and depth,
        /// cross-flow depth, total depth at centre, sludge storage) plus RecycleRatio, and
        /// back-calculates the residence time, velocities, rise rates and float layer thickness
        /// that geometry implies.
        /// </summary>
        void DAFCalculationDimensions(Dosage solubility, Stream feedStream)
        {
            Parameters.AirMassConcentrationInFeed = GetAirMassConcentrationInFeed(solubility, Parameters.SaturatorTransferEfficiency, Parameters.RecycleRatio);
            Parameters.RecycleMassRate = GetRecycleMassRate(Parameters.InletMassRate, Parameters.RecycleRatio);
            Parameters.TotalUnitMassRate = GetTotalUnitMassRate(Parameters.InletMassRate, Parameters.RecycleMassRate);
            Parameters.ABySRatio = GetABySRatio(Parameters.AirMassConcentrationInFeed, Parameters.TotalUnitMassRate, Parameters.InletMassRate);
            if (feedStream.Calculated.TotalTSS != TotalSuspendedSolids.Zero)
            {
                Parameters.EffluentTSS = GetEffluentTSS(Parameters.ABySRatio);
            }

            // Here both areas come from the given diameter and depth rather than from flow, and
            // both must be set before OutsideTankDiameter and the residence time and velocity
            // lines below.
            Parameters.ReactionZoneArea = GetReactionZoneArea(Parameters.ReactionZoneDiameter);
            Parameters.FloatationZoneArea = GetFloatationZonearea(Parameters.TotalUnitMassRate, feedStream.Calculated.TotalTSS, Parameters.InletMassRate, Parameters.SolidsLoadingForFloatationZone);
            Parameters.CrossFlowArea = GetCrossFlowArea(Parameters.ReactionZoneDiameter, Parameters.CrossFlowDepth);
            Parameters.OutsideTankDiameter = GetOutsideTankDiameter(Parameters.FloatationZoneArea, Parameters.CrossFlowArea);

            Parameters.ReactionZoneResidenceTime = GetReactionZoneResidenceTime(Parameters.ReactionZoneDepth, Parameters.ReactionZoneArea, feedStream.Calculated.Density, Parameters.TotalUnitMassRate);
            Parameters.RiseRateForSaturator = GetRiseRateForSaturator(Parameters.RecycleMassRate, feedStream.Calculated.Density, Parameters.SaturatorCrossSectionalArea);
            Parameters.RetentionTimeInSaturator = GetRetentionTimeInSaturator(Parameters.WaterVolumeInSaturator, feedStream.Calculated.Density, Parameters.RecycleMassRate);
            Parameters.CrossFlowVelocityForFloatationZone = GetCrossFlowVelocityForFloatationZone(Parameters.TotalUnitMassRate, feedStream.Calculated.Density, Parameters.CrossFlowArea);
            Parameters.RiseRateForReactionZone = GetRiseRateForReactionzone(Parameters.TotalUnitMassRate, feedStream.Calculated.Density, Parameters.ReactionZoneDiameter);
            // Float layer thickness is whatever remains of the given total depth after the other
            // three layers, so it comes out negative when those three exceed the total.
            Parameters.FloatLayerThickness = GetFloatLayerThickness(Parameters.TotalTankDepthAtCentre, Parameters.ReactionZoneDepth, Parameters.CrossFlowDepth, Parameters.BottomSludgeStorage);

            if (feedStream.Calculated.TotalTSS != TotalSuspendedSolids.Zero && feedStream.Calculated.TotalTSS > Parameters.EffluentTSS)
            {
                Parameters.TSSCaptureEfficiency = GetTSSCaptureEfficiency(Parameters.EffluentTSS, feedStream.Calculated.TotalTSS);
            }
            else
            {
                Parameters.EffluentTSS = feedStream.Calculated.TotalTSS;
            }
        }

        /// <summary>
        /// Solves Q = v·πD²/4 for D, where Q is mass rate over density; 10 kg/s at 1000 kg/m³ is
        /// 0.01 m³/s, and at a 0.01 m/s rise rate D = √(4·0.01/(π·0.01)) ≈ 1.128 m.
        /// </summary>
        Length GetReactionZoneDiameter(MassRate totalUnitMassRate, Density inletDensity, Velocity riseRateForReactionZone)
        {
            return (4.0 * (totalUnitMassRate / inletDensity) / (Math.PI * riseRateForReactionZone)).Sqrt();
        }

        /// <summary>
        /// Circle area πD²/4; the 1.128 m diameter above gives about 1.0 m², the same as flow over
        /// rise rate.
        /// </summary>
        Area GetReactionZoneArea(Length reactionZoneDiameter)
        {
            return Math.PI * Length.Square(reactionZoneDiameter) / 4.0;
        }
        /// <summary>
        /// Depth is the volume held for the residence time spread over the zone area: 0.01 m³/s ×
        /// 120 s / 1.0 m² = 1.2 m.
        /// </summary>
        Length GetReactionZoneDepth(MassRate totalUnitMassRate, Time reactionZoneResidenceTime, Density inletDensity, Area reactionZoneArea)
        {
            return totalUnitMassRate / inletDensity * reactionZoneResidenceTime / reactionZoneArea;
        }
        /// <summary>
        /// Volumetric flow over the allowed cross-flow velocity, e.g. 0.01 m³/s / 0.005 m/s = 2 m².
        /// </summary>
        Area GetCrossFlowArea(MassRate totalUnitMassRate, Density inletDensity, Velocity crossFlowVelocityForFloatationZone)
        {
            return totalUnitMassRate / inletDensity / crossFlowVelocityForFloatationZone;
        }

        /// <summary>
        /// Treats the cross-flow area as the side of a cylinder with the reaction zone diameter, so
        /// depth = area / (πD); 2 m² / (π × 1.128 m) ≈ 0.56 m.
        /// </summary>
        Length GetCrossFlowDepth(Area crossFlowArea, Length reactionZoneDiameter)
        {
            return crossFlowArea / (Math.PI * reactionZoneDiameter);
        }

        /// <summary>
        /// Inverse of GetTotalTankDepthAtCentre: 4.0 m − 1.2 m − 0.56 m − 0.5 m = 1.74 m.
        /// </summary>
        Length GetFloatLayerThickness(Length totalTankDepthAtCentre, Length reactionZoneDepth, Length crossFlowDepth, Length bottomSludgeStorage)
        {
            return totalTankDepthAtCentre - reactionZoneDepth - crossFlowDepth - bottomSludgeStorage;
        }

        /// <summary>
        /// Inverse of GetCrossFlowDepth, used when the depth is given: π × 1.128 m × 0.56 m ≈ 2 m².
        /// </summary>
        Area GetCrossFlowArea(Length reactionZoneDiameter, Length crossFlowDepth)
        {
            return Math.PI * reactionZoneDiameter * crossFlowDepth;
        }

        /// <summary>
        /// Diameter of a circle whose area is flotation plus cross-flow area; 10 m² + 2 m² gives
        /// √(4 × 12 / π) ≈ 3.91 m.
        /// </summary>
        Length GetOutsideTankDiameter(Area floatationZoneArea, Area crossFlowArea)
        {
            return (4.0 * (floatationZoneArea + crossFlowArea) / Math.PI).Sqrt();
        }

        Length GetTotalTankDepthAtCentre(Length reactionZoneDepth, Length crossFlowDepth, Length bottomSludgeStorage, Length floatLayerThickness)
        {
            return reactionZoneDepth + crossFlowDepth + bottomSludgeStorage + floatLayerThickness;
        }

        /// <summary>
        /// Inverse of the velocity-based GetCrossFlowArea: 0.01 m³/s over 2 m² gives 0.005 m/s.
        /// </summary>
        Velocity GetCrossFlowVelocityForFloatationZone(MassRate totalUnitMassRate, Density inletDensity, Area crossflowArea)
        {
            return totalUnitMassRate / inletDensity / crossflowArea;
        }
    }
}
