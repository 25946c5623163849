/*
 * Carries a user's identity, name parts, email, user type and help-desk scope. The values are
 * fixed at construction. UserId and UserType keep public setters. The name, email and scope
 * properties can only be set inside the class.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Configurator
{
    public class UserDetails
    {
        public int UserId { get; set; }
        public String? UserType { get; set; }
        public String? UserName
        {
            get;private set;
        }
        public String? FirstName
        {
            get;private set;
        }
        public String? MiddleName
        {
            get;private set;
        }
        public String? LastName
        {
            get;private set;
        }
        public String? EmailAddress
        {
            get;private set;
        }
        public HelpDeskScope HelpDeskScope { get;private set; }


        public UserDetails(int userId, String userName, String firstName, String middleName, String lastName, String emailaddress, String userType, short? hdeskRoleId)
        {
            UserId = userId;
            UserName = userName;
            FirstName = firstName;
            MiddleName = middleName;
            LastName = lastName;
            EmailAddress = emailaddress;
            UserType = userType;
            // A null role id maps to HelpDeskScope.Normal. Any other value is cast to the enum
            // unchecked, so a number with no matching member is stored as that raw enum value.
            HelpDeskScope=!hdeskRoleId.HasValue? HelpDeskScope.Normal:(HelpDeskScope)hdeskRoleId;
        }
    }
}
