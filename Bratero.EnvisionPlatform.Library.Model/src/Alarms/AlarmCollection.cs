/*
 * Gathers what is needed to show alarms for one facility: the facility itself, its controllers,
 * the alarm log entries, the controller alarm messages and the snoozed alarms. Each list starts
 * empty while DisplayFacility starts null, so a caller sets the facility and then only appends
 * items.
 */
using System.Collections.Generic;

using Bratero.EnvisionPlatform.Library.Model.Hierarchy;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;
using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry;

namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <summary>
    ///     AlarmCollection
    /// </summary>
    public class AlarmCollection
    {
        /// <summary>
        ///     DisplayFacility
        /// </summary>
        public DisplayFacility DisplayFacility { get; set; }

        /// <summary>
        ///     ControllerLiteList
        /// </summary>
        public List<ControllerLite> ControllerLiteList { get; set; }

        /// <summary>
        ///     Alarms
        /// </summary>
        public List<AlarmLogDetails> Alarms { get; set; }

        /// <summary>
        ///     ControllerAlarmMessages
        /// </summary>
        public List<ControllerAlarmMessagesLite> ControllerAlarmMessages { get; set; }


        /// <summary>
        ///     SnoozedAlarms
        /// </summary>
        public List<AlarmSnooze> SnoozedAlarms { get; set; }

        /// <summary>
        ///     Constructor
        /// </summary>
        public AlarmCollection()
        {
            // All four lists are created here so code that appends to them or counts them never
            // meets null, unless a caller later assigns null.
            ControllerLiteList = new List<ControllerLite>();
            Alarms = new List<AlarmLogDetails>();
            ControllerAlarmMessages = new List<ControllerAlarmMessagesLite>();
            SnoozedAlarms = new List<AlarmSnooze>();
        }
    }
}
