using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding SampleCollection details
    /// </summary>
    /// <seealso cref="System.Object" />
    public class SampleCollectionEntity
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is imported.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is imported; otherwise, <c>false</c>.
        /// </value>
        public bool IsImported { get; set; }

        /// <summary>
        /// Gets or sets the create on.
        /// </summary>
        /// <value>
        /// The create on.
        /// </value>
        public DateTime CreateOn { get; set; }

        /// <summary>
        /// Gets or sets the sample collection date.
        /// </summary>
        /// <value>
        /// The sample collection date.
        /// </value>
        public DateTime SampleCollectionDate { get; set; }

        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        /// <value>
        /// The modified on.
        /// </value>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the sample collection identifier.
        /// </summary>
        /// <value>
        /// The sample collection identifier.
        /// </value>
        public int SampleCollectionId { get; set; }

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets the configuration identifier.
        /// </summary>
        /// <value>
        /// The configuration identifier.
        /// </value>
        public int? ConfigurationId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleCollectionEntity"/> class.
        /// </summary>
        public SampleCollectionEntity()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SampleCollectionEntity"/> class.
        /// </summary>
        /// <param name="sampleCollectionId">The sample collection unique identifier.</param>
        /// <param name="configurationId">The configuration unique identifier.</param>
        /// <param name="sampleCollectionDate">The sample collection date.</param>
        /// <param name="userId">The user unique identifier.</param>
        public SampleCollectionEntity(int sampleCollectionId, int configurationId,
            DateTime sampleCollectionDate, int userId)
        {
            // The configurationId argument is a non-nullable int, but the property is nullable, so
            // this overload can never leave ConfigurationId null.
            SampleCollectionId = sampleCollectionId;
            ConfigurationId = configurationId;
            SampleCollectionDate = sampleCollectionDate;
            UserId = userId;
            // A collection built here is always enabled and not imported; the default constructor
            // leaves both false.
            IsEnabled = true;
            // CreateOn and ModifiedOn are not set here, so CreateOn stays DateTime.MinValue.
            IsImported = false;
        }
    }
}
