namespace Bratero.CybeDor.Azure.Core.Library.Base.Core.Pipeline.Instrumentation
{
    /// <summary>
    /// Category of a pipeline throughput count. Values are read from the database and cast to this
    /// enum unchecked; no code names a member, so none is declared.
    /// </summary>
    public enum CoreCategory
    {
    }
}
