namespace Bratero.CybeDor.Azure.Core.Library.Base.Hierarchy
{
    /// <summary>
    /// ERP system a facility record comes from. Values are read from the database and cast to this
    /// enum unchecked; no code names a member, so none is declared.
    /// </summary>
    public enum ErpSourceType
    {
    }
}
