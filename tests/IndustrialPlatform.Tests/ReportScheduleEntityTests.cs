using System;
using System.Collections.Generic;
using Bratero.IndustrialPlatform.Library.Entity.MyDocuments;
using Newtonsoft.Json;
using Xunit;

namespace IndustrialPlatform.Tests
{
    public class ReportScheduleEntityTests
    {
        private static ReportScheduleEntity Full(string daysOfWeek, string emailBody = null) =>
            new ReportScheduleEntity(1, "Weekly", 10, 1, 2, 1, 1, daysOfWeek, 1, null, 1, "USD", "en-US",
                new DateTime(2026, 1, 5, 14, 30, 0), true, true, false, null, "Subject", emailBody, null, 3, 3, DateTime.MinValue, null);

        [Fact]
        public void DaysOfWeekJsonArray_BecomesList()
        {
            var schedule = Full("[\"Monday\",\"Friday\"]", "&lt;b&gt;Report&lt;/b&gt;");

            Assert.Equal(new List<string> { "Monday", "Friday" }, schedule.DaysOfWeek);
            Assert.Equal(new TimeSpan(14, 30, 0), schedule.ScheduleTimeSpan);
            Assert.Equal("<b>Report</b>", schedule.EmailBody);
            Assert.Null(schedule.DayOfMonth);
        }

        [Fact]
        public void ShortForm_NullDaysOfWeekStaysNull_DayOfMonthAlwaysSet()
        {
            var schedule = new ReportScheduleEntity(10, 2, 1, 1, DateTime.Today, 1, 1, null, 2, 15, null, 1, "USD", "en-US", null, true);

            Assert.Null(schedule.DaysOfWeek);
            Assert.Equal(15, schedule.DayOfMonth);
            Assert.Equal(TimeSpan.Zero, schedule.ScheduleTimeSpan);
        }

        [Fact]
        public void DaysOfWeekNotJson_Throws()
        {
            Assert.ThrowsAny<JsonException>(() => Full("Monday,Friday"));
        }
    }
}
