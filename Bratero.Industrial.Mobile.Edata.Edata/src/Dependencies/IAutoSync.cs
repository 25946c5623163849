using System;

namespace Bratero.Industrial.Mobile.Edata.Edata.Dependencies
{
    /// <summary>
    /// The implementation decides how often SyncAction is called; syncInterval defaults to 60 and,
    /// being unsigned, cannot be negative.
    /// </summary>
    public interface IAutoSync
    {
        /// <param name="isTriggerAfterRegistration">Attempt to pull new data immediately after registration</param>
        void Register(uint syncInterval = 60, string? syncAccountName = null, bool isTriggerAfterRegistration = false);
        Action? SyncAction { set; }
        /// <summary>
        /// Attempt to pull new data immediately
        /// </summary>
        void SyncNow();
        bool IsSyncEnabled();
    }
}
