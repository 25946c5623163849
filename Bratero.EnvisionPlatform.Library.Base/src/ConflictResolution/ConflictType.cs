namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution
{
    /// <summary>
    /// Change a client made to a value or list item while offline. None must stay 0, the default
    /// of a value that was never touched.
    /// </summary>
    public enum ConflictType
    {
        None = 0,
        Modify = 1,
        Insert = 2,
        Delete = 3
    }
}
