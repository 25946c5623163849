/*
 * Records a user's favorite entry at a hierarchy level, with its id in FacilityOrControllerId, a
 * favorite flag and a creation time. The constructor casts the integer level to LevelType
 * unchecked.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Hierarchy;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class UserFavoriteFacilityAndControllerEntity
    {
        public int FavoriteId { get; set; }

        public int UserId { get; set; }

        public LevelType LevelType { get; set; }

        public int FacilityOrControllerId { get; set; }

        /// <summary>
        /// This is a byte, not a bool, so any value from 0 to 255 is stored; the constructor does
        /// not reduce it to 0 or 1.
        /// </summary>
        public byte IsFavorite { get; set; }

        public DateTime CreatedOn { get; set; }

        public UserFavoriteFacilityAndControllerEntity() { }

        public UserFavoriteFacilityAndControllerEntity(int favoriteId, int userId, int levelType,
            int facilityOrControllerId, byte isFavorite, DateTime createdOn)
        {
            FavoriteId = favoriteId;
            UserId = userId;
            LevelType = (LevelType)levelType;
            FacilityOrControllerId = facilityOrControllerId;
            IsFavorite = isFavorite;
            CreatedOn = createdOn;
        }
    }
}
