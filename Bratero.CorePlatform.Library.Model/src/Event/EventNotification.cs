/*
 * Decides the alarm state transitions for one configured event. Three public methods take the
 * current state and measurement data and return the next state. Normal becomes Alarm when the
 * paired check returns false, Alarm becomes Normal when it returns true, and any other state is
 * returned unchanged. Despite their names, the checks return true when the readings sit on the
 * normal side. The counter variant judges a trailing window of readings, the on/off-delay variant
 * judges one reading with MaxLimit as an outer band, and GetAlarmState uses a plain
 * single-threshold check. None of them keeps state; each reads EventId, Limit and MaxLimit from
 * the base entity.
 */
using Bratero.CorePlatform.Library.Base.Event;
using Bratero.CorePlatform.Library.Entity.Event;

namespace Bratero.CorePlatform.Library.Model.Event
{
    public class EventNotification : EventNotificationEntity
    {
        public EventNotification()
        {
        }

        /// <summary>
        /// Forwards every argument to EventNotificationEntity, which holds the EventId, Limit and
        /// MaxLimit that the checks read.
        /// </summary>
        public EventNotification(int eventId, long contextPointId, long measurementInstanceId, long eventInstanceId, string incomingInstance, double? limit, double? maxLimit, int onDelay, int offDelay, double? deadBand, double? timeSpan, int eventPriority, bool isWebAlarmRequired)
            : base(eventId, contextPointId, measurementInstanceId, eventInstanceId, incomingInstance, limit, maxLimit, onDelay, offDelay, deadBand, timeSpan, eventPriority, isWebAlarmRequired)
        {
        }

        /// <summary>
        /// Manages the threshold crossing, if yes, changes the state to alarm or normal.
        /// </summary>
        public EventStateType GetAlarmDetectionCounterState(EventStateType eventState, IEnumerable<double?> measurements, AlarmSettings alarmSettings)
        {
            // For the four known codes, a false result means at least one reading in the window
            // crossed Limit, which raises the alarm.
            if (eventState == EventStateType.Normal)
            {
                if (!IsValueOutsideLimit(eventState, measurements, alarmSettings))
                {
                    eventState = EventStateType.Alarm;
                }
            }
            else if (eventState == EventStateType.Alarm)
            {
                // The alarm clears only when the check finds every reading in its window back on
                // the normal side.
                if (IsValueOutsideLimit(eventState, measurements, alarmSettings))
                {
                    eventState = EventStateType.Normal;
                }
            }

            return eventState;
        }

        /// <summary>
        /// Check whether the last counters are breaching the threshold or not.
        /// </summary>
        private bool IsValueOutsideLimit(EventStateType eventState, IEnumerable<double?> measurements, AlarmSettings alarmSettings)
        {
            // These set the window sizes: each branch below takes either the trailing AlertCount
            // or the trailing AlarmCount readings.
            var alertCount = alarmSettings.AlertCount.Value;
            var alarmCount = alarmSettings.AlarmCount.Value;
            
            // With no Limit the method returns false before it examines any window.
            if (!Limit.HasValue)
            {
                return false;
            }

            var limitValue = Limit.Value;
            bool result = false;

            switch (eventState)
            {
                case EventStateType.Normal:
                    if (EventId == (int)EventCode.AlertBelow)
                    {
                        // Reverse, Take, Reverse keeps the last alertCount readings in their
                        // original order. For example, readings [12, 8, 15, 11] with alertCount 2
                        // give [15, 11]; with Limit 10 neither is below, so the result is true and
                        // the state stays Normal. A null reading compares false, so it never
                        // counts as a breach.
                        result = !measurements.Reverse().Take(alertCount).Reverse().Any(number => number < limitValue);
                    }
                    else if (EventId == (int)EventCode.AlarmBelow)
                    {
                        // Uses the alarmCount window instead; an empty window, from a count of 0
                        // or no readings, makes Any false and the result true.
                        result = !measurements.Reverse().Take(alarmCount).Reverse().Any(number => number < limitValue);
                    }
                    else if (EventId == (int)EventCode.AlertAbove)
                    {
                        result = !measurements.Reverse().Take(alertCount).Reverse().Any(number => number > limitValue);
                    }
                    else if (EventId == (int)EventCode.AlarmAbove)
                    {
                        result = !measurements.Reverse().Take(alarmCount).Reverse().Any(number => number > limitValue);
                    }

                    break;

                case EventStateType.Alarm:
                    if (EventId == (int)EventCode.AlertBelow)
                    {
                        // In Alarm the test becomes All, so every reading in the window must be at
                        // or above Limit. A single null makes All false and keeps the alarm, while
                        // an empty window makes All true.
                        result = measurements.Reverse().Take(alarmCount).Reverse().All(number => number >= limitValue);
                    }
                    else if (EventId == (int)EventCode.AlarmBelow)
                    {
                        // MaxLimit adds an outer band. With Limit 10, MaxLimit 20 and a window
                        // [25, 30], every reading is at or above 20, the next block forces false,
                        // and the event stays in Alarm. With [12, 15] that test fails, the else
                        // branch checks the last alertCount readings against Limit, and the result
                        // is true.
                        if (MaxLimit.HasValue)
                        {
                            result = measurements.Reverse().Take(alarmCount).Reverse().All(number => number >= MaxLimit);
                        }

                        // When MaxLimit is unset, result is still false at this point, so control
                        // falls through to the plain Limit test.
                        if (result)
                        {
                            result = false;
                        }
                        else
                        {
                            result = measurements.Reverse().Take(alertCount).Reverse().All(number => number >= limitValue);
                        }
                    }
                    else if (EventId == (int)EventCode.AlertAbove)
                    {
                        result = measurements.Reverse().Take(alarmCount).Reverse().All(number => number <= limitValue);
                    }
                    else if (EventId == (int)EventCode.AlarmAbove)
                    {
                        // Mirrors AlarmBelow: a window wholly at or below MaxLimit keeps the
                        // alarm. Otherwise every reading in the last alertCount window must be at
                        // or below Limit.
                        if (MaxLimit.HasValue)
                        {
                            result = measurements.Reverse().Take(alarmCount).Reverse().All(number => number <= MaxLimit);
                        }

                        if (result)
                        {
                            result = false;
                        }
                        else
                        {
                            result = measurements.Reverse().Take(alertCount).Reverse().All(number => number <= limitValue);
                        }
                    }

                    break;
            }

            // An EventId outside the four codes reaches this point with false.
            return result;
        }

        /// <summary>
        /// Manages the threshold crossing, if yes, changes the state to alarm or normal.
        /// </summary>
        public EventStateType GetAlarmDetectionOnOffDelay(EventStateType eventState, double? measurement)
        {
            // Same transition rule as the counter variant, applied to a single reading with no
            // window.
            if (eventState == EventStateType.Normal)
            {
                if (!IsMeasureValueOutsideLimit(eventState, measurement))
                {
                    eventState = EventStateType.Alarm;
                }
            }
            else if (eventState == EventStateType.Alarm)
            {
                if (IsMeasureValueOutsideLimit(eventState, measurement))
                {
                    eventState = EventStateType.Normal;
                }
            }

            return eventState;
        }

        private bool IsMeasureValueOutsideLimit(EventStateType eventState, double? measurementValue)
        {
            if (!this.Limit.HasValue)
            {
                return false;
            }

            var limitValue = this.Limit.Value;
            bool result = false;

            switch (eventState)
            {
                case EventStateType.Normal:
                    if (EventId == (int)EventCode.AlertBelow)
                    {
                        // A null reading makes the lifted < test false, so the result is true and
                        // a null never raises the alarm here.
                        result = !(measurementValue < limitValue);
                    }
                    else if (EventId == (int)EventCode.AlarmBelow)
                    {
                        result = !(measurementValue < limitValue);
                    }
                    else if (EventId == (int)EventCode.AlertAbove)
                    {
                        result = !(measurementValue > limitValue);
                    }
                    else if (EventId == (int)EventCode.AlarmAbove)
                    {
                        result = !(measurementValue > limitValue);
                    }

                    break;

                case EventStateType.Alarm:
                    if (EventId == (int)EventCode.AlertBelow)
                    {
                        // The reading must be strictly above Limit to clear the alarm, so a
                        // reading exactly at Limit keeps it; the window check accepts equality.
                        result = measurementValue > limitValue;
                    }
                    else if (EventId == (int)EventCode.AlarmBelow)
                    {
                        // As in the window check, a reading at or above MaxLimit forces false and
                        // keeps the alarm. A null reading fails both tests and also keeps it.
                        if (MaxLimit.HasValue)
                        {
                            result = measurementValue >= this.MaxLimit;
                        }

                        if (result)
                        {
                            result = false;
                        }
                        else
                        {
                            result = measurementValue >= limitValue;
                        }
                    }
                    else if (EventId == (int)EventCode.AlertAbove)
                    {
                        result = measurementValue < limitValue;
                    }
                    else if (EventId == (int)EventCode.AlarmAbove)
                    {
                        if (MaxLimit.HasValue)
                        {
                            result = measurementValue <= this.MaxLimit;
                        }

                        if (result)
                        {
                            result = false;
                        }
                        else
                        {
                            result = measurementValue <= limitValue;
                        }
                    }

                    break;
            }

            return result;
        }

        /// <summary>
        /// Manages the threshold crossing, if yes, changes the state to alarm or normal.
        /// </summary>
        public EventStateType GetAlarmState(EventStateType eventState, double? measurementValue)
        {
            // A null reading compares false in the check below, so it moves Normal to Alarm and
            // leaves Alarm unchanged.
            if (eventState == EventStateType.Normal)
            {
                if (!IsValueOutSideLimit(eventState, measurementValue))
                {
                    eventState = EventStateType.Alarm;
                }
            }
            else if (eventState == EventStateType.Alarm)
            {
                if (IsValueOutSideLimit(eventState, measurementValue))
                {
                    eventState = EventStateType.Normal;
                }
            }

            return eventState;
        }

        /// <summary>
        /// Whether measure value breaching the threshold.
        /// </summary>
        public bool IsValueOutSideLimit(EventStateType eventState, double? measurementValue)
        {
            bool result = false;
            double limitValue;
            // Limit.Value throws InvalidOperationException when Limit is unset, so Limit must be
            // set before this is called. Only AlarmBelow and AlarmAbove set result, and any other
            // code returns false. For example, AlarmBelow with Limit 10 gives true for 12 (Normal)
            // and false for 10 or 8 (Alarm).
            limitValue = Limit.Value;

            if (EventId == (int)EventCode.AlarmBelow)
            {
                result = measurementValue > limitValue;
            }
            else if (EventId == (int)EventCode.AlarmAbove)
            {
                result = measurementValue < limitValue;
            }

            return result;
        }
    }
}
