/*
 * Lists temperature units; Fahrenheit is 0, so an unset value reads as Fahrenheit.
 */
namespace Bratero.CorePlatform.Library.Base.WaterServices;

using System.ComponentModel;

public enum TemperatureSubUnit
{
    [Description("Fahrenheit")]
    Fahrenheit = 0,

    [Description("Celsius")]
    Celsius = 1,

    [Description("Kelvin")]
    Kelvin = 2,
}
