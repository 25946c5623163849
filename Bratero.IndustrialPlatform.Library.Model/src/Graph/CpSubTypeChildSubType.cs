using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Entity.Graph;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Data structure of parents that contain a multiple of child sub-types.  Used in the display on the Association tab.
    /// </summary>
    public class CpSubTypeChildSubType
    {
        /// <summary>
        /// Stored as an enum; the name property below is derived from it.
        /// </summary>
        public ContextPointType ContextPointType { get; set; }
        public string ContextPointTypeName
        {
            // Returns the enum member name, or the number as text when the value is undefined.
            get { return ContextPointType.ToString(); }
        }
        public int ContextPointSubTypeId { get; set; }
        public string ContextPointSubTypeName { get; set; }

        public DateTime ModifiedOn { get; set; }

        public bool AutoCreate { get; set; }

        public CpSubTypeChildSubType()
        { }

        public CpSubTypeChildSubType(ContextPointType type, int subTypeId, string commonName, DateTime modifiedOn, bool autoCreate)
        {
            ContextPointType = type;
            ContextPointSubTypeId = subTypeId;
            ContextPointSubTypeName = commonName;
            ModifiedOn = modifiedOn;
            AutoCreate = autoCreate;
        }
    }


    /// <summary>
    /// Used to display parent and it's children on the Association tab under Type/Sub-Type maintenance.
    /// </summary>
    public class CpSubTypeChildSubTypeList
    {
        public ContextPointType ContextPointType { get; set; }
        public string ContextPointTypeName
        {
            // Same derivation as in CpSubTypeChildSubType: the enum's ToString.
            get { return ContextPointType.ToString(); }
        }
        public int ContextPointSubTypeId { get; set; }
        public string ContextPointSubTypeName { get; set; }
        /// <summary>
        /// Initialized empty so that children can be appended as parent rows are grouped.
        /// </summary>
        public List<CpSubTypeChildSubType> CpSubTypeChildSubTypes { get; set; } = new List<CpSubTypeChildSubType>();

        public CpSubTypeChildSubTypeList()
        { }

        public CpSubTypeChildSubTypeList(ContextPointType type, int subTypeId, string subTypeName)
        {
            ContextPointType = type;
            ContextPointSubTypeId = subTypeId;
            ContextPointSubTypeName = subTypeName;
        }
    }

    /// <summary>
    /// Basic model that derives from its counterpart in Entities - cpSubTypeChildSubTypeEntity - adding two specific features not always needed by the entity model which affect/extend further query processing.
    /// </summary>
    public class CpSubTypeChildSubTypeMany : CpSubTypeChildSubTypeEntity
    {
        /// <summary>
        /// Added name of the context point for display purposes when returning a graph of parent, child sub-types to the caller to display the hierarchical depiction.
        /// </summary>
        public string ParentSubTypeName { get; set; }

        /// <summary>
        /// Added name of the context point for display purposes when returning a graph of parent, child sub-types to the caller to display the hierarchical depiction.
        /// </summary>
        public string ChildSubTypeName { get; set; }

        /// <summary>
        /// Parent sub-type resource key.
        /// </summary>
        public string ParentSubTypeResourceName { get; set; }

        /// <summary>
        /// Child sub-type resource key.
        /// </summary>
        public string ChildSubTypeResourceName { get; set; }

        /// <summary>
        /// Basic empty constructor.
        /// </summary>
        public CpSubTypeChildSubTypeMany()
        { }

        /// <summary>
        /// Partial constructor for adding the standard elements as well as the two extending features, supplied as the source from a DB/context query.
        /// </summary>
        /// <param name="parentTypeId">Type Id defined in Common and Database - must adhere to integer enumeration.</param>
        /// <param name="parentSubTypeId">Sub-Type Id for that particular type associated with the parent.</param>
        /// <param name="parentSubTypeName">The name of the referenced sub-type.</param>
        /// <param name="childTypeId">Type Id defined in Common and Database - must adhere to integer enumeration.</param>
        /// <param name="childSubTypeId">Sub-Type Id for that particular type associated with the child.</param>
        /// <param name="childSubTypeName">The name of the referenced sub-type.</param>
        /// <param name="modifiedOn">Modified on date.</param>
        /// <param name="autoCreate">If true, ensures exactly one instance of that child sub-type exists for the parent.</param>
        public CpSubTypeChildSubTypeMany(int parentTypeId, int parentSubTypeId, string parentSubTypeName, int childTypeId, int childSubTypeId,
            string childSubTypeName, DateTime modifiedOn, bool autoCreate)
            : base(parentTypeId, parentSubTypeId, childTypeId, childSubTypeId, modifiedOn, autoCreate)
        {
            // Only the display names are added here; the resource names stay null in this
            // overload.
            ParentSubTypeName = parentSubTypeName;
            ChildSubTypeName = childSubTypeName;
        }

        /// <summary>
        /// Partial constructor for adding the standard elements as well as the two extending features, supplied as the source from a DB/context query.
        /// </summary>
        /// <param name="parentTypeId">Type Id defined in Common and Database - must adhere to integer enumeration.</param>
        /// <param name="parentSubTypeId">Sub-Type Id for that particular type associated with the parent.</param>
        /// <param name="parentSubTypeName">The name of the referenced sub-type.</param>
        /// <param name="parentSubTypeResourceName">The resource key for the parent of the referenced sub-type.</param>
        /// <param name="childTypeId">Type Id defined in Common and Database - must adhere to integer enumeration.</param>
        /// <param name="childSubTypeId">Sub-Type Id for that particular type associated with the child.</param>
        /// <param name="childSubTypeName">The name of the referenced sub-type.</param>
        /// <param name="childSubTypeResourceName">The resource key for the child of the referenced sub-type.</param>
        /// <param name="modifiedOn">Modified on date.</param>
        /// <param name="autoCreate">If true, ensures exactly one instance of that child sub-type exists for the parent.</param>
        public CpSubTypeChildSubTypeMany(int parentTypeId, int parentSubTypeId, string parentSubTypeName, string parentSubTypeResourceName, int childTypeId, int childSubTypeId,
            string childSubTypeName, string childSubTypeResourceName, DateTime modifiedOn, bool autoCreate)
            : base(parentTypeId, parentSubTypeId, childTypeId, childSubTypeId, modifiedOn, autoCreate)
        {
            ParentSubTypeName = parentSubTypeName;
            ParentSubTypeResourceName = parentSubTypeResourceName;
            ChildSubTypeName = childSubTypeName;
            ChildSubTypeResourceName = childSubTypeResourceName;
        }
    }
}
