/*
 * Holds one measurement reading taken from a Parquet row: the identifying context point id, its
 * data source type, the receive and measure dates, the value, and its measurement and instance
 * ids.
 */
using Bratero.CorePlatform.Library.Base.Telemetry;
using Bratero.IndustrialPlatform.Library.Model.SynapseAnalytics;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.AutoOfflineSpan
{
    /// <summary>
    /// Represents the measurement values in a Parquet file.
    /// </summary>
    public class ParquetMeasurementValues
    {
        public long IdentCpId { get; set; }
        public DataSourceType MsgMetaDataSource { get; set; }
        public DateTime MeasuresReceiveDate { get; set; }
        public DateTime MeasuresMeasureDate { get; set; }
        public double MeasuresMeasureValue { get; set; }
        public int MeasuresMeasureValueMeasurementId { get; set; }
        public long MeasuresMeasureValueMeasurementInstanceId { get; set; }

        /// <summary>
        /// Leaves every property at its default, so ids are zero and both dates are
        /// DateTime.MinValue.
        /// </summary>
        public ParquetMeasurementValues()
        {

        }

        /// <summary>
        /// Parameter names follow the flattened row column paths; values are copied as given except
        /// the two converted below.
        /// </summary>
        public ParquetMeasurementValues(long ident_cpId, string meta_dataSource_subType, DateTime measures_receivedDate, DateTime measures_measureDate, double measures_measureValues_value, long measures_measureValues_measurement_Id, long measures_measureValues_measurementInstanceId)
        {
            IdentCpId = ident_cpId;
            // The sub type text is turned into a DataSourceType value rather than kept as a
            // string.
            MsgMetaDataSource = EnumConverterUtility.ToEnum<DataSourceType>(meta_dataSource_subType); 
            MeasuresReceiveDate = measures_receivedDate;
            MeasuresMeasureDate = measures_measureDate;
            MeasuresMeasureValue = measures_measureValues_value;
            // Convert.ToInt32 throws OverflowException when the long id exceeds the int range, for
            // example 3000000000.
            MeasuresMeasureValueMeasurementId = Convert.ToInt32(measures_measureValues_measurement_Id);
            MeasuresMeasureValueMeasurementInstanceId = measures_measureValues_measurementInstanceId;

        }
    }
}
