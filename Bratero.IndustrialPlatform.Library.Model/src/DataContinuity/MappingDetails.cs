/*
 * Holds one mapping from a from-measurement instance to a to-measurement instance for a
 * measurement and its StuiId/StuiTypeId pair, with optional data source identity and a time
 * window. The two filled constructors each fill a different window pair: StartOn/EndOn together
 * with the data source ids, or MappingFrom/MappingTill without them. The parameterless one leaves
 * every field at its default.
 */
namespace Bratero.IndustrialPlatform.Library.Model.DataContinuity;

public class MappingDetails
{
    public long ToMesurementInstanceId { get; set; }
    public long MappedTo { get; set; }
    public long FromMeasurementInstanceId { get; set; }
    public long DataSourceId { get; set; }
    public long DataSourceTypeId { get; set; }
    public int DataSourceSubTypeId { get; set; }
    public long MeasurementId { get; set; }
    public int StuiId { get; set; }
    public short StuiTypeId { get; set; }
    public DateTime StartOn { get; set; }
    public DateTime EndOn { get; set; }
    public DateTime MappingFrom { get; set; }
    public DateTime MappingTill { get; set; }

    public MappingDetails()
    { }    

    /// <summary>
    /// Data-source overload: dataSourceCpId lands in DataSourceId, the int type id widens to the
    /// long DataSourceTypeId, and mappedToContextPoint goes to MappedTo, while MappingFrom and
    /// MappingTill stay DateTime.MinValue.
    /// </summary>
    public MappingDetails(long dataSourceCpId, int dataSourceTypeId, int dataSourceSubTypeId, long measurementId, long fromMeasurementInstanceId, int stuiId, short stuiTypeId, long toMeasurementInstanceId, long mappedToContextPoint, DateTime startOn, DateTime endOn)
    {
        this.DataSourceId = dataSourceCpId;
        this.DataSourceTypeId = dataSourceTypeId;
        this.DataSourceSubTypeId = dataSourceSubTypeId;
        this.MeasurementId = measurementId;
        this.StuiId = stuiId;
        this.StuiTypeId = stuiTypeId;
        this.FromMeasurementInstanceId = fromMeasurementInstanceId;
        this.ToMesurementInstanceId = toMeasurementInstanceId;
        this.MappedTo = mappedToContextPoint;
        this.StartOn = startOn;
        this.EndOn = endOn;
    }      
    
    /// <summary>
    /// Measurement-only overload: the data source ids and MappedTo stay 0 and StartOn/EndOn stay
    /// DateTime.MinValue, so only MappingFrom and MappingTill carry the window.
    /// </summary>
    public MappingDetails(long measurementId, long fromMeasurementInstanceId, int stuiId, short stuiTypeId, long toMeasurementInstanceId, DateTime mappingFrom, DateTime mappingTill)
    {
        this.MeasurementId = measurementId;
        this.StuiId = stuiId;
        this.StuiTypeId = stuiTypeId;
        this.FromMeasurementInstanceId = fromMeasurementInstanceId;
        this.ToMesurementInstanceId = toMeasurementInstanceId;
        this.MappingFrom = mappingFrom;
        this.MappingTill = mappingTill;
    }    


}
