namespace Bratero.IndustrialPlatform.Library.Base.LiteConfigurator
{
    /// <summary>
    /// Enumerator of Cassady Lockout Types
    /// </summary>
    public enum CassadyLockoutMode
    {
        /// <summary>
        /// DM_LOCKOUT_MODE_NONE
        /// </summary>
        DM_LOCKOUT_MODE_NONE = 0,

        /// <summary>
        /// DM_LOCKOUT_MODE_ORP
        /// </summary>
        DM_LOCKOUT_MODE_ORP = 2,

        /// <summary>
        /// DM_LOCKOUT_MODE_TIMER
        /// </summary>
        DM_LOCKOUT_MODE_TIMER = 1,

        /// <summary>
        /// DM_LOCKOUT_MODE_ORP_DELTA
        /// </summary>
        DM_LOCKOUT_MODE_ORP_DELTA = 3
    }
}
