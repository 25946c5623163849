/*
 * A reduced user record with an id, names, email and a raw user type number whose name is looked
 * up on demand.
 */
using Bratero.CorePlatform.Library.Base.Users;
using System;

namespace Bratero.CorePlatform.Library.Entity.Users
{
    public class UserLightEntity
    {
        public long UserId { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string EmailAddress { get; set; }
        public int UserTypeId { get; set; }
        /// <summary>
        /// Recomputed on each read, and null when UserTypeId matches no UserType member. The
        /// four-argument constructor leaves UserTypeId at 0, so the name is that of member 0 if one
        /// exists.
        /// </summary>
        public string UserTypeName => Enum.GetName(typeof(UserType), UserTypeId);

        public UserLightEntity() { }

        public UserLightEntity
            (
            long userId,
            string lastName,
            string firstName,
            string emailAddress
            )
        {
            UserId = userId;
            LastName = lastName;
            FirstName = firstName;
            EmailAddress = emailAddress;
        }
        public UserLightEntity
            (
                long userId,
                string lastName,
                string firstName,
                string emailAddress,
                int userTypeId
            )
        {
            UserId = userId;
            LastName = lastName;
            FirstName = firstName;
            EmailAddress = emailAddress;
            UserTypeId = userTypeId;
        }
    }
}
