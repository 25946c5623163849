using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Model.Measurements;
using Bratero.IndustrialPlatform.Library.Model.Graph.AssetProperties;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Used by the calling method to return a list of ContextPoints.
    /// </summary>
    public partial class ContextPointGraph : CorePlatform.Library.Model.Graph.ContextPoint
    {
        /// <summary>
        /// Prefix for identifiers derived from the numeric id. A node with ContextPointId 42 gets
        /// "PlatformCoreGuid-42" unless an identifier was assigned explicitly.
        /// </summary>
        private const string ASSET_TREE_GUID = "PlatformCoreGuid-";

        private string mContextPointIdentifier;

        /// <summary>
        /// Used to identify the ContextPoint tree nodes uniquely if the ContextPointId is zero (i.e. corp account is coming from other source (AMS)).
        /// </summary>
        public string ContextPointIdentifier
        {
            get
            {
                // Whitespace counts as unset, so assigning null, empty or blank text falls back to
                // the derived id on the next read. The derived value is cached in the field, so a
                // later change to ContextPointId does not change it.
                if (string.IsNullOrWhiteSpace(mContextPointIdentifier))
                {
                    // ContextPointId is read on the first get, so an identifier read before the id
                    // is assigned stays fixed at the default id (for example
                    // "PlatformCoreGuid-0").
                    mContextPointIdentifier = ASSET_TREE_GUID + ContextPointId.ToString();
                }

                return mContextPointIdentifier;
            }

            set
            {
                mContextPointIdentifier = value;
            }
        }

        private string mContextPointIdentifierParent;

        /// <summary>
        /// Used to identify the ContextPoint tree nodes uniquely the parent node is corp account from other source (AMS).
        /// </summary>
        public string ContextPointIdentifierParent
        {
            get
            {
                // Same rule as ContextPointIdentifier: blank means unset, and the value derived
                // from ContextPointIdParent is cached on the first read.
                if (string.IsNullOrWhiteSpace(mContextPointIdentifierParent))
                {
                    // A node with no parent (ContextPointIdParent of zero) gets
                    // "PlatformCoreGuid-0", so every root derived this way shares one parent
                    // identifier.
                    mContextPointIdentifierParent = ASSET_TREE_GUID + ContextPointIdParent.ToString();
                }

                return mContextPointIdentifierParent;
            }

            set
            {
                mContextPointIdentifierParent = value;
            }
        }

        /// <summary>
        /// Id of this node's parent if this node is either an Asset or Asset SubType, Measurement or Measurement Instance; otherwise zero
        /// </summary>
        public long ContextPointIdParent { get; set; }

        /// <summary>
        /// List of ContextPointTags for the specified Context Point id
        /// </summary>
        public List<ContextPointTag> ContextPointTags { get; set; }

        /// <summary>
        /// The DatasourceMeasurementMap has been specifically created for Task Analysis Report which maps the current Process Co-Location to a 
        /// measurement gathered, it contains the First and Last Mapping details that was existing between Two Context Points
        /// If the data source for the measurement is collector, the EffectiveEntryDate is set, and if the data source is excel upload, the UploadDate is set.
        /// </summary>
        public List<DatasourceMeasurementMap> DatasourceMeasurementMaps { get; set; }

        /// <summary>
        /// The AssetProperty is return and saved during the CP Save or GET operation and is a dynamic property which is a JSON string
        /// This has been developed for the new version of UON unit operations model for Asset Nodes (Digital Rep Model, Minimum and Maximum 
        /// Load ect. It can be easily extensible and allow solution env (AMS and CSB) to retrieve same structure of data within the property attribute
        /// </summary>
        public AssetProperty AssetProperties { get; set; }

        /// <summary>
        /// The SystemProperty is a collection of system properties which are stored during the CP Save or GET operation and is a dynamic property which is a JSON string, to read/write in the DB in the form of xml nodes.
        /// This has been developed for the new version of UON unit operations model for Asset Nodes (Digital Rep Model, Minimum and Maximum 
        /// Load ect. It can be easily extensible and allow solution env (AMS and CSB) to retrieve same structure of data within the property attribute
        /// </summary>
        public SystemPropertyCollection SystemProperties { get; set; }

        /// <summary>
        /// Sort position of the node among its siblings; the second constructor passes it through
        /// to the base constructor.
        /// </summary>
        public int AssetTreeOrder { get; set; }

        public bool IsDeleted { get; set; }

        // Has been introduced to fetch the Category Details as required for TA
        public long CategoryId { get; set; }

        public string CategoryName { get; set; }

        // Has been introduced to fetch the SubCategory Details as required for TA
        public long SubCategoryId { get; set; }

        public string SubCategoryName { get; set; }

        public bool IsCorporateDocExist { get; set; }

        public List<ContextPointMeasurementDetails> CalculatedMeasurementMaps { get; set; }

        /// <summary>
        /// Latest reading and its dates, plus the four limits below. All are nullable, so null
        /// means no reading or no limit rather than zero.
        /// </summary>
        public Nullable<double> CurrentReadingValue { get; set; }

        public Nullable<System.DateTime> CurrentReadingMeasureDate { get; set; }

        public Nullable<System.DateTime> CurrentReadingEarliestDate { get; set; }

        public Nullable<double> HighLimit { get; set; }
        public Nullable<double> CriticalHighLimit { get; set; }
        public Nullable<double> LowLimit { get; set; }
        public Nullable<double> CriticalLowLimit { get; set; }

        /// <summary>
        /// Empty constructor that leaves the context point name defaulted
        /// </summary>
        public ContextPointGraph()
        { }

        /// <summary>
        /// Constructor that maintains the context point name in the ContextPoint class
        /// </summary>
        /// <param name="parentId">Parent id of the node being processed</param>
        /// <param name="contextPointId">Context point id for the specified node</param>
        /// <param name="contextPointName">Context point name in the ContextPointCommon or in ContextPoint (for specific types and sub-types)</param>
        /// <param name="contextPointStatusTypeId">Context point status type id associated with the specified context point</param>
        /// <param name="contextPointTypeId">Context point type id associated with the specified context point</param>
        /// <param name="contextPointSubTypeId">Context point sub-type id that further identifies the specified context point under the type</param>
        /// <param name="contextPointSubTypeName"></param>
        /// <param name="contextPointSourceTypeId">Source id denoting whether the context point originated from the IPC/Omega solution or from the Unit Operations Model or other AMS</param>
        /// <param name="sourceIdentifier">When the source id doesn't indicate IPC, it contains the source system identifier for that external system</param>
        /// <param name="createdOn">Date the specified context point was created within the IPC database</param>
        /// <param name="retiredOn">Date the specified context point is effectively dated up to; open end date is December 31 2444</param>
        /// <param name="modifiedBy">Identifier of the user that last modified this context point</param>
        /// <param name="modifiedOn">Date this context point was last modified</param>
        /// <param name="assetTreeOrder">Sort order of the context point node within the tree hierarchy</param>
        /// <param name="canReadWrite">Does the user have read/write access to this specific context point</param>
        /// <param name="dagId">Digital asset group identifier where this node resides</param>
        /// <param name="categoryId">Category Id</param>
        /// <param name="categoryName">Category Name</param>
        /// <param name="subCategoryId">SubCategory Id</param>
        /// <param name="subCategoryName">SubCategory Name</param>
        public ContextPointGraph(long? parentId, long? contextPointId, string contextPointName, int contextPointStatusTypeId, int? contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string sourceIdentifier, DateTime? createdOn, DateTime? retiredOn,
            long? modifiedBy, DateTime? modifiedOn, int assetTreeOrder, bool canReadWrite, long dagId, long categoryId, string categoryName, long subCategoryId, string subCategoryName)
            : this(parentId, contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, assetTreeOrder, canReadWrite, dagId)
        {
            // The base constructor chain does not take category details, so they are set here
            // after it has run.
            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
        }
    }
}
