/*
 * Extends the graph descendant entity with a sub-type name and offers several constructors, each
 * of which only forwards to a base constructor and sometimes sets that name. The overloads fall
 * into two groups with different argument orders. Those without a sub-type name take asset
 * sub-type before asset status. Those with a sub-type name take status first. Every overload
 * passes status then sub-type to the base, so the base always gets the same order. A separate
 * seven-argument overload builds a descendant from group and context-point fields alone.
 */
namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class DagDescendant : Entity.Graph.DagDescendantEntity
    {
        /// <summary>
        /// Set only by the overloads that take a sub-type name. Every other constructor leaves it
        /// null, and the base entity never fills it.
        /// </summary>
        public string DagDescendantSubTypeName { get; set; }

        /// <summary>
        /// Leaves every inherited field at its default and the sub-type name null, for callers that
        /// set properties afterwards.
        /// </summary>
        public DagDescendant() { }

        /// <summary>
        /// Overload without sub-type name or measurement point. It takes the asset sub-type before
        /// the asset status and forwards them to the base as status then sub-type, the base's order.
        /// </summary>
        public DagDescendant(
            long dagId,
            long dagDescendantCpId,
            string dagDescendantName,
            int dagDescendantTypeId,
            int dagDescendantSubTypeId,
            long siteCpId,
            string siteName,
            long corpAcctCpId,
            string corpAcctName,
            int activeMapCount,
            long? groupCpId,
            string groupName,
            long? systemCpId,
            string systemName,
            long? assetCpId,
            string assetName,
            int? assetSubTypeId,
            int? assetStatusTypeId,
            long? portCpId,
            string portName,
            int? portSubTypeId)
            : base(dagId, dagDescendantCpId, dagDescendantName, dagDescendantTypeId, dagDescendantSubTypeId,
                  siteCpId, siteName, corpAcctCpId, corpAcctName, activeMapCount, groupCpId, groupName,
                  systemCpId, systemName, assetCpId, assetName, assetStatusTypeId, assetSubTypeId, portCpId, portName,
                  portSubTypeId)
        { }

        /// <summary>
        /// Unlike the first overload, this one takes asset status before asset sub-type, matching
        /// the base, and passes both through unchanged. Both are int?, so a caller moving from the
        /// first overload that keeps its argument order still compiles. Status and sub-type then
        /// swap silently: with a sub-type of 5 and a status of 1, the base would record status 5
        /// and sub-type 1.
        /// </summary>
        public DagDescendant(
           long dagId,
           long dagDescendantCpId,
           string dagDescendantName,
           int dagDescendantTypeId,
           int dagDescendantSubTypeId,
           string dagDescendantSubTypeName,
           long siteCpId,
           string siteName,
           long corpAcctCpId,
           string corpAcctName,
           int activeMapCount,
           long? groupCpId,
           string groupName,
           long? systemCpId,
           string systemName,
           long? assetCpId,
           string assetName,
           int? assetStatusTypeId,
           int? assetSubTypeId,
           long? portCpId,
           string portName,
           int? portSubTypeId)
           : base(dagId, dagDescendantCpId, dagDescendantName, dagDescendantTypeId, dagDescendantSubTypeId,
                 siteCpId, siteName,corpAcctCpId, corpAcctName, activeMapCount,
                 groupCpId, groupName, systemCpId, systemName, assetCpId, assetName,assetStatusTypeId,
                 assetSubTypeId, portCpId, portName, portSubTypeId)
        {
            // Assigned after the base constructor has run, so the base cannot overwrite it.
            DagDescendantSubTypeName = dagDescendantSubTypeName;
        }
        /// <summary>
        /// Takes a non-nullable group id and forwards only the group and context-point fields to a
        /// six-argument base constructor. Site, corporate account, system, asset, port and
        /// map-count fields are left to whatever that base constructor sets.
        /// </summary>
        public DagDescendant(
                       long groupId,
                       string groupName,
                       long contextPointId,
                       string contextPointName,
                       int contextPointTypeId,
                       int contextPointSubTypeId,
                       string contextPointSubTypeName
                       )
                      : base(groupId, groupName,
                            contextPointId, contextPointName, contextPointTypeId, contextPointSubTypeId)
        {
            DagDescendantSubTypeName = contextPointSubTypeName;
        }
        /// <summary>
        /// Adds measurement point fields to the first overload. It keeps the sub-type-before-status
        /// order, forwards status then sub-type like it, and sets no sub-type name.
        /// </summary>
        public DagDescendant(
                       long dagId,
                       long dagDescendantCpId,
                       string dagDescendantName,
                       int dagDescendantTypeId,
                       int dagDescendantSubTypeId,
                       long siteCpId,
                       string siteName,
                       long corpAcctCpId,
                       string corpAcctName,
                       int activeMapCount,
                       long? groupCpId,
                       string groupName,
                       long? systemCpId,
                       string systemName,
                       long? assetCpId,
                       string assetName,
                       int? assetSubTypeId,
                       int? assetStatusTypeId,
                       long? portCpId,
                       string portName,
                       int? portSubTypeId,
                       long? measurementPointCpId,
                       string measurementPointName,
                       int? measurementPointSubTypeId)
                       : base(dagId, dagDescendantCpId, dagDescendantName, dagDescendantTypeId,
                             dagDescendantSubTypeId, siteCpId, siteName, corpAcctCpId, corpAcctName,
                             activeMapCount, groupCpId, groupName,
                             systemCpId, systemName, assetCpId, assetName, assetStatusTypeId,
                             assetSubTypeId, portCpId, portName, portSubTypeId,
                             measurementPointCpId, measurementPointName, measurementPointSubTypeId)
        { }

        /// <summary>
        /// Widest overload, with sub-type name plus measurement point fields. It takes status
        /// before sub-type like the other named overload, so the same silent-swap risk applies when
        /// switching from the unnamed measurement-point overload.
        /// </summary>
        public DagDescendant(
            long dagId,
            long dagDescendantCpId,
            string dagDescendantName,
            int dagDescendantTypeId,
            int dagDescendantSubTypeId,
            string dagDescendantSubTypeName,
            long siteCpId,
            string siteName,
            long corpAcctCpId,
            string corpAcctName,
            int activeMapCount,
            long? groupCpId,
            string groupName,
            long? systemCpId,
            string systemName,
            long? assetCpId,
            string assetName,
            int? assetStatusTypeId,
            int? assetSubTypeId,
            long? portCpId,
            string portName,
            int? portSubTypeId,
            long? measurementPointCpId,
            string measurementPointName,
            int? measurementPointSubTypeId)
            : base(dagId, dagDescendantCpId, dagDescendantName, dagDescendantTypeId, dagDescendantSubTypeId,
                  siteCpId, siteName, corpAcctCpId, corpAcctName, activeMapCount, groupCpId, groupName,
                  systemCpId, systemName, assetCpId, assetName, assetStatusTypeId, assetSubTypeId, portCpId, 
                  portName, portSubTypeId, measurementPointCpId, measurementPointName, measurementPointSubTypeId)
        {
            // Same post-base assignment as the other named overloads. A null argument leaves the
            // name null.
            DagDescendantSubTypeName = dagDescendantSubTypeName;
        }
    }
}
