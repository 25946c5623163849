/*
 * Reference document holding heat-exchanger design values for a process side and a cooling-water
 * side. These cover flows, temperatures, pressures, velocities, allowed pressure drops, fouling
 * factors, pass counts, heat duty, and tube, shell and baffle geometry. Physical values use typed
 * quantities from Velrirel.Numerics.SI, and every member is nullable, so a partly filled design
 * can be held. Document type, version, id and partition handling come from ReferenceBase.
 */
using Bratero.CorePlatform.Library.Base.Reference;
using Velrirel.Numerics.SI;

namespace Bratero.CorePlatform.Library.Model.Reference;

public class OmniDesign:ReferenceBase
{        
    /// <summary>
    /// The ReferenceBase constructor reads this before this class's constructor body runs, so it
    /// must stay a fixed literal.
    /// </summary>
    protected override string DefaultDocumentType => "Bratero.CorePlatform.Library.Model.Reference.OmniDesign";
    /// <summary>
    /// The base constructor parses this with new Version, so it must be a valid dotted version
    /// string or construction throws.
    /// </summary>
    protected override string DefaultVersion => "1.0.0.0";
    
    public WaterSideType? WaterSide { get; set; }
    public FluidType? FluidName { get; set; }
    public FlowCurrentType? FlowCurrent { get; set; }
    public MassRate? ProcessFlowTotal { get; set; }
    public MassRate? CoolingWaterFlowTotal { get; set; }
    public Temperature? ProcessTempIn { get; set; }
    public Temperature? CoolingWaterTempIn { get; set; }
    public Temperature? ProcessTempOut { get; set; }
    public Temperature? CoolingWaterTempOut { get; set; }
    public Pressure? ProcessInletPressure { get; set; }
    public Pressure? CoolingWaterInletPressure { get; set; }
    public Velocity? ProcessVelocity { get; set; }
    public Velocity? CoolingWaterVelocity { get; set; }
    public Pressure? ProcessPressDropAllow { get; set; }
    public Pressure? CoolingWaterPressDropAllow { get; set; }
    public ThermalInsulance? ProcessFoulingFactor { get; set; }
    public ThermalInsulance? CoolingWaterFoulingFactor { get; set; }
    public int? ProcessNoPassesPerShell { get; set; }
    public int? CoolingWaterNoPassesPerShell { get; set; }
    public Power? HeatExchanged { get; set; }
    public TemperatureInterval? Lmtd { get; set; }
    public HeatTransferCoefficient? ServiceCoefficient { get; set; }
    public HeatTransferCoefficient? ServiceCoefficientClean { get; set; }
    public int? NumberOfTubes { get; set; }
    public Length? TubeOuterDiameter { get; set; }
    public int? TubeBwg { get; set; }
    public Length? TubeLength { get; set; }
    public Length? ShellId { get; set; }
    public Percentage? BaffleCutPercentage { get; set; }
    public Length? BaffleSpacing { get; set; }
    public Length? TubePitch { get; set; }
    public Area? HeatTransferArea { get; set; }
}
