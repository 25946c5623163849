namespace Bratero.CybeDor.Azure.Core.Library.Base.Core.Community
{
    /// <summary>
    /// Help desk role of a user. None for every user that is not a help desk user; a help desk user
    /// without a role id gets role 1.
    /// </summary>
    public enum HelpDeskRole
    {
        None = 0,
        Agent = 1,
        Admin = 2
    }
}
