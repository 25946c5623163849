/*
 * Extends the stored offline configuration entity with two measurement instances, one for the port
 * and one for the asset, plus data source details, a display unit and flags. All three
 * constructors pass the first seven arguments to the entity and build both MeasurementInstanceLite
 * objects from the same two groups of nine port and asset fields. They differ in which data source
 * fields they fill. No constructor sets IsMasterAsset, DependentAssets or IsDeleted, so these keep
 * false or null until assigned.
 */
#nullable enable

using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Entity.Graph;
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Base = Bratero.CorePlatform.Library.Base;

namespace Bratero.IndustrialPlatform.Library.Model.Graph;

/// <summary>
/// This class is for Offline Configuration Details
/// </summary>
public class OfflineConfiguration : OfflineConfigurationEntity
{
    public bool IsMasterAsset { get; set; }

    /// <summary>
    /// Filled from the port display name, the same string stored as the port instance's display
    /// name.
    /// </summary>
    public string DisplayUnit { get; set; } = null!;

    /// <summary>
    /// Set only by the widest constructor; it stays 0 otherwise.
    /// </summary>
    public long FromMeasurementId { get; set; }
    
    public long DataSourceMeasurementInstanceId { get; set; }

    /// <summary>
    /// Left null by the shortest constructor, which takes no incoming instance for the data source.
    /// </summary>
    public string DataSourceIncomingInstance { get; set; } = null!;

    /// <summary>
    /// Created only by the widest constructor; the other two leave it null.
    /// </summary>
    public ControllerStatus AssetOfflineDatasource { get; set; } = null!;

    public int DataSourceContextPointTypeId { get; set;}

    public int DataSourceContextPointSubTypeId { get; set; }
    public MeasurementInstanceLite PortOfflineIndicatingMI { get; set; } = null!;

    public MeasurementInstanceLite AssetMeasurementInstance { get; set; } = null!;

    public List<OfflineConfigurationDependent> DependentAssets { get; set; } = null!;

    public bool IsDeleted { get; set; }

    /// <summary>
    /// Route Alert Control
    /// </summary>
    public bool IsServiceEnabled { get; set; }

    public OfflineConfiguration()
    { }

    /// <summary>
    /// Shortest overload: beyond the two measurement instances and the display unit, it records
    /// only the data source measurement instance id.
    /// </summary>
    public OfflineConfiguration(long offlineConfigurationId, long assetCpId, long portMeasurementInstanceId,
        short thresholdType, double thresholdValue, long modifiedBy, DateTime modifiedOn, long measurementId, 
        short stuiTypeId, int stuiId, long measurementInstanceId, long contextPointId, string measurementSource, 
        string incomingInstance, short instanceId, string displayName, long assetMeasurementId, 
        short assetStuiTypeId, int assetStuiId, long assetMeasurementInstanceId, long assetContextPointId, 
        string assetMeasurementSource, string assetIncomingInstance, short assetInstanceId, string assetDisplayName,
        long dataSourceMeasurementInstanceId)
        : base(offlineConfigurationId, assetCpId, portMeasurementInstanceId, thresholdType, thresholdValue, modifiedBy, modifiedOn)
    {
        DisplayUnit = displayName;
        DataSourceMeasurementInstanceId = dataSourceMeasurementInstanceId;
        // Arguments are passed with incomingInstance before measurementSource, the reverse of
        // their order in this constructor's parameters. Both are strings, so any reordering must
        // be matched against MeasurementInstanceLite's parameters by hand.
        PortOfflineIndicatingMI = new MeasurementInstanceLite(measurementInstanceId, contextPointId, 
            incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, instanceId, displayName);
        AssetMeasurementInstance = new MeasurementInstanceLite(assetMeasurementInstanceId, assetContextPointId, 
            assetIncomingInstance, assetMeasurementSource, assetMeasurementId, assetStuiTypeId, assetStuiId, assetInstanceId, assetDisplayName);
    }

    /// <summary>
    /// Widest overload. It adds the from-measurement id, the data source incoming instance, the
    /// data source's id and name, and its context point type and subtype.
    /// </summary>
    public OfflineConfiguration(long offlineConfigurationId, long assetCpId, long portMeasurementInstanceId,
        short thresholdType, double thresholdValue, long modifiedBy, DateTime modifiedOn, 
        long measurementId, short stuiTypeId, int stuiId, long measurementInstanceId, long contextPointId, 
        string measurementSource, string incomingInstance, short instanceId, string displayName, 
        long assetMeasurementId, short assetStuiTypeId, int assetStuiId, long assetMeasurementInstanceId, 
        long assetContextPointId, string assetMeasurementSource, string assetIncomingInstance, 
        short assetInstanceId, string assetDisplayName, long fromMeasurementId, long dataSourceMeasurementInstanceId, string dataSourceIncomingInstance,
        long datasourceCpId, string datasourceName, int dataSourceContextPointTypeId, int dataSourceContextPointSubTypeId)
        : base(offlineConfigurationId, assetCpId, portMeasurementInstanceId, thresholdType, thresholdValue, modifiedBy, modifiedOn)
    {
        DisplayUnit = displayName;
        FromMeasurementId = fromMeasurementId;
        DataSourceMeasurementInstanceId = dataSourceMeasurementInstanceId;
        DataSourceIncomingInstance= dataSourceIncomingInstance;
        // Only the data source's id and name are known here, so the other ControllerStatus members
        // keep their defaults.
        AssetOfflineDatasource = new ControllerStatus { DatasourceCpId = datasourceCpId, DatasourceName= datasourceName};
        DataSourceContextPointTypeId = dataSourceContextPointTypeId;
        DataSourceContextPointSubTypeId = dataSourceContextPointSubTypeId;
        PortOfflineIndicatingMI = new MeasurementInstanceLite(measurementInstanceId, contextPointId,
            incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, instanceId, displayName);
        AssetMeasurementInstance = new MeasurementInstanceLite(assetMeasurementInstanceId, assetContextPointId,
            assetIncomingInstance, assetMeasurementSource, assetMeasurementId, assetStuiTypeId, assetStuiId, assetInstanceId, assetDisplayName);
    }

    /// <summary>
    /// Like the widest overload without the from-measurement id and data source identity, but with
    /// the service flag. FromMeasurementId and the data source type and subtype ids stay 0, and
    /// AssetOfflineDatasource stays null.
    /// </summary>
    public OfflineConfiguration(long offlineConfigurationId, long assetCpId, long portMeasurementInstanceId,
        short thresholdType, double thresholdValue, long modifiedBy, DateTime modifiedOn,
        long measurementId, short stuiTypeId, int stuiId, long measurementInstanceId, long contextPointId,
        string measurementSource, string incomingInstance, short instanceId, string displayName,
        long assetMeasurementId, short assetStuiTypeId, int assetStuiId, long assetMeasurementInstanceId,
        long assetContextPointId, string assetMeasurementSource, string assetIncomingInstance,
        short assetInstanceId, string assetDisplayName, long dataSourceMeasurementInstanceId, string dataSourceIncomingInstance, bool isServiceEnabled)
        : base(offlineConfigurationId, assetCpId, portMeasurementInstanceId, thresholdType, thresholdValue, modifiedBy, modifiedOn)
    {
        DisplayUnit = displayName;
        DataSourceMeasurementInstanceId = dataSourceMeasurementInstanceId;
        DataSourceIncomingInstance = dataSourceIncomingInstance;
        PortOfflineIndicatingMI = new MeasurementInstanceLite(measurementInstanceId, contextPointId,
            incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, instanceId, displayName);
        AssetMeasurementInstance = new MeasurementInstanceLite(assetMeasurementInstanceId, assetContextPointId,
            assetIncomingInstance, assetMeasurementSource, assetMeasurementId, assetStuiTypeId, assetStuiId, assetInstanceId, assetDisplayName);
        IsServiceEnabled = isServiceEnabled;
    }

}
