/*
 * Holds one measured reading of a controller parameter: when it was measured, its value and a
 * status byte. Both constructors only assign fields, with no conversion or validation.
 */
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class ReadingEntity
    {
        public int ControllerId { get; set; }
        public int ParameterId { get; set; }
        public DateTime MeasureDate { get; set; }
        public double Value { get; set; }
        public byte Status { get; set; }

        public ReadingEntity() { }
        public ReadingEntity(int controllerId, int parameterId, DateTime measureDate, double value, byte status)
        {
            ControllerId = controllerId;
            ParameterId = parameterId;
            MeasureDate = measureDate;
            Value = value;
            Status = status;
        }
    }
}
