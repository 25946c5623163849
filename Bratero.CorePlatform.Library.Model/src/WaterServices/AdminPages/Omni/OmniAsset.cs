/*
 * Admin-page asset documents: OmniAsset and OmniSpecificSiteLevelSettings share the same identity,
 * parent, context point, document and audit fields, and OmniAsset also nests its port setup.
 * Settings hold ports, ports hold measurements, and each measurement holds stui entries, whose
 * limits and design properties come from other namespaces, plus the port id pairs it applies to.
 * The full constructors of both classes derive ContextPointTypeName from the type id; the short
 * ones set only service, type, subtype and audit values.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Model.WaterFlowIntelligence;

namespace Bratero.CorePlatform.Library.Model.WaterServices.AdminPages.Omni
{
    public class OmniAsset
    {
        public OmniAsset()
        {
        }

        /// <summary>
        /// Sets only the context point id and subtype; Id, Settings and every other reference stay
        /// null, and ContextPointTypeName is not derived.
        /// </summary>
        public OmniAsset(long contextPointId, int contextPointSubTypeId)
        {
            this.ContextPointId = contextPointId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
        }

        /// <summary>
        /// createdBy arrives as a long and fills the nullable CreatedBy, so objects built here
        /// always have a creator.
        /// </summary>
        public OmniAsset(string id, Int32 serviceTypeId, long parentId, Int32 parentTypeId, Int32 parentSubTypeId, long contextPointId, Int32 contextPointTypeId,
            Int32 contextPointSubTypeId, Int32 documentTypeId, Int32 documentSubTypeId, String documentSubTypeName, bool? hideAsset, bool? isEnabled, String modifiedDate,
            String versionNo, DateTime modifiedOn, long modifiedBy, DateTime createdOn, long createdBy, OmniAssetSettings settings)
        {
            this.Id = id;
            this.ServiceTypeId = serviceTypeId;
            this.ParentId = parentId;
            this.ParentTypeId = parentTypeId;
            this.ParentSubTypeId = parentSubTypeId;
            this.ContextPointId = contextPointId;
            this.ContextPointTypeId = contextPointTypeId;
            // Reads the property set just above, so it must stay after that assignment; ToString
            // gives the member name, or the number as text when no ContextPointType member has
            // that value.
            this.ContextPointTypeName = ((ContextPointType)ContextPointTypeId).ToString();
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.DocumentTypeId = documentTypeId;
            this.DocumentSubTypeId = documentSubTypeId;
            this.DocumentSubTypeName = documentSubTypeName;
            this.HideAsset = hideAsset;
            this.IsEnabled = isEnabled;
            this.ModifiedDate = modifiedDate;
            this.VersionNo = versionNo;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
            this.CreatedOn = createdOn;
            this.CreatedBy = createdBy;
            this.Settings = settings;
        }

        /// <summary>
        /// Starting form for a new document: Id, parent and context point id stay unset, CreatedBy
        /// stays null while ModifiedBy is filled, and ContextPointTypeName is not derived.
        /// </summary>
        public OmniAsset(Int32 serviceTypeId, Int32 contextPointTypeId, Int32 contextPointSubTypeId, DateTime createdOn, long modifiedBy, DateTime modifiedOn)
        {
            this.ServiceTypeId = serviceTypeId;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;

            this.CreatedOn = createdOn;
            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
        }

        public String Id { get; set; }

        public Int32 ServiceTypeId { get; set; }

        public long ParentId { get; set; }

        public Int32 ParentTypeId { get; set; }

        public Int32 ParentSubTypeId { get; set; }

        public long ContextPointId { get; set; }

        public Int32 ContextPointTypeId { get; set; }

        public Int32 ContextPointSubTypeId { get; set; }

        public String ContextPointTypeName { get; set; }

        public Int32 DocumentTypeId { get; set; }

        public Int32 DocumentSubTypeId { get; set; }

        public String DocumentSubTypeName { get; set; }

        public bool? HideAsset { get; set; }

        public bool? IsEnabled { get; set; }

        public String VersionNo { get; set; }

        /// <summary>
        /// Kept as text beside the typed ModifiedOn; each comes from its own constructor argument
        /// and neither is derived from the other.
        /// </summary>
        public String ModifiedDate { get; set; }

        public DateTime ModifiedOn { get; set; }

        public long ModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Nullable, unlike ModifiedBy, so documents from the short constructors carry no creator.
        /// </summary>
        public long? CreatedBy { get; set; }

        /// <summary>
        /// Null unless passed to the full constructor or assigned later.
        /// </summary>
        public OmniAssetSettings Settings { get; set; }
    }

    public class OmniAssetSettings
    {
        public OmniAssetSettings()
        {
        }

        public OmniAssetSettings(List<OmniPort> ports)
        {
            this.Ports = ports;
        }

        /// <summary>
        /// Starts as an empty list so the parameterless constructor yields usable Ports; the other
        /// constructor replaces it with the argument, even if that is null.
        /// </summary>
        public List<OmniPort> Ports { get; set; } = new List<OmniPort>();

        /// <summary>
        /// Shallow copy: the clone shares this instance's Ports list, so adding or removing ports
        /// on one shows in the other.
        /// </summary>
        public OmniAssetSettings Clone()
        {
            return (OmniAssetSettings)this.MemberwiseClone();
        }
    }

    public class OmniMeasurement
    {
        public OmniMeasurement()
        {
        }

        /// <summary>
        /// Measurement and calculation references are both nullable, so either, both or neither may
        /// be present.
        /// </summary>
        public long? MeasurementId { get; set; }

        public String MeasurementName { get; set; }

        public int InstanceId { get; set; }

        public String UniqueId { get; set; }

        public int Order { get; set; }

        public bool IsDefault { get; set; }

        /// <summary>
        /// Stui and ports start null, unlike the lists in OmniPort and OmniAssetSettings, so check
        /// before iterating.
        /// </summary>
        public List<OmniStui> Stui { get; set; }

        public long? CalculationId { get; set; }

        public int? CalculationInstanceId { get; set; }

        public List<OmniPortsDetails> ports { get; set; }
    }

    public class OmniPort
    {
        public OmniPort()
        {
        }

        public OmniPort(Int32 portTypeId, int? portSubTypeId, string portSubTypeName, List<OmniMeasurement> measurements)
        {
            this.PortTypeId = portTypeId;
            this.PortSubTypeId = portSubTypeId;
            this.PortSubTypeName = portSubTypeName;
            this.Measurements = measurements;
        }


        /// <summary>
        /// Nullable Int32 here, while OmniPortsDetails holds the port type pair as non-nullable
        /// longs; matching them needs a null check and widening.
        /// </summary>
        public Int32? PortTypeId { get; set; }

        /// <summary>
        /// Empty by default; the four-argument constructor overwrites it with the given list,
        /// including null.
        /// </summary>
        public List<OmniMeasurement> Measurements { get; set; } = new List<OmniMeasurement>();

        public Int32? PortSubTypeId { get; set; }

        public String PortSubTypeName { get; set; }
    }

    public class OmniPortsDetails
    {

        public OmniPortsDetails()
        {

        }

        /// <summary>
        /// Both ids are longs, wider than the Int32? ids on OmniPort.
        /// </summary>
        public OmniPortsDetails(long portTypeId, long portSubTypeId)
        {
            this.PortTypeId = portTypeId;
            this.PortSubTypeId = portSubTypeId;
        }

        public long PortTypeId { get; set; }
        public long PortSubTypeId { get; set; }
    }

    /// <summary>
    /// Site-level document with the same identity and audit fields as OmniAsset but no port
    /// Settings, adding a lifetime savings starting point, a start date and a production impact
    /// target.
    /// </summary>
    public class OmniSpecificSiteLevelSettings
    {
        public String Id { get; set; }
        public Int32 ServiceTypeId { get; set; }
        public long ParentId { get; set; }
        public Int32 ParentTypeId { get; set; }
        public Int32 ParentSubTypeId { get; set; }
        public long ContextPointId { get; set; }
        public Int32 ContextPointTypeId { get; set; }
        public Int32 ContextPointSubTypeId { get; set; }
        public String ContextPointTypeName { get; set; }
        public Int32 DocumentTypeId { get; set; }
        public Int32 DocumentSubTypeId { get; set; }
        public String DocumentSubTypeName { get; set; }
        public bool? HideAsset { get; set; }
        public bool? IsEnabled { get; set; }
        public String VersionNo { get; set; }
        public String ModifiedDate { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public long? CreatedBy { get; set; }
        public long LifetimeSiteSavingsStartingPoint { get; set; }
        public DateTime StartDate { get; set; }
        public OmniAdminPageProductionImpactTarget ProductionImpactTarget { get; set; }

        public OmniSpecificSiteLevelSettings()
        {
        }

        /// <summary>
        /// Audit arguments come in a different order from OmniAsset's full constructor, created
        /// pair before modified pair, so a call copied across swaps values and still compiles;
        /// LifetimeSiteSavingsStartingPoint, StartDate and ProductionImpactTarget are set by
        /// neither constructor.
        /// </summary>
        public OmniSpecificSiteLevelSettings(String id,
                                                Int32 serviceTypeId,
                                                long parentId,
                                                Int32 parentTypeId,
                                                Int32 parentSubTypeId,
                                                long contextPointId,
                                                Int32 contextPointTypeId,
                                                Int32 contextPointSubTypeId,
                                                Int32 documentTypeId,
                                                Int32 documentSubTypeId,
                                                String documentSubTypeName,
                                                bool? hideAsset,
                                                bool? isEnabled,
                                                String modifiedDate,
                                                String versionNo,
                                                DateTime createdOn,
                                                long createdBy,
                                                DateTime modifiedOn,
                                                long modifiedBy)
        {
            this.Id = id;
            this.ServiceTypeId = serviceTypeId;
            this.ParentId = parentId;
            this.ParentTypeId = parentTypeId;
            this.ParentSubTypeId = parentSubTypeId;
            this.ContextPointId = contextPointId;
            this.ContextPointTypeId = contextPointTypeId;
            // Same derivation as in OmniAsset, reading the property just assigned.
            this.ContextPointTypeName = ((ContextPointType)ContextPointTypeId).ToString();
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.DocumentTypeId = documentTypeId;
            this.DocumentSubTypeId = documentSubTypeId;
            this.DocumentSubTypeName = documentSubTypeName;
            this.HideAsset = hideAsset;
            this.IsEnabled = isEnabled;
            this.ModifiedDate = modifiedDate;
            this.VersionNo = versionNo;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
            this.CreatedOn = createdOn;
            this.CreatedBy = createdBy;
        }

        /// <summary>
        /// Starting form like OmniAsset's short constructor; CreatedBy stays null and no name is
        /// derived.
        /// </summary>
        public OmniSpecificSiteLevelSettings(Int32 serviceTypeId, Int32 contextPointTypeId, Int32 contextPointSubTypeId, DateTime createdOn, long modifiedBy, DateTime modifiedOn)
        {
            this.ServiceTypeId = serviceTypeId;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.CreatedOn = createdOn;
            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
        }
    }

    public class OmniStui
    {
        public OmniStui()
        {
        }

        public Int32? StuiId { get; set; }

        public Int32? StuiTypeId { get; set; }

        /// <summary>
        /// Both lists start null; the types are qualified because they live in the Quality and
        /// Model.Omni namespaces.
        /// </summary>
        public List<Quality.OmniLimit> Limits { get; set; }

        public List<Model.Omni.OmniAssetDesignProperties> OmniAssetDesignProperties { get; set; }

    }
}
