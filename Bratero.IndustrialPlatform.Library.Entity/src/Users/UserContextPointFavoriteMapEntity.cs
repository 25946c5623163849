using System;

namespace Bratero.IndustrialPlatform.Library.Entity.Users
{
    /// <summary>
    /// Marks a context point as a favourite of a user, with the system-versioned period of the row.
    /// </summary>
    public class UserContextPointFavoriteMapEntity
    {
        public long UserContextPointFavoriteMapId { get; set; }
        public long UserId { get; set; }
        public long ContextPointId { get; set; }
        public DateTime SysStartTime { get; set; }
        public DateTime SysEndTime { get; set; }

        public UserContextPointFavoriteMapEntity()
        {
        }

        /// <summary>
        /// Map id, then user, then context point.
        /// </summary>
        public UserContextPointFavoriteMapEntity(long userContextPointFavoriteMapId, long userId, long contextPointId)
        {
            UserContextPointFavoriteMapId = userContextPointFavoriteMapId;
            UserId = userId;
            ContextPointId = contextPointId;
        }

        /// <summary>
        /// Map id, then context point, then user: the reverse of the three-argument overload.
        /// </summary>
        public UserContextPointFavoriteMapEntity(long userContextPointFavoriteMapId, long contextPointId, long userId, DateTime sysStartTime, DateTime sysEndTime)
        {
            UserContextPointFavoriteMapId = userContextPointFavoriteMapId;
            ContextPointId = contextPointId;
            UserId = userId;
            SysStartTime = sysStartTime;
            SysEndTime = sysEndTime;
        }
    }
}
