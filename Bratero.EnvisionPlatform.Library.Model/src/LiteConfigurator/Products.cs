namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    /// <summary>
    /// Products Model.
    /// </summary>
    public class Products
    {
        /// <summary>
        /// Gets or sets the product identifier.
        /// </summary>
        public int ProductId
        {
            // ProductId is a non-nullable int, so a missing value reads as 0.
            get; set;
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get; set;
        }
    }
}
