/*
 * Defines settler unit models whose post-solve step derives loading figures from the solved feed
 * stream and the geometry in SettlerParameters. ClarifierModel sizes a bank of circular basins,
 * and SedimentationModel sizes one rectangular basin. Each computes a surface area and divides the
 * feed volume rate by it to get a rise rate. When a depth is given, each also multiplies area by
 * depth and divides by the flow to get a detention time. ClearOutput installs the output type that
 * PostSolveProcess later casts to, so it must run before the post-solve step. Notices about
 * missing geometry are placed ahead of any messages the base step produced.
 */
using System;
using System.Collections.Generic;
using Velrirel.Numerics.SI;
using Bratero.Modeling.UnitOperation.Resources;

namespace Bratero.Modeling.UnitOperation.Settlers
{
    /// <summary>
    /// Output shape for ClarifierModel; its two extra values are set only by
    /// ClarifierModel.PostSolveProcess and stay at their defaults when the geometry inputs are
    /// missing.
    /// </summary>
    public class ClarifierOutputParameters : SettlerOutputParameters
    {
        public Velocity RiseRate { get; set; }

        public Time DetentionTime { get; set; }
    }

    /// <summary>
    /// Settler variant with no calculations of its own; it keeps the plain SettlerOutputParameters,
    /// so it carries no rise rate or detention time.
    /// </summary>
    public class InclinedPlateClarifierModel : SettlerBaseModel
    {
        public InclinedPlateClarifierModel(UnitModel original) : base(original)
        {
        }

        public InclinedPlateClarifierModel(
            string unitOpId,
            SettlerParameters parameters,
            IEnumerable<Bratero.Modeling.UnitOperation.ControlLoop.BaseControlLoop>? controlLoops = null,
            params Streams.Product[] products)
            : base(unitOpId, parameters, controlLoops, products)
        {
        }

        /// <summary>
        /// Copies through the copy constructor so the clone keeps this concrete type rather than
        /// the base one.
        /// </summary>
        protected internal override UnitModel DeepClone()
        {
            return new InclinedPlateClarifierModel(this);
        }

        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            // Assigned after the base call so the plain output type is what remains on this model.
            Output = new SettlerOutputParameters();
        }
    }

    public class SedimentationModel : SettlerBaseModel
    {
        public SedimentationModel(UnitModel original) : base(original)
        {
        }

        public SedimentationModel(
            string unitOpId,
            SettlerParameters parameters,
            IEnumerable<Bratero.Modeling.UnitOperation.ControlLoop.BaseControlLoop>? controlLoops = null,
            params Streams.Product[] products)
            : base(unitOpId, parameters, controlLoops, products)
        {
        }

        protected internal override UnitModel DeepClone()
        {
            return new SedimentationModel(this);
        }

        /// <summary>
        /// Tells the base settler logic that this basin needs no precipitation step.
        /// </summary>
        protected override bool IsPrecipitationRequired()
        {
            return false;
        }

        protected override bool IsDegasificationNeeded()
        {
            return false;
        }

        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            // Must be the sedimentation output type, because PostSolveProcess casts Output to it.
            Output = new SedimentationOutputParameters();
        }

        protected internal override void PostSolveProcess(bool diagramSolved)
        {
            base.PostSolveProcess(diagramSolved);

            // Notices gathered here are later placed in front of the existing messages.
            var tempMessages = new List<Message>();
            // Length and width must both be set; a zero in either leaves rise rate and detention
            // time unset.
            if (Parameters.SedimentationLength != Length.Zero && Parameters.SedimentationWidth != Length.Zero)
            {
                // Rectangular plan area; for example, 20 m by 5 m gives 100 m².
                var totalSedimentationSurfaceArea = Parameters.SedimentationLength * Parameters.SedimentationWidth;

                ((SedimentationOutputParameters)Output).RiseRate = (Velocity)(Output.FeedStream.VolumeRate / totalSedimentationSurfaceArea);

                // Depth feeds only the detention time; for example, 100 m² at 3 m deep holds 300
                // m³, which a 0.1 m³/s feed turns into 3000 s.
                if (Parameters.SedimentationDepth != Length.Zero)
                {
                    ((SedimentationOutputParameters)Output).DetentionTime =
                        totalSedimentationSurfaceArea * Parameters.SedimentationDepth / Output.FeedStream.VolumeRate;
                }
                else
                {
                    tempMessages.Add(new(MessageType.Info, ErrorStrings.ClarifierDepthInputMissing));
                }
            }
            else
            {
                tempMessages.Add(new(MessageType.Info, ErrorStrings.ClarifierDepthInputMissing));
            }

            // Prepending keeps the geometry notice first while keeping every message the base
            // post-solve step left in Messages.
            tempMessages.AddRange(Messages);
            Messages = tempMessages;
        }
    }

    /// <summary>
    /// Carries the same two derived values as the clarifier output, filled from the rectangular
    /// basin geometry.
    /// </summary>
    public class SedimentationOutputParameters : SettlerOutputParameters
    {
        public Velocity RiseRate { get; set; }

        public Time DetentionTime { get; set; }
    }

    /// <summary>
    /// Common output for the settler models here; derived classes add the loading figures, and
    /// FeedStream supplies the volume rate those figures divide by.
    /// </summary>
    public class SettlerOutputParameters
    {
        public Streams.Stream FeedStream { get; set; }

        public Percentage TSSCaptureEfficiency { get; set; }

        public Percentage BODCaptureEfficiency { get; set; }

        public Species.Dosage pHProductDosage { get; set; }

        public MassRate pHProductUsage { get; set; }
    }

    /// <summary>
    /// Inputs shared by the settler models; ClarifierModel reads the Clarifier geometry fields and
    /// SedimentationModel the Sedimentation ones.
    /// </summary>
    public class SettlerParameters
    {
        public double pHSetpoint { get; set; }

        public string pHProductName { get; set; }

        public Species.TotalSuspendedSolids EffluentTSS { get; set; }

        public Species.TotalSuspendedSolids SludgeTSS { get; set; }

        public Percentage Recovery { get; set; }

        public Length ClarifierDiameter { get; set; }

        public Length ClarifierDepth { get; set; }

        public int NumberOfClarifiers { get; set; }

        public Length ThickenerDiameter { get; set; }

        public Length ThickenerDepth { get; set; }

        public Length SedimentationLength { get; set; }

        public Length SedimentationDepth { get; set; }

        public Length SedimentationWidth { get; set; }

        public IEnumerable<PrecipitationParameters> SpeciesToPrecipitate { get; set; }
    }

    public class ClarifierModel : SettlerBaseModel
    {
        public ClarifierModel(UnitModel original) : base(original)
        {
        }

        public ClarifierModel(
            string unitOpId,
            SettlerParameters parameters,
            IEnumerable<Bratero.Modeling.UnitOperation.ControlLoop.BaseControlLoop>? controlLoops = null,
            params Streams.Product[] products)
            : base(unitOpId, parameters, controlLoops, products)
        {
        }

        protected internal override UnitModel DeepClone()
        {
            return new ClarifierModel(this);
        }

        protected internal override void PostSolveProcess(bool diagramSolved)
        {
            base.PostSolveProcess(diagramSolved);

            var tempMessages = new List<Message>();
            // An area needs both a count and a diameter; without them only a notice is added and
            // the outputs keep their defaults.
            if (Parameters.NumberOfClarifiers is not 0 && Parameters.ClarifierDiameter != Length.Zero)
            {
                // Area of N circles, N·π·D²/4; for example, 2 basins of 10 m give 2·π·100/4 ≈
                // 157.1 m², so a 0.5 m³/s feed rises at about 0.0032 m/s.
                var totalSedimentationSurfaceArea = Parameters.NumberOfClarifiers * Math.PI * Length.Square(Parameters.ClarifierDiameter) / 4.0;
                
                ((ClarifierOutputParameters)Output).RiseRate = (Velocity)(Output.FeedStream.VolumeRate / totalSedimentationSurfaceArea);
                
                // With a 4 m depth, the same example holds about 628.3 m³, giving a detention time
                // near 1257 s at 0.5 m³/s.
                if (Parameters.ClarifierDepth != Length.Zero)
                {
                    ((ClarifierOutputParameters)Output).DetentionTime =
                        totalSedimentationSurfaceArea * Parameters.ClarifierDepth / Output.FeedStream.VolumeRate;
                }
                else
                {
                    tempMessages.Add(new(MessageType.Info, ErrorStrings.ClarifierDepthInputMissing));
                }
            }
            else
            {
                tempMessages.Add(new(MessageType.Info, ErrorStrings.ClarifierNumberOrDiameterInputMissing));
            }

            tempMessages.AddRange(Messages);
            Messages = tempMessages;
        }

        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            // ClarifierOutputParameters is required here because PostSolveProcess casts Output to
            // it.
            Output = new ClarifierOutputParameters();
        }
    }
}
