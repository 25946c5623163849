using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding ParameterRecipient details
    /// </summary>
    public class ParameterRecipientEntity
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is admin scope.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is admin scope; otherwise, <c>false</c>.
        /// </value>
        public bool IsAdminScope { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is admin user.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is admin user; otherwise, <c>false</c>.
        /// </value>
        public bool IsAdminUser { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>
        /// The created on.
        /// </value>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        public int CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the parameter entry identifier.
        /// </summary>
        /// <value>
        /// The parameter entry identifier.
        /// </value>
        public int ParameterEntryId { get; set; }

        /// <summary>
        /// Gets or sets the parameter recipient identifier.
        /// </summary>
        /// <value>
        /// The parameter recipient identifier.
        /// </value>
        public int ParameterRecipientId { get; set; }

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets the type of the user.
        /// </summary>
        /// <value>
        /// The type of the user.
        /// </value>
        public string UserType { get; set; }

        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        /// <value>
        /// The email address.
        /// </value>
        public string EmailAddress { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterRecipientEntity"/> class.
        /// </summary>
        public ParameterRecipientEntity()
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterRecipientEntity"/> class.
        /// </summary>
        /// <param name="parameterRecipientID">The parameter recipient unique identifier.</param>
        /// <param name="parameterEntryID">The parameter entry unique identifier.</param>
        /// <param name="userID">The user unique identifier.</param>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <param name="userType">Type of the user.</param>
        public ParameterRecipientEntity(int parameterRecipientID, int parameterEntryID, int userID, bool isEnabled, int createdBy, DateTime createdOn,
            string emailAddress, string userType)
        {
            // The ID-suffixed arguments map to the Id-suffixed properties.
            ParameterRecipientId = parameterRecipientID;
            ParameterEntryId = parameterEntryID;
            UserId = userID;
            IsEnabled = isEnabled;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            // Both admin flags are always false after this constructor; callers must set
            // IsAdminUser and IsAdminScope afterwards when they apply.
            IsAdminUser = false;
            EmailAddress = emailAddress;
            IsAdminScope = false;
            // UserType is a free string stored as given, and EmailAddress may be null.
            UserType = userType;
        }
    }
}
