using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{

    /// <summary>
    /// Entity class holding ParameterLimitGroup details
    /// </summary>
    /// <seealso cref="System.Object" />
    public class ParameterLimitGroupEntity
    {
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
        /// Gets or sets the modified on.
        /// </summary>
        /// <value>
        /// The modified on.
        /// </value>
        public DateTime? ModifiedOn { get; set; }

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
        /// Gets or sets the parameter limit group identifier.
        /// </summary>
        /// <value>
        /// The parameter limit group identifier.
        /// </value>
        public int ParameterLimitGroupId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterLimitGroupEntity"/> class.
        /// </summary>
        public ParameterLimitGroupEntity()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterLimitGroupEntity"/> class.
        /// </summary>
        /// <param name="parameterLimitGroupId">The parameter limit group unique identifier.</param>
        /// <param name="parameterEntryId">The parameter entry unique identifier.</param>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="modifiedOn">The modified on.</param>
        public ParameterLimitGroupEntity(int parameterLimitGroupId, int parameterEntryId,
            bool isEnabled, int createdBy, DateTime createdOn, DateTime? modifiedOn)
        {
            // Every field is taken from the arguments; ModifiedOn may be null for a group that has
            // not been changed since creation.
            ParameterLimitGroupId = parameterLimitGroupId;
            ParameterEntryId = parameterEntryId;
            IsEnabled = isEnabled;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            // CreatedOn is not nullable, so a group built with the default constructor carries
            // DateTime.MinValue until set.
            ModifiedOn = modifiedOn;
        }
    }
}
