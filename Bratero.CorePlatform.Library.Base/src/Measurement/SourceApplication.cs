/*
 * Applications a measurement can come from, with Unknown as the zero default.
 */
namespace Bratero.CorePlatform.Library.Base.Measurement
{
    public enum SourceApplication
    {
        Unknown = 0,
        EData = 1,
        WaterWatch = 2,
        ClimateIntelligence = 3
    }
}
