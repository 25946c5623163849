namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

/// <summary>
/// Data structure for exporting to Excel file.
/// 
/// It gives a time series of data, with all Measurement Instances as columns and DateTimes as rows.
/// </summary>
public class DataDownloadXtab
{
    /// <summary>
    /// Holds up to six columns, 00 to 05. Each id here goes with the MeasureNameUnitSet of the same
    /// suffix and with the MiVal of the same suffix in every row. Slots without a measurement
    /// instance stay 0.
    /// </summary>
    public long MeasurementInstanceId00 { get; set; }
    public long MeasurementInstanceId01 { get; set; }
    public long MeasurementInstanceId02 { get; set; }
    public long MeasurementInstanceId03 { get; set; }
    public long MeasurementInstanceId04 { get; set; }
    public long MeasurementInstanceId05 { get; set; }
    /// <summary>
    /// Rows of the export, one for each DateTime. The list starts empty, but the full constructor
    /// stores whatever list it is given, null included.
    /// </summary>
    public List<DataDownloadXtabSet> DataDownloadXtabSets { get; set; } = new List<DataDownloadXtabSet>();
    /// <summary>
    /// Column header text for MeasurementInstanceId00. It stays null unless it is set.
    /// </summary>
    public string MeasureNameUnitSet00 { get; set; }
    public string MeasureNameUnitSet01 { get; set; }
    public string MeasureNameUnitSet02 { get; set; }
    public string MeasureNameUnitSet03 { get; set; }
    public string MeasureNameUnitSet04 { get; set; }
    public string MeasureNameUnitSet05 { get; set; }

    /// <summary>
    /// Simple constructor. All props initialized to 0 where applicable
    /// </summary>
    public DataDownloadXtab()
    { }

    /// <summary>
    /// Alternate constructor.
    /// </summary>
    /// <param name="measurementInstanceId00"></param>
    /// <param name="measurementInstanceId01"></param>
    /// <param name="measurementInstanceId02"></param>
    /// <param name="measurementInstanceId03"></param>
    /// <param name="measurementInstanceId04"></param>
    /// <param name="measurementInstanceId05"></param>
    /// <param name="dataDownloadXtabSets"></param>
    /// <param name="measureNameUnitSet00"></param>
    /// <param name="measureNameUnitSet01"></param>
    /// <param name="measureNameUnitSet02"></param>
    /// <param name="measureNameUnitSet03"></param>
    /// <param name="measureNameUnitSet04"></param>
    /// <param name="measureNameUnitSet05"></param>
    public DataDownloadXtab(
            long measurementInstanceId00,
            long measurementInstanceId01,
            long measurementInstanceId02,
            long measurementInstanceId03,
            long measurementInstanceId04,
            long measurementInstanceId05,
            List<DataDownloadXtabSet> dataDownloadXtabSets,
            string measureNameUnitSet00,
            string measureNameUnitSet01,
            string measureNameUnitSet02,
            string measureNameUnitSet03,
            string measureNameUnitSet04,
            string measureNameUnitSet05
        )
    {
        MeasurementInstanceId00 = measurementInstanceId00;
        MeasurementInstanceId01 = measurementInstanceId01;
        MeasurementInstanceId02 = measurementInstanceId02;
        MeasurementInstanceId03 = measurementInstanceId03;
        MeasurementInstanceId04 = measurementInstanceId04;
        MeasurementInstanceId05 = measurementInstanceId05;
        // The list is stored as given, not copied, so later changes to the caller's list show up
        // in this object.
        DataDownloadXtabSets = dataDownloadXtabSets;
        MeasureNameUnitSet00 = measureNameUnitSet00;
        MeasureNameUnitSet01 = measureNameUnitSet01;
        MeasureNameUnitSet02 = measureNameUnitSet02;
        MeasureNameUnitSet03 = measureNameUnitSet03;
        MeasureNameUnitSet04 = measureNameUnitSet04;
        MeasureNameUnitSet05 = measureNameUnitSet05;
    }
}

/// <summary>
/// Data structure for exporting to Excel file.
/// 
/// Used as a set in a DataDownloadXtab.
/// </summary>
public class DataDownloadXtabSet
{
    /// <summary>
    /// Row key of the export. Each MiValNN is the value for MeasurementInstanceIdNN of the parent
    /// DataDownloadXtab at this time.
    /// </summary>
    public DateTime MiDateTime { get; set; }
    /// <summary>
    /// Null means there is no reading for this column at this time, which is not the same as a
    /// reading of 0.
    /// </summary>
    public double? MiVal00 { get; set; }
    public double? MiVal01 { get; set; }
    public double? MiVal02 { get; set; }
    public double? MiVal03 { get; set; }
    public double? MiVal04 { get; set; }
    public double? MiVal05 { get; set; }

    /// <summary>
    /// Simple constructor. All props initialized to 0 where applicable
    /// </summary>
    public DataDownloadXtabSet()
    { }

    /// <summary>
    /// Full constructor for DataDownloadXtabSet.
    /// </summary>
    /// <param name="measurementInstanceDateTime"></param>
    /// <param name="measurementInstanceIdValue00"></param>
    /// <param name="measurementInstanceIdValue01"></param>
    /// <param name="measurementInstanceIdValue02"></param>
    /// <param name="measurementInstanceIdValue03"></param>
    /// <param name="measurementInstanceIdValue04"></param>
    /// <param name="measurementInstanceIdValue05"></param>
    public DataDownloadXtabSet(
        DateTime measurementInstanceDateTime,
        double? measurementInstanceIdValue00,
        double? measurementInstanceIdValue01,
        double? measurementInstanceIdValue02,
        double? measurementInstanceIdValue03,
        double? measurementInstanceIdValue04,
        double? measurementInstanceIdValue05
        )
    {
        MiDateTime = measurementInstanceDateTime;
        MiVal00 = measurementInstanceIdValue00;
        MiVal01 = measurementInstanceIdValue01;
        MiVal02 = measurementInstanceIdValue02;
        MiVal03 = measurementInstanceIdValue03;
        MiVal04 = measurementInstanceIdValue04;
        MiVal05 = measurementInstanceIdValue05;
    }
}
