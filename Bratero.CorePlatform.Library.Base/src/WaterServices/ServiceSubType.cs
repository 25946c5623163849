namespace Bratero.CorePlatform.Library.Base.WaterServices;

using System.ComponentModel;

/// <summary>
/// Types of Water Service SubType
/// </summary>
public enum ServiceSubType
{
    /// <summary>
    /// The Surface Condenser type
    /// </summary>
    [Description("Condenser")]
    SurfaceCondenser = 122,

    /// <summary>
    /// The ShellAndTube Heat Exchanger type
    /// </summary>
    [Description("Heat Exchanger")]
    ShellAndTubeHeatExchanger = 156,

    /// <summary>
    /// The Centrifugal Chiller type
    /// </summary>
    [Description("Centrifugal Chiller")]
    CentrifugalChiller = 128,

    /// <summary>
    /// The Amine Unit type
    /// </summary>
    [Description("Amine Unit")]
    AmineUnit = 292,

    /// <summary>
    /// The contact system type
    /// </summary>
    [Description("Contact System")]
    SprayWater = 413,

    /// <summary>
    /// The PlateAndFrame Heat Exchanger type
    /// </summary>
    [Description("Plate and Frame Heat Exchanger")]
    PlateAndFrameHeatExchanger = 142,

    /// <summary>
    /// Values come from an external id range and are declared out of numeric order. Look them up by
    /// value, not by position. The Description is the display name and can differ from the member
    /// name, as with SprayWater shown as "Contact System".
    /// </summary>
    [Description("Air Separation Unit")]
    AirSeparationUnit = 419
}
