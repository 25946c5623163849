/*
 * User identity and contact fields; the constructors differ in which fields they fill and in the
 * order they take the name parts.
 */
using Bratero.CorePlatform.Library.Base.Users;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class UserDetails
    {
        public long UserId { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string EmailAddress { get; set; }
        public UserType UserType { get; set; }
        public int UserRoleTypeId { get; set; }

        /// <summary>
        /// Casts userTypeId straight to UserType, and C# accepts any integer in such a cast, so an
        /// out-of-range id becomes an undefined enum value without error. UserRoleTypeId stays 0.
        /// </summary>
        public UserDetails(long userId, string emailAddress, string lastName, string firstName, string middleName, int userTypeId)
        {
            this.UserId = userId;
            this.EmailAddress = emailAddress;
            this.LastName = lastName;
            this.FirstName = firstName;
            this.MiddleName = middleName;
            this.UserType = (UserType)userTypeId;
        }

        /// <summary>
        /// Leaves UserType at the enum value 0 and UserRoleTypeId at 0.
        /// </summary>
        public UserDetails(long userId, string emailAddress, string lastName, string firstName, string middleName)
        {
            this.UserId = userId;
            this.EmailAddress = emailAddress;
            this.LastName = lastName;
            this.FirstName = firstName;
            this.MiddleName = middleName;
        }

        public UserDetails()
        {
        }

        /// <summary>
        /// Takes firstName, middleName, lastName in that order, whereas the six-argument form takes
        /// lastName first, so swapping constructors without reordering arguments mixes up the
        /// names.
        /// </summary>
        public UserDetails(long userId, string emailAddress, string firstName, string middleName, string lastName, int userTypeId, int userRoleTypeId)
        {
            this.UserId = userId;
            this.EmailAddress = emailAddress;
            this.FirstName = firstName;
            this.MiddleName = middleName;
            this.LastName = lastName;
            this.UserType = (UserType)userTypeId;
            this.UserRoleTypeId = userRoleTypeId;
        }
    }
}
