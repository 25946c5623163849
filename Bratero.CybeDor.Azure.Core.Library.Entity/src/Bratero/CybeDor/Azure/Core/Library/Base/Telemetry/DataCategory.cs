namespace Bratero.CybeDor.Azure.Core.Library.Base.Telemetry
{
    /// <summary>
    /// Data category of a controller parameter. Values are read from the database and cast to this
    /// enum unchecked; no code names a member, so none is declared.
    /// </summary>
    public enum DataCategory
    {
    }
}
