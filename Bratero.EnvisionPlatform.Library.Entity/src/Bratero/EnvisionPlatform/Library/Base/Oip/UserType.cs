namespace Bratero.EnvisionPlatform.Library.Base.Oip
{
    /// <summary>
    /// Kind of an OIP user; Bratero (internal) and Guest users are told apart by the model.
    /// </summary>
    public enum UserType
    {
        Bratero,
        Guest
    }
}
