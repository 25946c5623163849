namespace Bratero.IndustrialPlatform.Library.Entity.WaterFlowIntelligence
{
    /// <summary>
    /// Maps a flow meter to the measurement instance that holds its readings.
    /// </summary>
    public class FlowMeterInfoMeasurementInstanceMapEntity
    {
        public long MeasurementInstanceId { get; set; }
        public long FlowMeterInfoId { get; set; }
        public bool IsActive { get; set; }

        public FlowMeterInfoMeasurementInstanceMapEntity()
        {
        }

        /// <summary>
        /// The measurement instance id comes first.
        /// </summary>
        public FlowMeterInfoMeasurementInstanceMapEntity(long measurementInstanceId, long flowMeterInfoId, bool isActive)
        {
            MeasurementInstanceId = measurementInstanceId;
            FlowMeterInfoId = flowMeterInfoId;
            IsActive = isActive;
        }
    }
}
