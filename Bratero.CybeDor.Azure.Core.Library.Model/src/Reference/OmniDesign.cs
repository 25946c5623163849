/*
 * Describes a heat exchanger design as a flat set of process-side and cooling-water-side values
 * plus the resulting thermal and tube/shell geometry figures. It adds no logic of its own. It
 * overrides only the document type and version from ReferenceBase, so every other reference
 * setting comes from the base class. Physical values use typed quantities (MassRate, Temperature,
 * Pressure and so on) rather than bare doubles, so the unit travels with each value. Every
 * property is nullable, which keeps "not supplied" separate from a real zero.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Reference;
using Velrirel.Numerics.SI;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Reference
{
    public class OmniDesign : ReferenceBase
    {
        protected override string DefaultDocumentType
        {
            get { return "Bratero.CybeDor.Azure.Core.Library.Model.Reference.OmniDesign"; }
        }

        protected override string DefaultVersion
        {
            get { return "1.0.0.0"; }
        }

        /// <summary>
        /// The water side, fluid and flow current are enum choices, and null means not chosen.
        /// </summary>
        public WaterSideType? WaterSide { get; set; }

        public FluidType? FluidName { get; set; }

        public FlowCurrentType? FlowCurrent { get; set; }

        public MassRate? ProcessFlowTotal { set; get; }

        public MassRate? CoolingWaterFlowTotal { get; set; }

        public Temperature? ProcessTempIn { get; set; }

        public Temperature? CoolingWaterTempIn { get; set; }

        public Temperature? ProcessTempOut { get; set; }

        public Temperature? CoolingWaterTempOut { get; set; }

        public Pressure? ProcessInletPressure { get; set; }

        public Pressure? CoolingWaterInletPressure { get; set; }

        public Velocity? ProcessVelocity { get; set; }

        public Velocity? CoolingWaterVelocity { get; set; }

        /// <summary>
        /// Allowed pressure drops use the same Pressure type as inlet pressures, so the property
        /// name alone tells a limit apart from a measured value.
        /// </summary>
        public Pressure? ProcessPressDropAllow { get; set; }

        public Pressure? CoolingWaterPressDropAllow { get; set; }

        public ThermalInsulance? ProcessFoulingFactor { get; set; }

        public ThermalInsulance? CoolingWaterFoulingFactor { get; set; }

        /// <summary>
        /// Pass counts are plain integers with no unit.
        /// </summary>
        public int? ProcessNoPassesPerShell { get; set; }

        public int? CoolingWaterNoPassesPerShell { get; set; }

        public Power? HeatExchanged { get; set; }

        /// <summary>
        /// Typed as a TemperatureInterval rather than a Temperature because it is a difference
        /// between temperatures, not an absolute reading.
        /// </summary>
        public TemperatureInterval? Lmtd { get; set; }

        public HeatTransferCoefficient? ServiceCoefficient { get; set; }

        /// <summary>
        /// Stored next to ServiceCoefficient so the clean and service values can be compared. Both
        /// use the same coefficient type.
        /// </summary>
        public HeatTransferCoefficient? ServiceCoefficientClean { get; set; }

        public int? NumberOfTubes { get; set; }

        public Length? TubeOuterDiameter { get; set; }

        /// <summary>
        /// Holds a gauge number as an integer, not a Length. Unlike TubeOuterDiameter, it carries
        /// no unit.
        /// </summary>
        public int? TubeBwg { get; set; }

        public Length? TubeLength { get; set; }

        public Length? ShellId { get; set; }

        public Percentage? BaffleCutPercentage { get; set; }

        public Length? BaffleSpacing { get; set; }

        public Length? TubePitch { get; set; }

        public Area? HeatTransferArea { get; set; }
    }
}
