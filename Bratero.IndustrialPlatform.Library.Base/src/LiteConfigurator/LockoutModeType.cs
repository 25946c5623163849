namespace Bratero.IndustrialPlatform.Library.Base.LiteConfigurator
{
    /// <summary>
    /// Lockout Mode Type Enumeration
    /// </summary>
    public enum LockoutModeType
    {
        /// <summary>
        /// None
        /// </summary>
        DM_LOCKOUT_MODE_NONE = 0,

        /// <summary>
        /// ORP
        /// </summary>
        DM_LOCKOUT_MODE_ORP = 1,

        /// <summary>
        /// Timer
        /// </summary>
        DM_LOCKOUT_MODE_TIMER = 2,

        /// <summary>
        /// Delta ORP
        /// </summary>
        DM_LOCKOUT_MODE_ORP_DELTA = 3
    }
}
