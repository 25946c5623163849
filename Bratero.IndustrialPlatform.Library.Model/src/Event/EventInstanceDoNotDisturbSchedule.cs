/*
 * Adds one flag per weekday to the do-not-disturb schedule entity, and the constructor derives the
 * flags from that day's times. The start and end times go to the base constructor unchanged.
 * eventId is not stored; it only decides whether the flags are derived at all.
 */
using Bratero.IndustrialPlatform.Library.Entity.Event;
using System;
namespace Bratero.IndustrialPlatform.Library.Model.Event
{
    public class EventInstanceDoNotDisturbSchedule : EventInstanceDoNotDisturbScheduleEntity
    {
        public bool MondayIncludeCriticalLimit { get; set; }
        public bool TuesdayIncludeCriticalLimit { get; set; }
        public bool WednesdayIncludeCriticalLimit { get; set; }
        public bool ThursdayIncludeCriticalLimit { get; set; }
        public bool FridayIncludeCriticalLimit { get; set; }
        public bool SaturdayIncludeCriticalLimit { get; set; }
        public bool SundayIncludeCriticalLimit { get; set; }

        public EventInstanceDoNotDisturbSchedule() : base()
        {
        }

        /// <summary>
        /// Times arrive in weekday order, Monday to Sunday, with each day's start before its end;
        /// the base constructor receives the same order without eventId.
        /// </summary>
        public EventInstanceDoNotDisturbSchedule(long? eventInstanceId, int eventId, TimeSpan? mondayStart, TimeSpan? mondayEnd, TimeSpan? tuesdayStart, TimeSpan? tuesdayEnd, TimeSpan? wednesdayStart, TimeSpan? wednesdayEnd, TimeSpan? thursdayStart, TimeSpan? thursdayEnd, TimeSpan? fridayStart, TimeSpan? fridayEnd, TimeSpan? saturdayStart, TimeSpan? saturdayEnd, TimeSpan? sundayStart, TimeSpan? sundayEnd) : base(eventInstanceId, mondayStart, mondayEnd, tuesdayStart, tuesdayEnd, wednesdayStart, wednesdayEnd, thursdayStart, thursdayEnd, fridayStart, fridayEnd, saturdayStart, saturdayEnd, sundayStart, sundayEnd)
        {
            // Only event ids 7 and 9 derive flags. For any other id, and for the parameterless
            // constructor, every flag keeps its default of false.
            if (eventId == 7 || eventId == 9)
            {
                // A day's flag is true only when both its start and end are given. For example,
                // mondayStart 22:00 with a null mondayEnd gives false.
                MondayIncludeCriticalLimit = mondayStart != null && mondayEnd != null;
                TuesdayIncludeCriticalLimit = tuesdayStart != null && tuesdayEnd != null;
                WednesdayIncludeCriticalLimit = wednesdayStart != null && wednesdayEnd != null;
                ThursdayIncludeCriticalLimit = thursdayStart != null && thursdayEnd != null;
                FridayIncludeCriticalLimit = fridayStart != null && fridayEnd != null;
                SaturdayIncludeCriticalLimit = saturdayStart != null && saturdayEnd != null;
                SundayIncludeCriticalLimit = sundayStart != null && sundayEnd != null;
            }
        }
    }
}
