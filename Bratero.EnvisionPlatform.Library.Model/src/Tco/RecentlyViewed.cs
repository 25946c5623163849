using System;

namespace Bratero.EnvisionPlatform.Library.Model.Tco
{
    /// <summary>
    /// A TCO project that a user opened, with when it was last viewed (the platform's recently
    /// viewed list).
    /// </summary>
    public class RecentlyViewed
    {
        public Guid ProjectId { get; set; }

        public DateTime? LastViewed { get; set; }
    }
}
