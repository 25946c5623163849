namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Used by calling method to return a Corp Account and its Sold to Ship to Default Crop Account information
    /// </summary>
    public class CorpAccountSoldToShipTo
    {
        /// <summary>
        /// Pairs a corporate account with one sold-to/ship-to context point.
        /// </summary>
        public long CorpAcctId { get; set; }
        public string CorpAcctName { get; set; }
        public long SoldToShipToCpId { get; set; }
        public string SoldToShipToName { get; set; }

        /// <summary>
        /// Constructor to be initialized
        /// </summary>
        /// <param name="corpAcctId"></param>
        /// <param name="corpAcctName"></param>
        /// <param name="soldToShipToCpId"></param>
        /// <param name="soldToShipToName"></param>
        public CorpAccountSoldToShipTo(long corpAcctId, string corpAcctName, long soldToShipToCpId, string soldToShipToName)
        {
            this.CorpAcctId = corpAcctId;
            this.CorpAcctName = corpAcctName;
            this.SoldToShipToCpId = soldToShipToCpId;
            this.SoldToShipToName = soldToShipToName;
        }

        /// <summary>
        /// Default constructor for Json Deserialization
        /// </summary>
        public CorpAccountSoldToShipTo()
        {
        }
    }
}
