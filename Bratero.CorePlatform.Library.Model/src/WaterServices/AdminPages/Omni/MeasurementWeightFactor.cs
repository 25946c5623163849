/*
 * Carries admin-page data for measurement weight factors and production impact targets. A
 * MeasurementWeightFactor identifies a context point with its parent, document sub-type and
 * version. Its Measurements list holds one MeasurementWeightFactorMap per measurement, each with
 * its weight. OmniAdminPageProductionImpactTarget holds target and actual impact values and nests
 * an OmniAdminPageTargetTCOSavings with its start date. No type here checks or fills its values;
 * they are set by whatever builds or deserializes them.
 */
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.WaterServices.AdminPages.Omni
{
    public class MeasurementWeightFactor
    {
        public Int32 serviceTypeId { get; set; }
        public Int64 parentId { get; set; }
        public Int64 parentTypeId { get; set; }
        public Int32 parentSubTypeId { get; set; }
        public string cpParentName { get; set; }
        public Int64 contextPointId { get; set; }
        public Int64 contextPointTypeId { get; set; }
        public Int32 contextPointSubTypeId { get; set; }
        public Int64 documentTypeId { get; set; }
        public Int32 documentSubTypeId { get; set; }
        public string documentSubTypeName { get; set; }
        public Boolean isEnabled { get; set; }
        public string versionNo { get; set; }
        public DateTime modifiedDate { get; set; }
        public DateTime modifiedOn { get; set; }
        public Int64 modifiedBy { get; set; }
        public DateTime createdOn { get; set; }
        public int current { get; set; }
        public int designDataFrequency { get; set; }
        /// <summary>
        /// Nullable, so an unset related type reads as null rather than 0.
        /// </summary>
        public int? RelatedContextPointType { get; set; }
        public int? RelatedContextPointSubType { get; set; }
        /// <summary>
        /// Null until assigned, so callers must check it before iterating.
        /// </summary>
        public List<MeasurementWeightFactorMap> Measurements { get; set; }
    }

    public class MeasurementWeightFactorMap
    {
        public Int64 MeasurementId { get; set; }
        public Int64 StuiTypeId { get; set; }
        public Int64 StuiId { get; set; }
        public Int64 SystemSubTypeId { get; set; }
        public Int64 AssetSubTypeId { get; set; }
        public Int64 PortSubTypeId { get; set; }
        public Double WeightFactor { get; set; }
        public Double MeasurementInstanceId { get; set; }
        public Int16? FromInstanceId { get; set; }
        public long DataSourceContextPointId { get; set; }
    }


    public class OmniAdminPageProductionImpactTarget
    {
        public bool OmniProductionImpact { get; set; }
        public long OmniProductionImpactTarget { get; set; }
        public long OmniProductionImpactActual { get; set; }
        /// <summary>
        /// Null unless set, so the TCO savings can be absent while the impact values are present.
        /// </summary>
        public OmniAdminPageTargetTCOSavings TargetTCOSavings { get; set; }
    }

    public class OmniAdminPageTargetTCOSavings
    {
        public long TargetTCOSavings { get; set; }
        public DateTime StartDate { get; set; }
    }

}
