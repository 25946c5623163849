namespace Bratero.CorePlatform.Library.Base.UnitConversion;

using System.ComponentModel;

/// <summary>
/// The enum for conversion source.
/// </summary>
public enum ConversionSource
{
    /// <summary>
    /// The SI unit.
    /// </summary>
    [Description("SI")]
    SI = 0,

    /// <summary>
    /// The species unit.
    /// </summary>
    [Description("Species")]
    Species = 1,

    [Description("Velrirel")]
    Velrirel = 2,

    [Description("CSEP")]
    CSEP = 3,

    [Description("Ecotune")]
    Ecotune = 4,

    [Description("Sidepak")]
    Sidepak = 5,

    [Description("self")]
    self = 6,
}
