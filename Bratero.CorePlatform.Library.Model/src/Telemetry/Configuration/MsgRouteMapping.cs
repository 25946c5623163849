namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    /// <summary>
    /// Defines configuration settings for each environment for routing the failed messages.
    /// </summary>
    public class MsgRouteMapping
    {
        /// <summary>
        /// Gets or sets the value indicating weather the mailid is active or not.
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the EMail Id to which the IOT messages need to be routed.
        /// </summary>
        public string EMailId { get; set; }

        /// <summary>
        /// Gets or sets the password to login to the environment mailid.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the datasource(environment) in which the mailId is applied.
        /// </summary>
        public string DataSource { get; set; }

        /// <summary>
        /// Gets or sets the deployment slot.
        /// </summary>
        public string Deploymentslot { get; set; }
    }
}
