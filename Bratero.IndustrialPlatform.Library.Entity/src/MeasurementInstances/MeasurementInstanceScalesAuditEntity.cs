using System;
namespace Bratero.IndustrialPlatform.Library.Entity.MeasurementInstances
{
    /// <summary>
    /// MeasurementInstanceScalesAuditEntity stores Information about data scale for
    /// measurement instances.
    /// </summary>
    public class MeasurementInstanceScalesAuditEntity
    {
        /// <summary>
        /// Gets or sets MeasurementInstanceScalesAuditId
        /// </summary>
        /// <value>
        /// MeasurementInstanceScalesAuditId corresponds to unique Id of the
        /// data scale.
        /// </value>
        public long MeasurementInstanceScalesAuditId { get; set; }

        /// <summary>
        /// Gets or sets MeasurementInstanceScaleId
        /// </summary>
        /// <value>
        /// MeasurementInstanceScaleId corresponds to Id of the measurement for
        /// which data is scaled.
        /// </value>
        public long MeasurementInstanceScaleId { get; set; }

        /// <summary>
        /// Gets or sets ActionDate
        /// </summary>
        /// <value>
        /// ActionDate corresponds to datatime when data is scaled.
        /// </value>
        public DateTime ActionDate { get; set; }

        /// <summary>
        /// Gets or sets MeasurementInstanceId
        /// </summary>
        /// <value>
        /// MeasurementInstanceId corresponds to intance Id of measurement for
        /// which data is scaled.
        /// </value>
        public long MeasurementInstanceId { get; set; }

        /// <summary>
        /// Gets or sets StartDate
        /// </summary>
        /// <value>
        /// StartDate corresponds to datatime when scale starts.
        /// </value>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets EndDate
        /// </summary>
        /// <value>
        /// EndDate corresponds to datatime when scale ends.
        /// </value>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets LowValue
        /// </summary>
        /// <value>
        /// LowValue corresponds to min data value in the scale.
        /// </value>
        public double LowValue { get; set; }

        /// <summary>
        /// Gets or sets HighValue
        /// </summary>
        /// <value>
        /// HighValue corresponds to max data value in the scale.
        /// </value>
        public double HighValue { get; set; }

        /// <summary>
        /// Gets or sets InputMin
        /// </summary>
        /// <value>
        /// InputMin corresponds to min data value for scale.
        /// </value>
        public double InputMin { get; set; }

        /// <summary>
        /// Gets or sets InputMax
        /// </summary>
        /// <value>
        /// InputMax corresponds to max data value for scale.
        /// </value>
        public double InputMax { get; set; }

        /// <summary>
        /// Gets or sets Offset
        /// </summary>
        /// <value>
        /// Offset corresponds to offset value for scale.
        /// </value>
        public double Offset { get; set; }

        /// <summary>
        /// Gets or sets ModifiedBy
        /// </summary>
        /// <value>
        /// ModifiedBy corresponds to Id of the user that modified the scale.
        /// </value>
        public long ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets ModifiedOn
        /// </summary>
        /// <value>
        /// ModifiedOn corresponds to datetime when scale was last modified.
        /// </value>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets IsNotified
        /// </summary>
        /// <value>
        /// IsNotified corresponds to bool flag to tell if notification should be
        /// sent or not when scales are created.
        /// </value>
        public bool IsNotified { get; set; }

        /// <summary>
        /// Gets or sets Operation
        /// </summary>
        /// <value>
        /// Operation corresponds to operation used for the scale.
        /// </value>
        public string Operation { get; set; }

        /// <summary>
        /// Gets or sets IsScaled
        /// </summary>
        /// <value>
        /// IsScaled condition that tells measurement instance data was scaled or not.
        /// </value>
        public bool IsScaled { get; set; }

        /// <summary>
        /// Gets or sets ValueUnitSubUnitName
        /// </summary>
        /// <value>
        /// Unit used for the measurement during process that scaled measurement instance data.
        /// </value>
        public string ValueUnitSubUnitName { get; set; }
        /// <summary>
        /// Gets or sets InputUnitSubUnitName
        /// </summary>
        /// <value>
        /// Unit first used for the measurement instance data.
        /// </value>
        public string InputUnitSubUnitName { get; set; }
        /// <summary>
        /// Parameterless form leaves all dates at DateTime.MinValue, all values at 0.0 and both
        /// flags false.
        /// </summary>
        public MeasurementInstanceScalesAuditEntity() { }

        /// <summary>
        /// MeasurementInstanceScalesAuditEntity that initializes all the memeber variables
        /// of the class.
        /// </summary>
        /// <param name="measurementInstanceScalesAuditId"></param>
        /// <param name="measurementInstanceScaleId"></param>
        /// <param name="actionDate"></param>
        /// <param name="measurementInstanceId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="lowValue"></param>
        /// <param name="highValue"></param>
        /// <param name="inputMin"></param>
        /// <param name="inputMax"></param>
        /// <param name="offset"></param>
        /// <param name="modifiedBy"></param>
        /// <param name="modifiedOn"></param>
        /// <param name="isNotified"></param>
        /// <param name="operation"></param>
        /// <param name="isScaled"></param>
        /// <param name="valueUnitSubUnitName"></param>
        /// <param name="inputUnitSubUnitName"></param>
        public MeasurementInstanceScalesAuditEntity
        (
            long measurementInstanceScalesAuditId,
            long measurementInstanceScaleId,
            DateTime actionDate,
            long measurementInstanceId,
            DateTime startDate,
            DateTime endDate,
            double lowValue,
            double highValue,
            double inputMin,
            double inputMax,
            double offset,
            long modifiedBy,
            DateTime modifiedOn,
            bool isNotified,
            string operation,
            bool isScaled,
            string valueUnitSubUnitName,
            string inputUnitSubUnitName
        )
        {
            // Assigns every field in parameter order. Nothing checks that StartDate comes before
            // EndDate, that LowValue is at most HighValue, or that InputMin is at most InputMax.
            MeasurementInstanceScalesAuditId = measurementInstanceScalesAuditId;
            MeasurementInstanceScaleId = measurementInstanceScaleId;
            ActionDate = actionDate;
            MeasurementInstanceId = measurementInstanceId;
            StartDate = startDate;
            EndDate = endDate;
            // The four range bounds are stored independently. For example, LowValue 0, HighValue
            // 100, InputMin 4 and InputMax 20 are kept exactly as given and are not normalised.
            LowValue = lowValue;
            HighValue = highValue;
            InputMin = inputMin;
            InputMax = inputMax;
            // Offset is recorded as its own value. This type applies no scaling, so the meaning of
            // these numbers rests with whoever reads the audit row.
            Offset = offset;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            IsNotified = isNotified;
            Operation = operation;
            IsScaled = isScaled;
            // The two unit names are separate strings. The value unit and the input unit may
            // differ, and nothing here converts between them.
            ValueUnitSubUnitName = valueUnitSubUnitName;
            InputUnitSubUnitName = inputUnitSubUnitName;
        }
    }
}
