/*
 * Checks how an event's limit logic turns readings into Normal or Alarm states, through three
 * entry points: GetAlarmDetectionOnOffDelay and GetAlarmState take a single reading, and
 * GetAlarmDetectionCounterState takes a window of recent readings sized by AlarmSettings. Each
 * Theory runs the same assertions for below and above events, alert and alarm alike, with readings
 * on either side of the limit. The Facts cover the max limit, which keeps an active alarm from
 * clearing.
 */
using Bratero.CorePlatform.Library.Base.Event;
using Bratero.CorePlatform.Library.Model.Event;
using Xunit;

namespace Core.Tests
{
    public class EventNotificationTests
    {
        /// <summary>
        /// Every event built here gets the same fixed arguments apart from its code, limit and max
        /// limit, so each test varies only those.
        /// </summary>
        private static EventNotification Event(EventCode code, double? limit = 10, double? maxLimit = null) =>
            new EventNotification((int)code, 1, 2, 3, "1", limit, maxLimit, 0, 0, null, null, 1, true);

        /// <summary>
        /// Both counts are 2, so the window is the last two readings whichever count the event
        /// uses.
        /// </summary>
        private static readonly AlarmSettings TwoReadings = new AlarmSettings { AlarmCount = 2, AlertCount = 2 };

        // crossing: a reading beyond the limit in the event's direction; ok: one back inside.
        [Theory]
        [InlineData(EventCode.AlertBelow, 5, 12)]
        [InlineData(EventCode.AlarmBelow, 5, 12)]
        [InlineData(EventCode.AlertAbove, 15, 8)]
        [InlineData(EventCode.AlarmAbove, 15, 8)]
        public void SingleReading_RaisesAndClearsAlarm(EventCode code, double crossing, double ok)
        {
            var e = Event(code);

            // No delay is involved: one reading alone decides the state, whether the previous
            // state was Normal or Alarm.
            Assert.Equal(EventStateType.Alarm, e.GetAlarmDetectionOnOffDelay(EventStateType.Normal, crossing));
            Assert.Equal(EventStateType.Normal, e.GetAlarmDetectionOnOffDelay(EventStateType.Normal, ok));
            Assert.Equal(EventStateType.Normal, e.GetAlarmDetectionOnOffDelay(EventStateType.Alarm, ok));
            Assert.Equal(EventStateType.Alarm, e.GetAlarmDetectionOnOffDelay(EventStateType.Alarm, crossing));
        }

        [Theory]
        [InlineData(EventCode.AlertBelow, 5, 12)]
        [InlineData(EventCode.AlarmBelow, 5, 12)]
        [InlineData(EventCode.AlertAbove, 15, 8)]
        [InlineData(EventCode.AlarmAbove, 15, 8)]
        public void CounterWindow_OnlyLastReadingsDecide(EventCode code, double crossing, double ok)
        {
            var e = Event(code);
            // With a window of two, the first array leaves only ok, ok in the window, while the
            // second keeps ok's crossing neighbour inside it.
            var crossedBeforeWindow = new double?[] { crossing, ok, ok };
            var crossedInWindow = new double?[] { ok, crossing, ok };

            // One crossing within the window is enough to give Alarm, and a crossing outside it is
            // ignored, from either previous state.
            Assert.Equal(EventStateType.Normal, e.GetAlarmDetectionCounterState(EventStateType.Normal, crossedBeforeWindow, TwoReadings));
            Assert.Equal(EventStateType.Alarm, e.GetAlarmDetectionCounterState(EventStateType.Normal, crossedInWindow, TwoReadings));
            Assert.Equal(EventStateType.Normal, e.GetAlarmDetectionCounterState(EventStateType.Alarm, crossedBeforeWindow, TwoReadings));
            Assert.Equal(EventStateType.Alarm, e.GetAlarmDetectionCounterState(EventStateType.Alarm, crossedInWindow, TwoReadings));
        }

        // From Normal, an alert looks back AlertCount readings and an alarm AlarmCount, below as above.
        [Theory]
        [InlineData(EventCode.AlertBelow, 5, 12, 1, 3)]
        [InlineData(EventCode.AlarmBelow, 5, 12, 3, 1)]
        [InlineData(EventCode.AlertAbove, 15, 8, 1, 3)]
        [InlineData(EventCode.AlarmAbove, 15, 8, 3, 1)]
        public void CounterWindow_FromNormalUsesTheEventsOwnCount(EventCode code, double crossing, double ok, int alertCount, int alarmCount)
        {
            var settings = new AlarmSettings { AlertCount = alertCount, AlarmCount = alarmCount };

            // For AlertBelow, AlertCount 1 leaves only the final ok reading in the window, giving
            // Normal; using AlarmCount 3 would bring in both crossings.
            Assert.Equal(EventStateType.Normal, Event(code).GetAlarmDetectionCounterState(EventStateType.Normal, new double?[] { crossing, crossing, ok }, settings));
        }

        [Fact]
        public void CounterWindow_AlarmBelowHeldWhileWholeWindowAtOrAboveMaxLimit()
        {
            // AlarmBelow with limit 10 and max limit 50: readings of 55 and 60 do not cross below
            // 10, yet the alarm holds because both are at or above 50.
            var e = Event(EventCode.AlarmBelow, 10, 50);

            Assert.Equal(EventStateType.Alarm, e.GetAlarmDetectionCounterState(EventStateType.Alarm, new double?[] { 55, 60 }, TwoReadings));
            // 12 is inside the limit and under the max limit, so the window no longer holds the
            // alarm.
            Assert.Equal(EventStateType.Normal, e.GetAlarmDetectionCounterState(EventStateType.Alarm, new double?[] { 12, 60 }, TwoReadings));
        }

        [Fact]
        public void SingleReading_AlarmAboveHeldAtOrUnderMaxLimit()
        {
            // AlarmAbove with limit 50 and max limit 10: a reading of 10 keeps the alarm, while 30
            // sits between the two and clears it.
            var e = Event(EventCode.AlarmAbove, 50, 10);

            Assert.Equal(EventStateType.Alarm, e.GetAlarmDetectionOnOffDelay(EventStateType.Alarm, 10));
            Assert.Equal(EventStateType.Normal, e.GetAlarmDetectionOnOffDelay(EventStateType.Alarm, 30));
        }

        [Theory]
        [InlineData(EventCode.AlarmBelow, 10, 11)]
        [InlineData(EventCode.AlarmAbove, 10, 9)]
        public void AlarmState_LimitValueCountsAsCrossing(EventCode code, double atLimit, double inside)
        {
            var e = Event(code);

            // A reading exactly at the limit of 10 counts as a crossing, and one step inside it
            // (11 below, 9 above) does not.
            Assert.Equal(EventStateType.Alarm, e.GetAlarmState(EventStateType.Normal, atLimit));
            Assert.Equal(EventStateType.Normal, e.GetAlarmState(EventStateType.Normal, inside));
            Assert.Equal(EventStateType.Normal, e.GetAlarmState(EventStateType.Alarm, inside));
        }
    }
}
