namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using Bratero.EnvisionPlatform.Library.Entity.Mde;

    /// <summary>
    /// Entity for EmailRecipient
    /// </summary>
    public class EmailRecipient : EmailRecipientEntity
    {
        /// <summary>
        /// To initialize member variables
        /// </summary>
        public EmailRecipient()
        {
        }

        /// <summary>
        /// To instantiate entity for the EmailRecipient
        /// </summary>
        /// <param name="userID">
        /// The User ID
        /// </param>
        /// <param name="emailAddress">
        /// Email Address of the user
        /// </param>
        /// <param name="culture">
        /// Culture of the Language
        /// </param>
        /// <param name="userType">
        /// The User Type
        /// </param>
        public EmailRecipient(int userID, string emailAddress, string culture, string userType) 
            : base(userID, emailAddress, culture, userType)
        {
        }
    }
}
