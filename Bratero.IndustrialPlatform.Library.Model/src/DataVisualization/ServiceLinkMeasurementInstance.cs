using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.CorePlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

/// <summary>
/// Model (POCO object) of ServiceLinkMeasurementInstance. Combination of Data Source Mapping and Service Type.
/// </summary>
public class ServiceLinkMeasurementInstance : DataSourceMapping
{
    /// <summary>
    /// ServiceType
    /// </summary>
    public ServiceType ServiceType { get; set; }

    /// <summary>
    /// ServiceTypeName.
    /// </summary>
    public string ServiceTypeName
    {
        // An undefined numeric ServiceType gives its number as text, for example "99".
        get { return ServiceType.ToString(); }
    }

    /// <summary>
    /// respective measurement instance id
    /// </summary>
    public long MeasurementInstanceId { get; set; }

    /// <summary>
    /// Simple Constructor.
    /// </summary>
    public ServiceLinkMeasurementInstance()
    { }

    /// <summary>
    /// Constructor.
    /// </summary>
    public ServiceLinkMeasurementInstance(int serviceTypeTypeId, long measurementInstanceId)
    {
        // The cast accepts any int, including values that are not defined in ServiceType.
        ServiceType = (ServiceType)serviceTypeTypeId;
        MeasurementInstanceId = measurementInstanceId;
    }

    /// <summary>
    /// Full Constructor.
    /// </summary>
    public ServiceLinkMeasurementInstance(int serviceTypeTypeId, long measurementInstanceId, long dataSourceCpId,
        string dataSourceType, long assetCpId, long mappingLocationCpId, int assetCpSubTypeId, int mappingLocationCpSubTypeId) :
        base(dataSourceCpId, dataSourceType, assetCpId, mappingLocationCpId, assetCpSubTypeId, mappingLocationCpSubTypeId)
    {
        ServiceType = (ServiceType)serviceTypeTypeId;
        MeasurementInstanceId = measurementInstanceId;
    }
}
