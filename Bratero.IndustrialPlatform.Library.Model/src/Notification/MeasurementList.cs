/*
 * Carries a measurement id with an optional key.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class MeasurementList
    {
        public MeasurementList(int _measurementId)
        {
            this.measurementId = _measurementId;
        }

        public MeasurementList(int _measurementId, long _measurementKey)
        {
            this.measurementId = _measurementId;
            this.measurementKey = _measurementKey;
        }
        
        public int measurementId { get; set; }
        /// <summary>
        /// Nullable, so the one-argument constructor leaves it null, which keeps "no key" distinct
        /// from a key of 0.
        /// </summary>
        public long? measurementKey { get; set; }
    }
}
