/*
 * Flat record for one descendant of a dag: its context-point id, name, type and subtype, plus its
 * site, its corporate account and an active map count. The ten-argument constructor sets every
 * field. The four-argument constructor sets only the descendant's own id, name and types.
 */
namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class DagDescendantEntityLite
    {
        public long DagId { get; set; }
        public long DagDescendantCpId { get; set; }
        public string DagDescendantName { get; set; }
        public int DagDescendantTypeId { get; set; }
        public int DagDescendantSubTypeId { get; set; }
        public long CorpAcctCpId { get; set; }
        public string CorpAcctName { get; set; }
        public long SiteCpId { get; set; }
        public string SiteName { get; set; }
        public int ActiveMapCount { get; set; }
        public DagDescendantEntityLite() { }

        /// <summary>
        ///     <para>Entity Name - DagDescendantEntityLite</para>
        ///     <para>Type - referential</para>
        ///     <para>DB table / sp type - sp_get_dagDescendants</para>
        ///     <para>Description - Dag Descendants Entity lite</para>
        /// </summary>
        public DagDescendantEntityLite(long dagId, long dagDescendantCpId, string dagDescendantName, int dagDescendantTypeId, int dagDescendantSubTypeId, long siteCpId, string siteName, long corpAcctCpId, string corpAcctName, int activeMapCount)
        {
            // Callers pass the site id and name in positions six and seven and the corporate
            // account in eight and nine. Here the account is assigned first, which has no effect
            // on the result.
            DagId = dagId;
            DagDescendantCpId = dagDescendantCpId;
            DagDescendantName = dagDescendantName;
            DagDescendantTypeId = dagDescendantTypeId;
            DagDescendantSubTypeId = dagDescendantSubTypeId;
            CorpAcctCpId = corpAcctCpId;
            CorpAcctName = corpAcctName;
            SiteCpId = siteCpId;
            SiteName = siteName;
            ActiveMapCount = activeMapCount;
        }

        /// <summary>
        /// DagId, SiteCpId, CorpAcctCpId and ActiveMapCount stay 0 and the site and account names
        /// stay null.
        /// </summary>
        public DagDescendantEntityLite(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId)
        {
            DagDescendantCpId = contextPointId;
            DagDescendantName = contextPointName;
            DagDescendantTypeId = contextPointTypeId;
            DagDescendantSubTypeId = contextPointSubTypeId;
        }
    }
}
