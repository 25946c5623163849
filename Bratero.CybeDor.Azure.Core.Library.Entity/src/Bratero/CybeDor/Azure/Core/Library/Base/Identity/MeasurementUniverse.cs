namespace Bratero.CybeDor.Azure.Core.Library.Base.Identity
{
    /// <summary>
    /// Address space that a measurement id belongs to.
    /// </summary>
    public enum MeasurementUniverse
    {
        Standard = 1,
        Transmitter = 2
    }
}
