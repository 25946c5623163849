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
}
