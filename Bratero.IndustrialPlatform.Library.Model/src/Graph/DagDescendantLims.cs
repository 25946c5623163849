using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Entity.Graph;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// One flat row linking a DAG, site, asset and one child context point.
    /// </summary>
    public class DagDescendantLims
    {
        /// <summary>
        /// Digital asset group identifier.
        /// </summary>
        public long DagId { get; set; }

        /// <summary>
        /// Site Context Point Identifier
        /// </summary>
        public long SiteCpId { get; set; }
        
        /// <summary>
        /// Site Name
        /// </summary>
        public string SiteName { get; set; }
        
        /// <summary>
        /// Asset Context Point Identifier
        /// </summary>
        public long AssetCpId { get; set; }

        /// <summary>
        /// Asset Name
        /// </summary>
        public string AssetName { get; set; }

        /// <summary>
        /// SubType Id
        /// </summary>
        public int AssetSubTypeId { get; set; }

        /// <summary>
        /// SubType Name
        /// </summary>
        public string AssetSubTypeName { get; set; }
        
        /// <summary>
        /// Status of the Asset such as Retired or Unretired
        /// </summary>
        public int AssetStatusTypeId { get; set; }
        
        /// <summary>
        /// status type reference for asset CPs status
        /// </summary>
        public ContextPointStatusType AssetStatusType { get; set; }
        
        /// <summary>
        /// ChildCp ID such as AssetPort, SubAsset or Measurement Context Point Identifier
        /// </summary>
        public long ChildCpId { get; set; }
        
        /// <summary>
        /// Child name
        /// </summary>
        public string ChildName { get; set; }
        
        /// <summary>
        /// Child Type Id
        /// </summary>
        public int ChildTypeId { get; set; }
        
        /// <summary>
        /// Child type name
        /// </summary>
        public string ChildTypeName { get; set; }

        /// <summary>
        /// Child subtype id
        /// </summary>
        public int ChildSubTypeId { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public DagDescendantLims()
        { }

        /// <summary>
        /// Sets the Core Graph DAG Descendant with desired properties.
        /// </summary>
        /// <param name="dagId">Holds the value for Dag ID</param>
        /// <param name="siteCpId">Holds All Dag Site CPID's</param>
        /// <param name="assetCpId">Holds All Dag Asset CPID's</param>
        /// <param name="assetName">Holds Asset Name's</param>
        /// <param name="assetSubTypeId">Holds Asset SubType Id's</param>
        /// <param name="assetSubTypeName">Holds Asset SubType Name's</param>
        /// <param name="assetStatusTypeId">Holds Asset Status Type Id</param>
        /// <param name="childCpId">Holds Child CP Id's for each Dag</param>
        /// <param name="childName">Holds Child Name</param>
        /// <param name="childTypeId">Holds child type id</param>
        /// <param name="childTypeName">Holds child type name</param>
        /// <param name="childSubTypeId">Holds child subtype id</param>
        public DagDescendantLims(long dagId, long siteCpId, long assetCpId, string assetName, int assetSubTypeId, string assetSubTypeName, int assetStatusTypeId, long childCpId, string childName, int childTypeId, string childTypeName, int childSubTypeId)
        {
            DagId = dagId;

            SiteCpId = siteCpId;

            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetStatusTypeId = assetStatusTypeId;
            
            ChildCpId = childCpId;
            ChildName = childName;
            ChildTypeId = childTypeId;
            ChildTypeName = childTypeName;
            ChildSubTypeId = childSubTypeId;

            // Both the raw id and its enum cast are kept. The cast is unchecked, so an unknown
            // status id gives an unnamed enum value.
            AssetStatusType = (ContextPointStatusType)assetStatusTypeId;
        }
    }
}
