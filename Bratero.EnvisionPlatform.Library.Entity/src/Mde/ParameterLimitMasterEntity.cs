namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding ParameterLimitMaster details
    /// </summary>
    /// <seealso cref="System.Object" />
    public class ParameterLimitMasterEntity
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the parameter limit master identifier.
        /// </summary>
        /// <value>
        /// The parameter limit master identifier.
        /// </value>
        public int ParameterLimitMasterId { get; set; }

        /// <summary>
        /// Gets or sets the default message.
        /// </summary>
        /// <value>
        /// The default message.
        /// </value>
        public string DefaultMessage { get; set; }

        /// <summary>
        /// Gets or sets the limit setting code.
        /// </summary>
        /// <value>
        /// The limit setting code.
        /// </value>
        public string LimitSettingCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the limit setting.
        /// </summary>
        /// <value>
        /// The name of the limit setting.
        /// </value>
        public string LimitSettingName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterLimitMasterEntity"/> class.
        /// </summary>
        public ParameterLimitMasterEntity()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterLimitMasterEntity"/> class.
        /// </summary>
        /// <param name="parameterLimitMasterId">The parameter limit master unique identifier.</param>
        /// <param name="limitSettingName">Name of the limit setting.</param>
        /// <param name="limitSettingCode">The limit setting code.</param>
        /// <param name="isEnabled">if set to <c>true</c>  is enabled.</param>
        /// <param name="defaultMessage">The default message.</param>
        public ParameterLimitMasterEntity(int parameterLimitMasterId, string limitSettingName,
            string limitSettingCode, bool isEnabled, string defaultMessage)
        {
            // The arguments arrive as name then code, but are assigned code then name; swapping
            // the two string arguments at a call site would compile without error.
            ParameterLimitMasterId = parameterLimitMasterId;
            LimitSettingCode = limitSettingCode;
            LimitSettingName = limitSettingName;
            IsEnabled = isEnabled;
            // DefaultMessage is stored as given and may be null; ParameterLimitValueEntity carries
            // its own Message alongside it.
            DefaultMessage = defaultMessage;
        }
    }
}
