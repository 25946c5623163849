namespace Bratero.CorePlatform.Library.Base.Users;

/// <summary>
/// User's Status
/// </summary>
public enum UserStatusType
{
    /// <summary>
    /// User has No Access
    /// </summary>
    Inactive = 0,

    /// <summary>
    /// User's Access is Active
    /// </summary>
    Active = 1,

    /// <summary>
    /// User has Access and is not part of Ad-Group
    /// </summary>
    InactiveAnotherWay = 2
}
