using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{

    /// <summary>
    /// Entity class holding ParameterLimitValue details
    /// </summary>
    public class ParameterLimitValueEntity
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is notify enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is notify enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsNotifyEnabled { get; set; }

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
        /// Gets or sets the limit value.
        /// </summary>
        /// <value>
        /// The limit value.
        /// </value>
        public decimal? LimitValue { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        public int CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the parameter limit group identifier.
        /// </summary>
        /// <value>
        /// The parameter limit group identifier.
        /// </value>
        public int ParameterLimitGroupId { get; set; }

        /// <summary>
        /// Gets or sets the parameter limit master identifier.
        /// </summary>
        /// <value>
        /// The parameter limit master identifier.
        /// </value>
        public int ParameterLimitMasterId { get; set; }

        /// <summary>
        /// Gets or sets the parameter limit value unique identifier.
        /// </summary>
        /// <value>
        /// The parameter limit value unique identifier.
        /// </value>
        public int ParameterLimitValueId { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public string Message { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterLimitValueEntity"/> class.
        /// </summary>
        public ParameterLimitValueEntity()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterLimitValueEntity"/> class.
        /// </summary>
        /// <param name="parameterLimitValueId">The parameter limit value unique identifier.</param>
        /// <param name="parameterLimitMasterId">The parameter limit master unique identifier.</param>
        /// <param name="parameterLimitGroupId">The parameter limit group unique identifier.</param>
        /// <param name="limitValue">The limit value.</param>
        /// <param name="message">The message.</param>
        /// <param name="isNotifyEnabled">The is notify enabled</param>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="modifiedOn">The modified on.</param>
        public ParameterLimitValueEntity(int parameterLimitValueId, int parameterLimitMasterId, int parameterLimitGroupId, decimal? limitValue, string message, bool isNotifyEnabled,
            bool isEnabled, int createdBy, DateTime createdOn, DateTime? modifiedOn)
        {
            // A limit value links one master setting to one limit group through
            // ParameterLimitMasterId and ParameterLimitGroupId.
            ParameterLimitValueId = parameterLimitValueId;
            ParameterLimitMasterId = parameterLimitMasterId;
            ParameterLimitGroupId = parameterLimitGroupId;
            // LimitValue is a nullable decimal, so null means no limit is set, which is different
            // from a limit of zero.
            LimitValue = limitValue;
            Message = message;
            // IsNotifyEnabled is kept apart from IsEnabled, so a limit can stay enabled while its
            // notifications are switched off.
            IsNotifyEnabled = isNotifyEnabled;
            IsEnabled = isEnabled;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            // ModifiedOn may be null when the value has never been changed; CreatedOn is always
            // set by this overload.
            ModifiedOn = modifiedOn;
        }
    }
}
