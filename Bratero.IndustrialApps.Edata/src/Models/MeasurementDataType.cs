/*
 * Lists four measurement kinds: numeric, string, option and delivery volume.
 */
namespace Bratero.IndustrialApps.Edata.Models
{
    public enum MeasurementDataType
    {
        MeasurementAsNumeric,
        MeasurementAsString,
        MeasurementAsOption,
        MeasurementASDeliveryVolume
    }
}
