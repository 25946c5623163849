namespace Bratero.EnvisionPlatform.Library.Base.DeviceManagement
{
    /// <summary>
    /// State of the customer's security review of a managed controller. The tree names no member; the stored number is carried as is.
    /// </summary>
    public enum CustomerSecurityReview
    {
    }
}
