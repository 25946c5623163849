/*
 * Holds an optional start and end time of day for each of the seven weekdays, tied to a nullable
 * event instance id. Every value is a nullable TimeSpan, so any day, or the id itself, can be left
 * unset. The class is a plain data holder with an empty constructor and a positional one that
 * copies all fifteen values.
 */
namespace Bratero.IndustrialPlatform.Library.Entity.Event
{
    public class EventInstanceDoNotDisturbScheduleEntity
    {
        /// <summary>
        /// EventInstanceId
        /// </summary>
        public long? EventInstanceId { get; set; }

        /// <summary>
        /// MondayStart
        /// </summary>
        public TimeSpan? MondayStart { get; set; }

        /// <summary>
        /// MondayEnd
        /// </summary>
        public TimeSpan? MondayEnd { get; set; }

        /// <summary>
        /// TuesdayStart
        /// </summary>
        public TimeSpan? TuesdayStart { get; set; }

        /// <summary>
        /// TuesdayEnd
        /// </summary>
        public TimeSpan? TuesdayEnd { get; set; }

        /// <summary>
        /// WednesdayStart
        /// </summary>
        public TimeSpan? WednesdayStart { get; set; }

        /// <summary>
        /// WednesdayEnd
        /// </summary>
        public TimeSpan? WednesdayEnd { get; set; }

        /// <summary>
        /// ThursdayStart
        /// </summary>
        public TimeSpan? ThursdayStart { get; set; }

        /// <summary>
        /// ThursdayEnd
        /// </summary>
        public TimeSpan? ThursdayEnd { get; set; }

        /// <summary>
        /// FridayStart
        /// </summary>
        public TimeSpan? FridayStart { get; set; }

        /// <summary>
        /// FridayEnd
        /// </summary>
        public TimeSpan? FridayEnd { get; set; }

        /// <summary>
        /// SaturdayStart
        /// </summary>
        public TimeSpan? SaturdayStart { get; set; }

        /// <summary>
        /// SaturdayEnd
        /// </summary>
        public TimeSpan? SaturdayEnd { get; set; }

        /// <summary>
        /// SundayStart
        /// </summary>
        public TimeSpan? SundayStart { get; set; }

        /// <summary>
        /// SundayEnd
        /// </summary>
        public TimeSpan? SundayEnd { get; set; }
        /// <summary>
        /// Leaves the id and all fourteen times null.
        /// </summary>
        public EventInstanceDoNotDisturbScheduleEntity()
        { }

        /// <summary>
        /// Arguments come in Monday-to-Sunday order, with the start before the end for each day.
        /// All fourteen time arguments share the type TimeSpan?, so swapping two of them still
        /// compiles and silently moves a time to the wrong day or bound. Nothing checks that a
        /// start comes before its end or that a value fits within one day, so a start of 22:00 with
        /// an end of 06:00 is stored exactly as given.
        /// </summary>
        public EventInstanceDoNotDisturbScheduleEntity(long? eventInstanceId, TimeSpan? mondayStart, TimeSpan? mondayEnd,
            TimeSpan? tuesdayStart, TimeSpan? tuesdayEnd, TimeSpan? wednesdayStart, TimeSpan? wednesdayEnd, TimeSpan? thursdayStart,
            TimeSpan? thursdayEnd, TimeSpan? fridayStart, TimeSpan? fridayEnd, TimeSpan? saturdayStart, TimeSpan? saturdayEnd, TimeSpan? sundayStart,
            TimeSpan? sundayEnd)
        {
            // The id may be null; it is copied as is.
            EventInstanceId = eventInstanceId;
            MondayStart = mondayStart;
            MondayEnd = mondayEnd;
            TuesdayStart = tuesdayStart;
            TuesdayEnd = tuesdayEnd;
            WednesdayStart = wednesdayStart;
            WednesdayEnd = wednesdayEnd;
            ThursdayStart = thursdayStart;
            ThursdayEnd = thursdayEnd;
            FridayStart = fridayStart;
            FridayEnd = fridayEnd;
            SaturdayStart = saturdayStart;
            SaturdayEnd = saturdayEnd;
            SundayStart = sundayStart;
            SundayEnd = sundayEnd;
        }
    }
}
