/*
 * Holds one measurement mapping, flattened from a single query row into nested lightweight
 * objects. Each row constructor takes the asset, mapping location, data source, source and target
 * instance, group and system columns, and builds ContextPointLite and MeasurementInstanceLite
 * objects from them. Which optional objects get built depends only on whether their nullable ids
 * are set. Limits, statistics, status colour, alarm state and metric status are never set by any
 * constructor, so callers assign them after construction. GetMeasurementInstance then picks the
 * instance that readers should use.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.TimeSeries;
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Bratero.CorePlatform.Library.Model.Measurements;
using System.Collections.Generic;
using System.Drawing;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    /// <summary>
    /// Flattened view of one measurement mapping, with its asset, location, group, system, data
    /// source and latest statistics.
    /// </summary>
    public class ContextPointMeasurement
    {
        /// <summary>
        /// Set by both row constructors. It stays null after the parameterless constructor, like
        /// the other nested objects.
        /// </summary>
        public ContextPointLite Asset { get; set; }
        public ContextPointLite MappingLocation { get; set; }
        public string ParameterType { get; set; }
        public MeasurementInstanceLite FromMeasurementInstance { get; set; }
        public MeasurementInstanceLite ToMeasurementInstance { get; set; }
        /// <summary>
        /// Stays null when the row has no dataSourceCpId, so readers must check it even after a row
        /// constructor has run.
        /// </summary>
        public ContextPointLite MappedDataSource { get; set; }
        public ContextPointLite Group { get; set; }
        public ContextPointLite System { get; set; }
        /// <summary>
        /// No constructor sets this, so it holds default(Color), which is Color.Empty, until a
        /// caller assigns it.
        /// </summary>
        public Color LatestValueStatusColor { get; set; }
        /// <summary>
        /// Starts as an empty datum so readers never get null before a value is loaded.
        /// </summary>
        public TemporalDatum LatestValue { get; set; } = new TemporalDatum();
        /// <summary>
        /// The four limits and the count, min, max and average statistics below are nullable and
        /// are not set by any constructor, so each stays null until a caller fills it.
        /// </summary>
        public double? LowLowLimit { get; set; }
        public double? LowLimit { get; set; }
        public double? HighLimit { get; set; }
        public double? HighHighLimit { get; set; }
        public int? Count { get; set; }
        public double? MinValue { get; set; }
        public double? MaxValue { get; set; }
        public double? AverageValue { get; set; }
        public string EntrySubunit { get; set; }

        /// <summary>
        /// Neither this nor IncomingCurrency is set by the constructors.
        /// </summary>
        public string UnitSymbol { get; set; }
        public string IncomingCurrency { get; set; }

        /// <summary>
        /// Has no initializer, unlike LatestValue, so the list itself is null until assigned. Each
        /// dictionary maps a metric to true, false or null.
        /// </summary>
        public List<Dictionary<PerformanceMeasurementMetric, bool?>> PerformanceMetricsStatus { get; set; }

        /// <summary>
        /// A nullable enum that stays null until a caller sets it.
        /// </summary>
        public ParameterExceptionAlarmState? ParameterExceptionAlarmState { get; set; }
        /// <summary>
        /// Leaves every nested object unbuilt. GetMeasurementInstance therefore returns null until
        /// a caller assigns FromMeasurementInstance or ToMeasurementInstance.
        /// </summary>
        public ContextPointMeasurement()
        {
        }

        /// <summary>
        /// Builds the nested objects from one flat row. Group, System, Asset and MappingLocation
        /// are always created. The data source and the two measurement instances are created only
        /// when their ids are non-null.
        /// </summary>
        public ContextPointMeasurement(long assetCpId, string assetName, int assetStatusTypeId, int assetSubTypeId, string assetSubTypeName, string assetSubTypeResourceName, long mappingLocationCpId, string mappingLocationName, int mappingLocationSubTypeId, string mappingLocationSubTypeName, string mappingLocationSubTypeResourceName, long? miToMeasurementInstanceId, string toIncomingInstance, string toSource, short toInstanceId, long toMeasurementId, string toMeasurementName, string toMeasurementResourceName, string toStuiName, int toStuiId, short toStuiTypeId, long? miToContextPointId, int toContextPointTypeId, string miToDisplay, long? dataSourceCpId, string dataSourceName, int dataSourceTypeId, int dataSourceSubTypeId, string dataSourceSubTypeName, long? fromMeasurementInstanceId, string fromIncomingInstance, string fromSource, short fromInstanceId, long fromMeasurementId, string fromMeasurementName, string fromMeasurementResourceName, string fromStuiName, int fromStuiId, short fromStuiTypeId, string fromDisplayName, long groupCpId, string groupName, int groupSubTypeId, string groupSubTypeName, long systemCpId, string systemName, int systemSubTypeId, string systemSubTypeName)
        {
            // The data source is always marked Active, whatever its real status. Its type id comes
            // from the row (dataSourceTypeId), not from a fixed enum value as for Group and
            // System.
            if (dataSourceCpId != null)
            {
                MappedDataSource = new ContextPointLite(
                       dataSourceCpId.Value,
                       dataSourceName,
                       (byte)ContextPointStatusType.Active,
                       dataSourceTypeId,
                       dataSourceSubTypeId,
                       dataSourceSubTypeName
                   );
            }

            // This is checked apart from dataSourceCpId, so a row can yield a source instance
            // while MappedDataSource stays null. The instance takes the data source's type and
            // subtype ids as its own.
            if (fromMeasurementInstanceId != null)
            {
                // dataSourceCpId may be null here; GetValueOrDefault then passes 0 as the context
                // point id.
                FromMeasurementInstance = new MeasurementInstanceLite(
                    fromMeasurementInstanceId.Value,
                    dataSourceCpId.GetValueOrDefault(),
                    fromIncomingInstance,
                    fromSource,
                    fromMeasurementId,
                    fromMeasurementName,
                    fromStuiTypeId,
                    fromStuiId,
                    fromStuiName,
                    fromInstanceId,
                    fromDisplayName,
                    dataSourceTypeId,
                    dataSourceSubTypeId
                )
                {
                    Measurement = new MeasurementLite
                    {
                        ResourceName = fromMeasurementResourceName
                    }
                };
            }

            // The switch picks the target's subtype id from its type. For example,
            // toContextPointTypeId equal to Asset passes assetSubTypeId, while Port or
            // MappingLocation both pass mappingLocationSubTypeId. Any other type passes 0.
            if (miToMeasurementInstanceId != null)
            {
                // This is only reached when miToMeasurementInstanceId is set. Then
                // miToContextPointId must also be non-null, or .Value throws
                // InvalidOperationException.
                ToMeasurementInstance = new MeasurementInstanceLite(
                    miToMeasurementInstanceId.Value,
                    miToContextPointId.Value,
                    toIncomingInstance,
                    toSource,
                    toMeasurementId,
                    toMeasurementName,
                    toStuiTypeId,
                    toStuiId,
                    toStuiName,
                    toInstanceId,
                    miToDisplay,
                    toContextPointTypeId,
                    toContextPointTypeId switch
                    {
                        (int)ContextPointType.MappingLocation or (int)ContextPointType.Port => mappingLocationSubTypeId,
                        (int)ContextPointType.Asset => assetSubTypeId,
                        (int)ContextPointType.System => systemSubTypeId,
                        (int)ContextPointType.Group => groupSubTypeId,
                        _ => 0,
                    }
                )
                {
                    // Only the resource name goes on the nested measurement. The measurement id
                    // and name go to the instance constructor instead.
                    Measurement = new MeasurementLite()
                    {
                        ResourceName = toMeasurementResourceName
                    }
                };
            }

            // Group, System and MappingLocation are always marked Active. Only the asset takes its
            // status from the row, and the cast to byte truncates values above 255.
            Group = new ContextPointLite(
                groupCpId,
                groupName,
                (byte)ContextPointStatusType.Active,
                (int)ContextPointType.Group,
                groupSubTypeId,
                groupSubTypeName
            );

            // Like Group, the system gets a fixed type and Active status, and no subtype resource
            // name.
            System = new ContextPointLite(
                systemCpId,
                systemName,
                (byte)ContextPointStatusType.Active,
                (int)ContextPointType.System,
                systemSubTypeId,
                systemSubTypeName
             );

            // The asset is the only context point built here that takes its status from the row.
            // Along with MappingLocation, it is also the only one that gets a subtype resource
            // name.
            Asset = new ContextPointLite(
                assetCpId,
                assetName,
                (byte)assetStatusTypeId,
                (int)ContextPointType.Asset,
                assetSubTypeId,
                assetSubTypeName
            )
            {
                ContextPointSubTypeResourceName = assetSubTypeResourceName
            };

            // The location uses the target's context point type, not a fixed type, so it can
            // describe a port or another mapped object.
            MappingLocation = new ContextPointLite(
                mappingLocationCpId,
                mappingLocationName,
                (byte)ContextPointStatusType.Active,
                toContextPointTypeId,
                mappingLocationSubTypeId,
                mappingLocationSubTypeName
            )
            {
                ContextPointSubTypeResourceName = mappingLocationSubTypeResourceName
            };
        }

        /// <summary>
        /// Same as the constructor above, but also passes origin type and source application to the
        /// target instance, and the unit or species to its measurement.
        /// </summary>
        public ContextPointMeasurement(long assetCpId, string assetName, int assetStatusTypeId, int assetSubTypeId, string assetSubTypeName, string assetSubTypeResourceName, long mappingLocationCpId, string mappingLocationName, int mappingLocationSubTypeId, string mappingLocationSubTypeName, string mappingLocationSubTypeResourceName, long? miToMeasurementInstanceId, string toIncomingInstance, string toSource, short toInstanceId, long toMeasurementId, string toMeasurementName, string toMeasurementResourceName, string toStuiName, int toStuiId, short toStuiTypeId, long? miToContextPointId, int toContextPointTypeId, string miToDisplay, long? dataSourceCpId, string dataSourceName, int dataSourceTypeId, int dataSourceSubTypeId, string dataSourceSubTypeName, long? fromMeasurementInstanceId, string fromIncomingInstance, string fromSource, short fromInstanceId, long fromMeasurementId, string fromMeasurementName, string fromMeasurementResourceName, string fromStuiName, int fromStuiId, short fromStuiTypeId, string fromDisplayName, long groupCpId, string groupName, int groupSubTypeId, string groupSubTypeName, long systemCpId, string systemName, int systemSubTypeId, string systemSubTypeName, short originType, int sourceApplication, string velrirelNumericsUnitOrSpecies)
        {
            // From here, the data source and source instance are built exactly as in the first
            // constructor. Any change to this shared logic has to be made in both constructors to
            // keep them consistent.
            if (dataSourceCpId != null)
            {
                MappedDataSource = new ContextPointLite(
                       dataSourceCpId.Value,
                       dataSourceName,
                       (byte)ContextPointStatusType.Active,
                       dataSourceTypeId,
                       dataSourceSubTypeId,
                       dataSourceSubTypeName
                   );
            }

            // As in the first constructor, a null dataSourceCpId makes the source instance's
            // context point id 0.
            if (fromMeasurementInstanceId != null)
            {
                FromMeasurementInstance = new MeasurementInstanceLite(
                    fromMeasurementInstanceId.Value,
                    dataSourceCpId.GetValueOrDefault(),
                    fromIncomingInstance,
                    fromSource,
                    fromMeasurementId,
                    fromMeasurementName,
                    fromStuiTypeId,
                    fromStuiId,
                    fromStuiName,
                    fromInstanceId,
                    fromDisplayName,
                    dataSourceTypeId,
                    dataSourceSubTypeId
                )
                {
                    Measurement = new MeasurementLite
                    {
                        ResourceName = fromMeasurementResourceName
                    }
                };
            }

            // The target instance uses the same subtype switch as the first constructor. It also
            // passes originType and sourceApplication after the subtype id, through the longer
            // MeasurementInstanceLite constructor.
            if (miToMeasurementInstanceId != null)
            {
                // Same rule as above: a non-null target instance id requires a non-null
                // miToContextPointId.
                ToMeasurementInstance = new MeasurementInstanceLite(
                    miToMeasurementInstanceId.Value,
                    miToContextPointId.Value,
                    toIncomingInstance,
                    toSource,
                    toMeasurementId,
                    toMeasurementName,
                    toStuiTypeId,
                    toStuiId,
                    toStuiName,
                    toInstanceId,
                    miToDisplay,
                    toContextPointTypeId,
                    toContextPointTypeId switch
                    {
                        (int)ContextPointType.MappingLocation or (int)ContextPointType.Port => mappingLocationSubTypeId,
                        (int)ContextPointType.Asset => assetSubTypeId,
                        (int)ContextPointType.System => systemSubTypeId,
                        (int)ContextPointType.Group => groupSubTypeId,
                        _ => 0,
                    },
                   originType,
                   sourceApplication
                )
                {
                    // Only the target's measurement gets the unit or species. The source
                    // instance's measurement still carries just its resource name.
                    Measurement = new MeasurementLite()
                    {
                        ResourceName = toMeasurementResourceName,
                        VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies
                    }
                };
            }

            // Group, System, Asset and MappingLocation below are built the same way as in the
            // first constructor.
            Group = new ContextPointLite(
                groupCpId,
                groupName,
                (byte)ContextPointStatusType.Active,
                (int)ContextPointType.Group,
                groupSubTypeId,
                groupSubTypeName
            );

            System = new ContextPointLite(
                systemCpId,
                systemName,
                (byte)ContextPointStatusType.Active,
                (int)ContextPointType.System,
                systemSubTypeId,
                systemSubTypeName
             );

            // As in the first constructor, assetStatusTypeId is cast to byte, while the other
            // context points get Active.
            Asset = new ContextPointLite(
                assetCpId,
                assetName,
                (byte)assetStatusTypeId,
                (int)ContextPointType.Asset,
                assetSubTypeId,
                assetSubTypeName
            )
            {
                ContextPointSubTypeResourceName = assetSubTypeResourceName
            };

            // The same toContextPointTypeId sets both the location's type and the target
            // instance's type, so the two always agree.
            MappingLocation = new ContextPointLite(
                mappingLocationCpId,
                mappingLocationName,
                (byte)ContextPointStatusType.Active,
                toContextPointTypeId,
                mappingLocationSubTypeId,
                mappingLocationSubTypeName
            )
            {
                ContextPointSubTypeResourceName = mappingLocationSubTypeResourceName
            };
        }

        /// <summary>
        /// Prefers the source instance; falls back to the target, and returns null when neither was
        /// built.
        /// </summary>
        public MeasurementInstanceLite GetMeasurementInstance()
        {
            // The choice rests only on which ids were non-null in the row. If both
            // fromMeasurementInstanceId and miToMeasurementInstanceId were set, the source
            // instance is returned. If only the target id was set, the target is returned.
            return FromMeasurementInstance != null ? FromMeasurementInstance : ToMeasurementInstance;
        }
    }
}
