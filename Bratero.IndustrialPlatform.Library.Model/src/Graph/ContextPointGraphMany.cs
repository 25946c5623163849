using System;
using Bratero.CorePlatform.Library.Model.Measurements;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Derives from the ContextPointGraph and is used when the result set isn't known until the graph is being built.
    /// </summary>
    public class ContextPointGraphMany : ContextPointGraph
    {
        /// <summary>
        /// Holds at most one tag and one map, because each instance is built from one flat result
        /// row. Both stay null when the row carries no tag or map.
        /// </summary>
        public ContextPointTag ContextPointTag { get; set; }
        public DatasourceMeasurementMap DatasourceMeasurementMap { get; set; }

        public string FromDefaultContextPointSubTypeName { get; set; }

        /// <summary>
        /// Empty constructor.
        /// </summary>
        public ContextPointGraphMany()
            : base()
        { }

        /// <summary>
        /// Passes the parameters along to the base class for construction.
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="contextPointId"></param>
        /// <param name="contextPointName"></param>
        /// <param name="contextPointStatusTypeId"></param>
        /// <param name="contextPointTypeId"></param>
        /// <param name="contextPointSubTypeId"></param>
        /// <param name="contextPointSubTypeName"></param>
        /// <param name="contextPointSourceTypeId"></param>
        /// <param name="sourceIdentifier"></param>
        /// <param name="createdOn"></param>
        /// <param name="retiredOn"></param>
        /// <param name="modifiedBy"></param>
        /// <param name="modifiedOn"></param>
        /// <param name="assetTreeOrder"></param>
        /// <param name="canReadWrite"></param>
        /// <param name="contextPointTagId"></param>
        /// <param name="contextPointTagTypeId"></param>
        /// <param name="tagName"></param>
        /// <param name="tagValue"></param>
        /// <param name="fromMeasurementInstanceId"></param>
        /// <param name="toMeasurementInstanceId"></param>
        /// <param name="fromContextPointId"></param>
        /// <param name="fromContextPointName"></param>
        /// <param name="measurementId"></param>
        /// <param name="measurementName"></param>
        /// <param name="stuiName"></param>
        /// <param name="dagId"></param>
        /// <param name="instanceId"></param>
        /// <param name="incomingInstance"></param>
        /// <param name="toDisplayName"></param>
        /// <param name="categoryId"></param>
        /// <param name="categoryName"></param>
        public ContextPointGraphMany(long? parentId, long contextPointId, string contextPointName, int contextPointStatusTypeId,
                                     int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName,
                                     int contextPointSourceTypeId, string sourceIdentifier, DateTime createdOn, DateTime retiredOn,
                                     long modifiedBy, DateTime modifiedOn, int assetTreeOrder, bool canReadWrite,
                                     long? contextPointTagId, int? contextPointTagTypeId, string tagName, string tagValue,
                                     long? fromMeasurementInstanceId, long? toMeasurementInstanceId, long? fromContextPointId, string fromContextPointName,
                                     long measurementId, string measurementName, string stuiName, long dagId, short? instanceId, string incomingInstance, string toDisplayName,
                                     long categoryId, string categoryName)
            : base(parentId, contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName,
                   contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, assetTreeOrder, canReadWrite, dagId)
        {
            // A missing parent becomes zero, which the ContextPointIdentifierParent getter then
            // turns into "PlatformCoreGuid-0".
            ContextPointIdParent = parentId ?? 0;

            CategoryId = categoryId;
            CategoryName = categoryName;

            // The tag is created only when the row has a tag id. contextPointTagTypeId must then
            // also have a value, or .Value throws InvalidOperationException.
            if (contextPointTagId.HasValue)
                ContextPointTag = new ContextPointTag(contextPointTagId.Value, contextPointId, contextPointTagTypeId.Value,
                                                      tagName, tagValue, System.DateTime.UtcNow, 0);

            // The map is keyed on the target instance. A missing source instance id becomes zero,
            // so a map can exist with no source instance.
            if (toMeasurementInstanceId.HasValue)
                DatasourceMeasurementMap = new DatasourceMeasurementMap(fromMeasurementInstanceId ?? 0, toMeasurementInstanceId ?? 0,
                                                                   contextPointId, fromContextPointId, fromContextPointName,
                                                                   measurementId, measurementName, instanceId, incomingInstance, toDisplayName, false, string.Empty, null, null, null, null, null, null, null, stuiName, false, null, null);
        }

        /// <summary>
        /// Passes the parameters along to the base class for construction.
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="contextPointId"></param>
        /// <param name="contextPointName"></param>
        /// <param name="contextPointStatusTypeId"></param>
        /// <param name="contextPointTypeId"></param>
        /// <param name="contextPointSubTypeId"></param>
        /// <param name="contextPointSubTypeName"></param>
        /// <param name="contextPointSourceTypeId"></param>
        /// <param name="sourceIdentifier"></param>
        /// <param name="createdOn"></param>
        /// <param name="retiredOn"></param>
        /// <param name="modifiedBy"></param>
        /// <param name="modifiedOn"></param>
        /// <param name="assetTreeOrder"></param>
        /// <param name="canReadWrite"></param>
        /// <param name="contextPointTagId"></param>
        /// <param name="contextPointTagTypeId"></param>
        /// <param name="tagName"></param>
        /// <param name="tagValue"></param>
        /// <param name="fromMeasurementInstanceId"></param>
        /// <param name="toMeasurementInstanceId"></param>
        /// <param name="fromContextPointId"></param>
        /// <param name="fromContextPointName"></param>
        /// <param name="measurementId"></param>
        /// <param name="measurementName"></param>
        /// <param name="stuiName"></param>
        /// <param name="dagId"></param>
        /// <param name="instanceId"></param>
        /// <param name="incomingInstance"></param>
        /// <param name="toDisplayName"></param>
        /// <param name="categoryId"></param>
        /// <param name="categoryName"></param>
        public ContextPointGraphMany(long? parentId, long contextPointId, string contextPointName, int contextPointStatusTypeId,
                                     int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, string contextPointSubTypeResourceName,
                                     int contextPointSourceTypeId, string sourceIdentifier, DateTime createdOn, DateTime retiredOn,
                                     long modifiedBy, DateTime modifiedOn, int assetTreeOrder, bool canReadWrite,
                                     long? contextPointTagId, int? contextPointTagTypeId, string tagName, string tagValue,
                                     long? fromMeasurementInstanceId, long? toMeasurementInstanceId, long? fromContextPointId, string fromContextPointName,
                                     long measurementId, string measurementName, string measurementResourceName, string stuiName, long dagId, short? instanceId, string incomingInstance, string toDisplayName,
                                     long categoryId, string categoryName, long subCategoryId, string subCategoryName, string fromDefaultContextPointSubTypeName, short? dsInstanceId, int? stuiId, short? stuiTypeId)
            : base(parentId, contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName,
                   contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, assetTreeOrder, canReadWrite, dagId)
        {
            // Same handling as the shorter constructor: a null parent is stored as zero.
            ContextPointIdParent = parentId ?? 0;

            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;

            this.FromDefaultContextPointSubTypeName = fromDefaultContextPointSubTypeName;
            // This resource name is kept here but is not passed to the base constructor.
            this.ContextPointSubTypeResourceName = contextPointSubTypeResourceName;

            // contextPointTagTypeId is dereferenced without a check, so a row with a tag id and a
            // null tag type throws InvalidOperationException.
            if (contextPointTagId.HasValue)
            {
                ContextPointTag = new ContextPointTag(contextPointTagId.Value, contextPointId, contextPointTagTypeId.Value,
                                                      tagName, tagValue, System.DateTime.UtcNow, 0);
            }


            // Unlike the shorter constructor, this overload passes dsInstanceId, stuiTypeId and
            // stuiId into the map and sets MeasurementResourceName after construction.
            if (toMeasurementInstanceId.HasValue)
            {
                DatasourceMeasurementMap = new DatasourceMeasurementMap(fromMeasurementInstanceId ?? 0, toMeasurementInstanceId ?? 0,
                                                                   contextPointId, fromContextPointId, fromContextPointName,
                                                                   measurementId, measurementName, instanceId, dsInstanceId, incomingInstance, toDisplayName, false, string.Empty, null, null, null, null, null, stuiTypeId, stuiId, stuiName, false, string.Empty, null, null)
                                                                   {
                                                                       MeasurementResourceName = measurementResourceName
                                                                   };
            }
        }
    }
}
