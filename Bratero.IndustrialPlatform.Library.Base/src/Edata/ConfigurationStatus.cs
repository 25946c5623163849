using System;

namespace Bratero.IndustrialPlatform.Library.Base.Edata
{
    /// <summary>
    /// eData Configuration status enumeration.
    /// </summary>
    [Flags]
    public enum ConfigurationStatus
    {
        /// <summary>
        /// Active configuration.
        /// </summary>
        Active = 0x01,

        /// <summary>
        /// Inactive configuration.
        /// </summary>
        Inactive = 0x02,

        /// <summary>
        /// Both active and inactive.
        /// </summary>
        All = Active | Inactive
    }
}
