/*
 * Records, for one context point, a measurement date and the time data was last received. The
 * constructor copies the three values unchanged.
 */
using System;

namespace Bratero.CorePlatform.Library.Entity.Tracking
{
    public class DataArrivalEntity
    {
        public long ContextPointId { get; set; }
        public DateTime MeasurementDate { get; set; }
        public DateTime LastReceived { get; set; }

        public DataArrivalEntity()
        { }

        public DataArrivalEntity
        (
            long contextPointId,
            DateTime measurementDate,
            DateTime lastReceived
        )
        {
            ContextPointId = contextPointId;
            MeasurementDate = measurementDate;
            LastReceived = lastReceived;
        }
    }
}
