/*
 * Defines two types. MeasurementLocationMap is one row mapping a measurement to an asset and
 * context point, with units, validity dates and audit fields. MeasurementMapRequestData carries
 * the filters for fetching such mappings. The long MeasurementLocationMap constructor flattens
 * some columns into properties and bundles the rest into a MeasurementInstanceLite and a
 * MeasurementMapAdditionalInfo. Code that reads instance details should therefore go through
 * MeasurementInstance rather than expect top-level copies.
 */
using Bratero.CorePlatform.Library.Base.Measurement;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Bratero.CorePlatform.Library.Model.Measurements;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class MeasurementLocationMap
    {
        public long AssetCpId { get; set; }
        public string AssetName { get; set; }
        public OriginType OriginType { get; set; }
        public SourceApplication SourceApplication { get; set; }
        public string ContextPointName { get; set; }
        /// <summary>
        /// Stored as short, while the target measurement id passed to the constructor is a long.
        /// That long goes only into MeasurementInstance.
        /// </summary>
        public short MeasurementId { get; set; }
        public string StuiName { get; set; }

        #region Chemistry Related Columns
        /// <summary>
        /// The constructor does not set this property or SamplePointName. Their constructor
        /// arguments go only into MeasurementMapAdditionalInfo, so after construction these two
        /// properties stay null.
        /// </summary>
        public string DependentMeasurementDisplayName { get; set; }
        public string SamplePointName { get; set; }
        #endregion
        public string ToVelrirelNumericsUnitOrSpecies { get; set; }
        public bool ToNeedsMeasurementContext { get; set; }
        public string Unit { get; set; }
        public string SubUnit { get; set; }
        public DateTime StartOn { get; set; }
        public DateTime EndOn { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool Is3DVisible { get; set; }
        public MeasurementInstanceLite MeasurementInstance { get; set; }
        public long FromMeasurementInstanceId { get; set; }
        public MeasurementMapAdditionalInfo MeasurementMapAdditionalInfo { get; set; }
        /// <summary>
        /// The parameterless constructor leaves MeasurementInstance and
        /// MeasurementMapAdditionalInfo null, so readers must check them before dereferencing.
        /// </summary>
        public MeasurementLocationMap()
        {
        }
        /// <summary>
        /// Takes 32 positional parameters, and callers must match this exact order. Several of them
        /// are not stored as properties of this class: the context point type and subtype, incoming
        /// instance, measurement source, STUI type and id, instance id, and display name. They
        /// exist only inside MeasurementInstance.
        /// </summary>
        public MeasurementLocationMap(long assetCpId, string assetName, short originType, int sourceApplication, int contextPointTypeId, int contextPointSubTypeId, string contextPointName, long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, short measurementId, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName,
            string dependentMeasurementDisplayName, string samplePointName, long toMeasurementId, string toMeasurementName, string toVelrirelNumericsUnitOrSpecies, bool toNeedsMeasurementContext, string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime createdOn, DateTime modifiedOn, bool is3DVisible, long fromMeasurementInstanceId
            )
        {

            this.AssetCpId = assetCpId;
            this.AssetName = assetName;
            // Plain casts to OriginType and SourceApplication do no range check. A number with no
            // matching enum member is kept as that raw value.
            this.OriginType = (OriginType)originType;
            this.SourceApplication = (SourceApplication)sourceApplication;
            this.ContextPointName = contextPointName;
            this.MeasurementId = measurementId;
            this.StuiName = stuiName;
            this.ToVelrirelNumericsUnitOrSpecies = toVelrirelNumericsUnitOrSpecies;
            this.ToNeedsMeasurementContext = toNeedsMeasurementContext;
            this.Unit = unit;
            this.SubUnit = subUnit;
            this.StartOn = startOn;
            this.EndOn = endOn;
            this.ModifiedBy = modifiedBy;
            this.CreatedOn = createdOn;
            this.ModifiedOn = modifiedOn;
            this.Is3DVisible = is3DVisible;
            this.FromMeasurementInstanceId = fromMeasurementInstanceId;
            // Passes a positional argument list to MeasurementInstanceLite. Reordering it would
            // silently swap fields of the same type, such as the two ids typed int.
            this.MeasurementInstance = new MeasurementInstanceLite(measurementInstanceId, contextPointId, incomingInstance, measurementSource, toMeasurementId, toMeasurementName, stuiTypeId, stuiId, instanceId, displayName, contextPointTypeId, contextPointSubTypeId);
            // Bundles the dependent-measurement display name and the sample point name, the two
            // chemistry-related values, into one object.
            this.MeasurementMapAdditionalInfo = new MeasurementMapAdditionalInfo(dependentMeasurementDisplayName, samplePointName);
        }
    }

    /// <summary>
    /// Carries the filters for a mapping lookup: a category, the wanted measurement ids, the
    /// context point subtype ids, and a flag for site-level mappings.
    /// </summary>
    public class MeasurementMapRequestData
    {
        public int CategoryId { get; set; }
        public List<long> MeasurementIds { get; set; }
        public List<int> ContextPointSubTypeIdList { get; set; }
        public bool IsGetSiteLevelMappings { get; set; }

        /// <summary>
        /// The two lists are stored by reference. Later changes to the caller's lists show through
        /// this object.
        /// </summary>
        public MeasurementMapRequestData(int categoryId, List<long> measurementIds, List<int> contextPointSubTypeIdList, bool isGetSiteLevelMappings)
        {
            this.CategoryId = categoryId;
            this.MeasurementIds = measurementIds;
            this.ContextPointSubTypeIdList = contextPointSubTypeIdList;
            this.IsGetSiteLevelMappings = isGetSiteLevelMappings;
        }
    }
}
