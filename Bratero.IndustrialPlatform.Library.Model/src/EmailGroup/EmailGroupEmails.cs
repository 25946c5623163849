namespace Bratero.IndustrialPlatform.Library.Model.EmailGroup
{
    /// <summary>
    /// Collection initialised empty so the list is never null after construction.
    /// </summary>
    public class EmailGroupEmails
    {
        /// <summary>
        /// Required: List of email addresses in the Group 
        /// </summary>
        public List<string> SiteContextPointMapAdminEmails { get; set; } = [];
    }
}
