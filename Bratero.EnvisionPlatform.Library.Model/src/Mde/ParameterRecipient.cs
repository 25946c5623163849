using Bratero.EnvisionPlatform.Library.Entity.Mde;
using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// class to model Parameter Recipients
    /// </summary>
    public class ParameterRecipient:ParameterRecipientEntity
    {
        /// <summary>
        /// Parameter recipient user information
        /// </summary>
        public User User { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public ParameterRecipient()
        {
        }

        /// <summary>
        /// parameterized constructor
        /// </summary>
        /// <param name="parameterRecipientID"> parameterRecipientID primary key </param>
        /// <param name="parameterEntryID"> Parameter Entry ID</param>
        /// <param name="userID">User ID</param>
        /// <param name="isEnabled">determines the user is enabled to get notification</param>
        /// <param name="createdBy">creator of record</param>
        /// <param name="createdOn">date of creation of record</param>
        /// <param name="emailAddress">email address of the user</param>
        /// <param name="userType">user type - TechRep or GPM </param>
        public ParameterRecipient(int parameterRecipientID, int parameterEntryID, int userID, bool isEnabled, int createdBy, DateTime createdOn, string emailAddress, string userType) : base(parameterRecipientID, parameterEntryID, userID, isEnabled, createdBy, createdOn, emailAddress, userType)
        {
        }
    }
}
