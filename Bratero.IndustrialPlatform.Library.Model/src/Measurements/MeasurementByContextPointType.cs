/*
 * Records an ordered list of measurements for one service type and context point type/subtype,
 * with modifier and modification time.
 */
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class MeasurementByContextPointType
    {
        public string Id { get; set; }
        public int ServiceTypeId { get; set; }
        public long ContextPointTypeId { get; set; }
        public long ContextPointSubTypeId { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Each entry carries its own Order value. The list's position does not set the display
        /// order.
        /// </summary>
        public List<OrderedMeasurement> Measurements { get; set; }
    }
}
