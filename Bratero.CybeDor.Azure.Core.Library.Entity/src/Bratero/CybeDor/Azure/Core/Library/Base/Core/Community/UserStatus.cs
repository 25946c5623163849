namespace Bratero.CybeDor.Azure.Core.Library.Base.Core.Community
{
    /// <summary>
    /// Activation status of a user. Values are read from the database and cast to this enum
    /// unchecked; no code names a member, so none is declared.
    /// </summary>
    public enum UserStatus
    {
    }
}
