/*
 * Holds heat-exchanger data: OmniSpecifications pairs five measured flow and temperature readings,
 * stored as raw doubles, with a design object whose values carry SI unit types.
 * OmniResultSpecifications holds computed quantities as plain doubles. Under the default opt-out
 * member serialization of Newtonsoft.Json, public properties are written with or without
 * JsonProperty, so ContextId and the design object are serialized as well.
 */
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.UnitOperation.HeatExchanger;

using Velrirel.Numerics.SI;

using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.NgcOnPremDataProcessor;

public class OmniSpecifications
{
    [JsonProperty]
    public double CoolingWaterInFlow { get; set; } = 0.0;
    [JsonProperty]
    public double CoolingWaterInTemperature { get; set; } = 0.0;
    [JsonProperty]
    public double CoolingWaterOutTemperature { get; set; } = 0.0;
    [JsonProperty]
    public double ProcessInTemperature { get; set; } = 0.0;
    [JsonProperty]
    public double ProcessOutTemperature { get; set; } = 0.0;
    public OmniDesignSpecifications OmniDesignData { get; set; }
    /// <summary>
    /// Defaults to 0 and, unlike the readings above, has no JsonProperty attribute.
    /// </summary>
    public long ContextId { get; set; } = 0;
}

public class OmniDesignSpecifications
{
    public CoolingDirection DesignDirection { get; set; }
    public Pressure DesignPressureDrop { get; set; }
    public HeatTransferCoefficient DesignIdealHeatTransferCoefficient { get; set; }
    public TemperatureInterval DesignMeanTemperatureDifference { get; set; }
    public CoolingSide DesignWaterSide { get; set; }
    public Length DesignTubeDiameter { get; set; }
    public BWG DesignBWG { get; set; }
    public Length DesignTubeLength { get; set; }
    public Int32 DesignTubes { get; set; }
    public Int32 DesignTubeSidePasses { get; set; }
    /// <summary>
    /// The nullable design values from here down may be left unset, so code reading them must check
    /// for a value first.
    /// </summary>
    public Length? DesignHeatExcehnagerInnerDiameter { get; set; }
    public Percentage? DesignBaffleCut { get; set; }
    public Length? DesignBaffleSpacing { get; set; }
    public Length? DesignTubePitch { get; set; }
    public Temperature? DesignCoolingWaterTempIn { get; set; }
    public Temperature? DesignCoolingWaterTempOut { get; set; }
    public Temperature? DesignProcessTempIn { get; set; }
    public Temperature? DesignProcessTempOut { get; set; }
    public Area? DesignHeatTransferArea { get; set; }
}

/// <summary>
/// Without arguments this keeps opt-out serialization, so every public property below is included.
/// </summary>
[JsonObject]
public class OmniResultSpecifications
{
    public double ActualHeatDuty { get; set; }
    public double ActualHeatFlux { get; set; }
    /// <summary>
    /// The only nullable result, so it may be absent; every other result defaults to 0.
    /// </summary>
    public double? BaffleVelocity { get; set; }
    public double Cleanliness { get; set; }
    public double C_Factor { get; set; }
    public double HeatTransferCoefficient { get; set; }
    public double LMTD { get; set; }
    public double SkinTemperature { get; set; }
    public double WaterVelocity { get; set; }
}
