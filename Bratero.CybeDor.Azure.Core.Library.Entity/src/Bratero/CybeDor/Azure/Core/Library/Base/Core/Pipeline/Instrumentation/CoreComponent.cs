namespace Bratero.CybeDor.Azure.Core.Library.Base.Core.Pipeline.Instrumentation
{
    /// <summary>
    /// Pipeline component a throughput count belongs to. Values are read from the database and cast
    /// to this enum unchecked; no code names a member, so none is declared.
    /// </summary>
    public enum CoreComponent
    {
    }
}
