namespace Bratero.CybeDor.Azure.Core.Library.Base.Core.Grouping
{
    /// <summary>
    /// Id of a group type lookup row. Values are read from the database and cast to this enum
    /// unchecked; no code names a member, so none is declared.
    /// </summary>
    public enum GroupTypeId
    {
    }
}
