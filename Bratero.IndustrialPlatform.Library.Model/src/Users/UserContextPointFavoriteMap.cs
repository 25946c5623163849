/*
 * Extends the favorite-map entity with a context point type id and adds constructors that forward
 * to the base entity.
 */
using Bratero.IndustrialPlatform.Library.Entity.Users;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Users
{
    public class UserContextPointFavoriteMap : UserContextPointFavoriteMapEntity
    {
        public int ContextPointTypeId { get; set; }
        public UserContextPointFavoriteMap() : base()
        {

        }
        /// <summary>
        /// Only the base fields are set here, so ContextPointTypeId stays 0.
        /// </summary>
        public UserContextPointFavoriteMap(
            long userContextPointFavoriteMapId,
            long userId,
            long contextPointId)
            : base(
                userContextPointFavoriteMapId,
                userId,
                contextPointId)
        {

        }

        /// <summary>
        /// This overload takes contextPointId before userId, the reverse of the three-argument
        /// overload, and passes them to the base in that order. Callers must match each signature
        /// separately.
        /// </summary>
        public UserContextPointFavoriteMap(
            long userContextPointFavoriteMapId,
            long contextPointId,
            long userId,
            DateTime sysStartTime,
            DateTime sysEndTime,
            int contextPointTypeId)
            : base(
                  userContextPointFavoriteMapId,
                  contextPointId,
                  userId,
                  sysStartTime,
                  sysEndTime)
        {
            ContextPointTypeId = contextPointTypeId;
        }
    }
}
