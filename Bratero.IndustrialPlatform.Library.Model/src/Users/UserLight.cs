/*
 * Wraps the light user entity in the model layer. Each constructor passes its values straight
 * through to the base.
 */
using Bratero.CorePlatform.Library.Entity.Users;

namespace Bratero.IndustrialPlatform.Library.Model.Users
{
    public class UserLight : UserLightEntity 
    {
        public UserLight() 
        {

        }
        public UserLight(
            long userId,
            string lastName,
            string firstName,
            string emailAddress)
            : base(
                userId,
                lastName,
                firstName,
                emailAddress)
        { }

        public UserLight(
            long userId,
            string lastName,
            string firstName,
            string emailAddress,
            int userTypeId)
            : base(
                userId,
                lastName,
                firstName,
                emailAddress,
                userTypeId)
        { }

        /// <summary>
        /// Builds a new object from the five values read off an existing entity. Only those five
        /// are passed on, and a null argument throws before the base constructor runs.
        /// </summary>
        public UserLight(UserLightEntity userLightEntityObj)
            : base(
                userLightEntityObj.UserId,
                userLightEntityObj.LastName,
                userLightEntityObj.FirstName,
                userLightEntityObj.EmailAddress,
                userLightEntityObj.UserTypeId)
        { }
    }
}
