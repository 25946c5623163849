namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    /// <summary>
    /// ContextPoint details.
    /// </summary>
    public class AssetPortDataSourceMeasurementDetails
    {
        /// <summary>
        /// AssetNames.
        /// </summary>
        public string AssetName { get; set; }

        /// <summary>
        /// PortNames.
        /// </summary>
        public string PortName { get; set; }

        /// <summary>
        /// DataSourceName.
        /// </summary>
        public string DatasourceName { get; set; }

        /// <summary>
        /// MeasurementName.
        /// </summary>
        public string MeasurementName { get; set; }

        /// <summary>
        /// MeasurementInstanceId.
        /// </summary>
        public long MeasurementInstanceId { get; set; }

        /// <summary>
        /// MeasurementId.
        /// </summary>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Stui Name.
        /// </summary>
        public string StuiName { get; set; }

        /// <summary>
        /// Measurement Source.
        /// </summary>
        public string MeasurementSource { get; set; }


        /// <summary>
        /// ContextPoint Type.
        /// </summary>
        public int ContextPointTypeId { get; set; }

        /// <summary>
        /// ContextPoint SubType.
        /// </summary>
        public int ContextPointSubTypeId { get; set; }

        /// <summary>
        /// ContextPoint Id.
        /// </summary>
        public long ContextPointId { get; set; }

        /// <summary>
        /// AssetPortDataSourceMeasurementDetails
        /// </summary>
        public AssetPortDataSourceMeasurementDetails()
        {

        }

        /// <summary>
        /// AssetPortDataSourceMeasurementDetails
        /// </summary>
        /// <param name="assetName"></param>
        /// <param name="portName"></param>
        /// <param name="datasourceName"></param>
        /// <param name="measurementName"></param>
        /// <param name="measurementInstanceId"></param>
        public AssetPortDataSourceMeasurementDetails(string assetName, string portName, string datasourceName, string measurementName, long measurementInstanceId)
        {
            // Leaves MeasurementId, StuiName, MeasurementSource and the context point fields at
            // their defaults, which are 0 or null.
            AssetName = assetName;
            PortName = portName;
            DatasourceName = datasourceName;
            MeasurementName = measurementName;
            MeasurementInstanceId = measurementInstanceId;
        }

        /// <summary>
        /// AssetPortDataSourceMeasurementDetails
        /// </summary>
        /// <param name="assetName"></param>
        /// <param name="portName"></param>
        /// <param name="datasourceName"></param>
        /// <param name="measurementName"></param>
        /// <param name="measurementInstanceId"></param>
        /// <param name="measurementId"></param>
        public AssetPortDataSourceMeasurementDetails(string assetName, string portName, string datasourceName, string measurementName, long measurementInstanceId, long measurementId)
        {
            // Sets the same fields as the five-argument constructor plus MeasurementId; the
            // context point fields stay at 0.
            AssetName = assetName;
            PortName = portName;
            DatasourceName = datasourceName;
            MeasurementName = measurementName;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementId = measurementId;
        }

        /// <summary>
        /// AssetPortDataSourceMeasurementDetails
        /// </summary>
        /// <param name="assetName"></param>
        /// <param name="portName"></param>
        /// <param name="datasourceName"></param>
        /// <param name="measurementName"></param>
        /// <param name="measurementInstanceId"></param>
        /// <param name="measurementId"></param>
        /// <param name="stuiName"></param>
        /// <param name="measurementSource"></param>
        public AssetPortDataSourceMeasurementDetails(string assetName, 
            string portName, string datasourceName, string measurementName, 
            long measurementInstanceId, long measurementId, 
            string stuiName, string measurementSource)
        {
            // The type and sub-type ids and ContextPointId stay at 0 when this overload is used.
            AssetName = assetName;
            PortName = portName;
            DatasourceName = datasourceName;
            MeasurementName = measurementName;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementId = measurementId;
            StuiName = stuiName;
            MeasurementSource = measurementSource;
        }

        /// <summary>
        /// AssetPortDataSourceMeasurementDetails
        /// </summary>
        /// <param name="assetName"></param>
        /// <param name="portName"></param>
        /// <param name="datasourceName"></param>
        /// <param name="measurementName"></param>
        /// <param name="measurementInstanceId"></param>
        /// <param name="measurementId"></param>
        /// <param name="stuiName"></param>
        /// <param name="measurementSource"></param>
        /// <param name="contextPointTypeId"></param>
        /// <param name="contextPointSubTypeId"></param>
        public AssetPortDataSourceMeasurementDetails(string assetName,
            string portName, string datasourceName, string measurementName,
            long measurementInstanceId, long measurementId,
            string stuiName, string measurementSource, int contextPointTypeId, int contextPointSubTypeId)
        {
            // This overload leaves ContextPointId at 0.
            AssetName = assetName;
            PortName = portName;
            DatasourceName = datasourceName;
            MeasurementName = measurementName;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementId = measurementId;
            StuiName = stuiName;
            MeasurementSource = measurementSource;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;

        }

        /// <summary>
        /// AssetPortDataSourceMeasurementDetails
        /// </summary>
        /// <param name="assetName"></param>
        /// <param name="portName"></param>
        /// <param name="datasourceName"></param>
        /// <param name="measurementName"></param>
        /// <param name="measurementInstanceId"></param>
        /// <param name="contextPointTypeId"></param>
        /// <param name="contextPointSubTypeId"></param>
        public AssetPortDataSourceMeasurementDetails(string assetName,
            string portName, string datasourceName, string measurementName,
            long measurementInstanceId,
            int contextPointTypeId, int contextPointSubTypeId)
           :
           this(assetName, portName, datasourceName, measurementName, measurementInstanceId)
        {
            // Runs after the five-argument constructor, so MeasurementId, StuiName and
            // MeasurementSource stay at their defaults.
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
        }

        /// <summary>
        /// AssetPortDataSourceMeasurementDetails
        /// </summary>
        /// <param name="assetName"></param>
        /// <param name="portName"></param>
        /// <param name="datasourceName"></param>
        /// <param name="measurementName"></param>
        /// <param name="measurementInstanceId"></param>
        /// <param name="measurementId"></param>
        /// <param name="stuiName"></param>
        /// <param name="measurementSource"></param>
        /// <param name="contextPointTypeId"></param>
        /// <param name="contextPointSubTypeId"></param>
        /// <param name="contextPointId"></param>
        public AssetPortDataSourceMeasurementDetails(string assetName,
            string portName, string datasourceName, string measurementName,
            long measurementInstanceId, long measurementId,
            string stuiName, string measurementSource, int contextPointTypeId, int contextPointSubTypeId,
            long contextPointId)
            : this(assetName, portName, datasourceName, measurementName, measurementInstanceId, measurementId,
                stuiName, measurementSource)
        {
            // Runs after the eight-argument constructor has set every field except the three set
            // here.
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointId = contextPointId;
        }
    }
}
