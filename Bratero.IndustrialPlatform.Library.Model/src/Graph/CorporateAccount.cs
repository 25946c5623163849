namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Used by the calling method to get id and name only associated to a corporate account.
    /// </summary>
    public class CorporateAccount
    {
        /// <summary>
        /// Corporate Account Context Point identifier.
        /// </summary>
        public long ContextPointId { get; set; }

        /// <summary>
        /// Name or Alias if there is an Alias with Is Preferred = true else the Load Common Code for CorporateAccount.
        /// </summary>
        public string ContextPointName { get; set; }

        /// <summary>
        /// Default constructor for deserializing within Celery Beat Task.
        /// </summary>
        public CorporateAccount()
        { }

        /// <summary>
        /// Stores the id and name exactly as given, without checks.
        /// </summary>
        public CorporateAccount(long contextPointId, string contextPointName)
        {
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
        }
    }
}
