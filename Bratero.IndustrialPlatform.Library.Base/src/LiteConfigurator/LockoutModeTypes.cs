namespace Bratero.IndustrialPlatform.Library.Base.LiteConfigurator
{
    /// <summary>Lockout mode types</summary>
    public enum LockoutModeTypes
    {
        /// <summary>None</summary>
        DM_LOCKOUT_MODE_NONE,
        /// <summary>ORP</summary>
        DM_LOCKOUT_MODE_ORP,
        /// <summary>Timer</summary>
        DM_LOCKOUT_MODE_TIMER,
        /// <summary>ORP delta</summary>
        DM_LOCKOUT_MODE_ORP_DELTA
    }
}
