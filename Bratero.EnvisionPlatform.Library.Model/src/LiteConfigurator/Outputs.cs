namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    /// <summary>
    /// Model for Outputs.
    /// </summary>
    public class Outputs
    {
        /// <summary>
        /// Gets or sets the output tag.
        /// </summary>
        public string OutputTag
        {
            // OutputTag and FriendlyName are both unchecked strings, and either one may be null.
            get; set;
        }

        /// <summary>
        /// Gets or sets the name of the friendly.
        /// </summary>
        public string FriendlyName
        {
            get; set;
        }
    }
}
