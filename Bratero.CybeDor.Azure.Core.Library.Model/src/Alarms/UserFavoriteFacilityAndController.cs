/*
 * Wraps the favorite facility-or-controller entity as a model type, deriving from it and adding no
 * members of its own.
 */
using System;
using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Alarms
{
    public class UserFavoriteFacilityAndController : UserFavoriteFacilityAndControllerEntity
    {
          public UserFavoriteFacilityAndController()
         {
         }

         /// <summary>
         /// Forwards every argument unchanged to the base; isFavorite is a Byte rather than a bool.
         /// </summary>
         public UserFavoriteFacilityAndController(int favoriteId, int userId, int levelType, int facilityOrControllerId, Byte isFavorite, DateTime createdOn)
            : base(favoriteId, userId, levelType, facilityOrControllerId, isFavorite, createdOn)
         {
         }

    }
}
