
/*
 * Holds one mail recipient: user id, address, culture text and user type, all copied as given by
 * the full constructor.
 */
namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding EmailRecipient details.
    /// </summary>
    public class EmailRecipientEntity
    {
        public int UserID { get; set; }

        public string EmailAddress { get; set; }

        /// <summary>
        /// Culture and UserType are free strings; this class does not parse or check them.
        /// </summary>
        public string Culture { get; set; }

        public string UserType { get; set; }

        public EmailRecipientEntity()
        {
        }

        public EmailRecipientEntity(int userID, string emailAddress, string culture, string userType)
        {
            UserID = userID;
            EmailAddress = emailAddress;
            Culture = culture;
            UserType = userType;
        }
    }
}
