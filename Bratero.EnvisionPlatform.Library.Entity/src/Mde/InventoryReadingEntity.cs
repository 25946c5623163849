/*
 * Holds one reading value with its date, plus an optional tank id, base unit, parameter id and
 * unit. The three constructors each fill a different subset of these and leave the rest at their
 * defaults.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding InventoryReading details.
    /// </summary>
    public class InventoryReadingEntity
    {
        public System.DateTime ReadingDate { get; set; }

        public double ReadingValue { get; set; }

        public string BaseUnit { get; set; }

        public int TankId { get; set; }

        /// <summary>
        /// Set only by the third constructor; the other two leave it at 0.
        /// </summary>
        public long ParameterId { get; set; }

        /// <summary>
        /// The unit the reading was entered in; the model replaces it with its own unit type.
        /// </summary>
        public UnitOfMeasureEntity UnitOfMeasure { get; set; }

        public InventoryReadingEntity()
        {
        }

        /// <summary>
        /// Leaves ParameterId at 0, and UnitOfMeasure null.
        /// </summary>
        public InventoryReadingEntity(System.DateTime readingDate, double readingValue, string baseUnit, int tankId)
        {
            ReadingDate = readingDate;
            ReadingValue = readingValue;
            BaseUnit = baseUnit;
            TankId = tankId;
        }

        /// <summary>
        /// Sets only the date and the value; TankId stays 0 and BaseUnit null.
        /// </summary>
        public InventoryReadingEntity(System.DateTime readingDate, double readingValue)
        {
            ReadingDate = readingDate;
            ReadingValue = readingValue;
        }

        /// <summary>
        /// The argument order differs from the other overloads: id first, date last. An int or long
        /// first argument, as in (7, 1.5, date), selects this overload.
        /// </summary>
        public InventoryReadingEntity(long parameterId, double readingValue, System.DateTime readingDate)
        {
            ParameterId = parameterId;
            ReadingValue = readingValue;
            ReadingDate = readingDate;
        }
    }
}
