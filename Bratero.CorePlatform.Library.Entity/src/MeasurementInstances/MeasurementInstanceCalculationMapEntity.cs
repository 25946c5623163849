using System;

namespace Bratero.CorePlatform.Library.Entity.MeasurementInstances
{
    /// <summary>
    /// Links a source measurement instance to the derived one it feeds, with an optional validity
    /// window and variable name.
    /// </summary>
    public class MeasurementInstanceCalculationMapEntity
    {
        /// <summary>
        /// Gets or sets From Measurement Instance Id
        /// </summary>
        public long FromMeasurementInstanceId { get; set; }

        /// <summary>
        /// Gets or sets To Measurement Instance Id
        /// </summary>
        public long ToMeasurementInstanceId { get; set; }

        /// <summary>
        /// Gets or sets Calculation Type Id
        /// </summary>
        public int CalculationTypeId { get; set; }

        /// <summary>
        /// Gets or sets Is Cold Path
        /// </summary>
        public bool IsColdPath { get; set; }

        /// <summary>
        /// Gets or sets Variable Name
        /// </summary>
        public string VariableName { get; set; }

        /// <summary>
        /// Gets or sets StartOn
        /// </summary>
        public DateTime? StartOn { get; set; }

        /// <summary>
        /// Gets or sets EndOn
        /// </summary>
        public DateTime? EndOn { get; set; }

        /// <summary>
        /// Gets or sets Modified By
        /// </summary>
        public long ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets Modified On
        /// </summary>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets the default constructor
        /// </summary>
        public MeasurementInstanceCalculationMapEntity() { }

        /// <summary>
        /// Leaves IsColdPath false and VariableName, StartOn and EndOn null; ModifiedBy and
        /// ModifiedOn keep their defaults of 0 and DateTime.MinValue.
        /// </summary>
        public MeasurementInstanceCalculationMapEntity(long fromMeasurementInstanceId, long toMeasurementInstanceId, int calculationTypeId)
        {
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            CalculationTypeId = calculationTypeId;
        }

        /// <summary>
        /// Same as the three-argument form but also sets IsColdPath.
        /// </summary>
        public MeasurementInstanceCalculationMapEntity(long fromMeasurementInstanceId, long toMeasurementInstanceId, int calculationTypeId, bool isColdPath)
        {
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            CalculationTypeId = calculationTypeId;
            IsColdPath = isColdPath;
        }

        /// <summary>
        /// Opens the link at startOn and leaves EndOn null.
        /// </summary>
        public MeasurementInstanceCalculationMapEntity(long fromMeasurementInstanceId, long toMeasurementInstanceId, int calculationTypeId, string variableName, DateTime startOn)
        {
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            CalculationTypeId = calculationTypeId;
            VariableName = variableName;
            StartOn = startOn;
        }

        /// <summary>
        /// Sets no validity window, so StartOn and EndOn stay null.
        /// </summary>
        public MeasurementInstanceCalculationMapEntity(long fromMeasurementInstanceId, long toMeasurementInstanceId, int calculationTypeId, string variableName)
        {
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            CalculationTypeId = calculationTypeId;
            VariableName = variableName;
        }

        /// <summary>
        /// Sets only the target; the source id and calculation type stay 0.
        /// </summary>
        public MeasurementInstanceCalculationMapEntity(long toMeasurementInstanceId)
        {
            ToMeasurementInstanceId = toMeasurementInstanceId;
        }

        /// <summary>
        /// Sets a closed window; nothing checks that startOn comes before endOn.
        /// </summary>
        public MeasurementInstanceCalculationMapEntity(long fromMeasurementInstanceId, long toMeasurementInstanceId, int calculationTypeId, string variableName, DateTime startOn, DateTime endOn)
        {
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            CalculationTypeId = calculationTypeId;
            VariableName = variableName;
            StartOn = startOn;
            EndOn = endOn;
        }
    }
}
