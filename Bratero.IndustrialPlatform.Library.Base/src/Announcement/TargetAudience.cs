using System;

namespace Bratero.IndustrialPlatform.Library.Base.Announcement
{
    /// <summary>
    /// Enumeration containing the announcement target audience types
    /// </summary>
    [Flags]
    public enum TargetAudience
    {
        /// <summary>
        /// Bratero internal users
        /// </summary>
        Internal = 0x01,

        /// <summary>
        /// External customers 
        /// </summary>
        External = 0x02,

        /// <summary>
        /// Both Stakeholder users
        /// </summary>
        All = Internal | External
    }
}
