/*
 * Lightweight user model holding id, names, email and optionally user type, with every constructor
 * delegating to the entity base.
 */
using System;
using Bratero.CorePlatform.Library.Entity.Users;

namespace Bratero.CorePlatform.Library.Model.Users
{
    public class UserLight : UserLightEntity
    {
        public UserLight()
        {
        }

        public UserLight(long userId, string lastName, string firstName, string emailAddress) 
            : base(userId, lastName, firstName, emailAddress) 
        {
        }

        public UserLight(long userId, string lastName, string firstName, string emailAddress, Int32 userTypeId)
            : base(userId, lastName, firstName, emailAddress, userTypeId)
        {
        }

        /// <summary>
        /// Copies five values from another entity; a null argument throws NullReferenceException
        /// while the base arguments are read.
        /// </summary>
        public UserLight(UserLightEntity userLightEntityObj)
            : base(userLightEntityObj.UserId, userLightEntityObj.LastName, userLightEntityObj.FirstName, userLightEntityObj.EmailAddress, userLightEntityObj.UserTypeId)
        {
        }
    }
}
