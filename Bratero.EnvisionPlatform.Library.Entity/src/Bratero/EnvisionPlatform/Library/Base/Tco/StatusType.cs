namespace Bratero.EnvisionPlatform.Library.Base.Tco
{
    /// <summary>
    /// Status of a TCO project version. The tree names no member; the stored value is carried as
    /// is.
    /// </summary>
    public enum StatusType
    {
    }
}
