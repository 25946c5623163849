/*
 * Carries one notification's identity, controller and site references, alarm details and
 * configurator request fields as settable properties with no logic. The alarm time, response type,
 * request GUID and platform are nullable, so a notification that lacks them can leave them null.
 */
using System;
using Bratero.CorePlatform.Library.Base.MultiConfig;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A notification as the notifications page lists it and opens it (alarm, chat or configurator
    /// response).
    /// </summary>
    public class Notification
    {
        public int NotificationId { get; set; }

        /// <summary>
        /// The <see cref="Models.NotificationType"/> value.
        /// </summary>
        public int NotificationType { get; set; }

        public DateTime GeneratedOn { get; set; }

        /// <summary>
        /// A text form of the date kept beside GeneratedOn; nothing here keeps the two in step.
        /// </summary>
        public string NotificationOfDateTime { get; set; }

        public int ControllerId { get; set; }

        public int FacilityId { get; set; }

        public string CustomerName { get; set; }

        public ControllerTechnologyType ControllerTechId { get; set; }

        public string SystemNameSerial { get; set; }

        public string SerialNumber { get; set; }

        public bool IsNextGenController { get; set; }

        public bool IsSacController { get; set; }

        public int ContAlarmLogId { get; set; }

        public string AlarmNameValueUnit { get; set; }

        /// <summary>
        /// Null when no alarm time was set. GeneratedOn is not nullable and is at least
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? AlarmTime { get; set; }

        public string ControllerTimeZoneName { get; set; }

        public LiteConfigResponseType? ConfiguratorResponseType { get; set; }

        /// <summary>
        /// Together with ConfiguratorResponseType, this points to a configurator request; both are
        /// null when unset.
        /// </summary>
        public Guid? RequestGUID { get; set; }

        public int? ControllerPlatform { get; set; }
    }
}
