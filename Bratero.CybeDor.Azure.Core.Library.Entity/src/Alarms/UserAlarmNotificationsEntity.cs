/*
 * Holds one alarm notification addressed to a user. It carries the title and body; the customer,
 * controller and facility it concerns; its type; its generated, sent and read status; and links to
 * the alarm log, an optional action log, a request GUID and a controller platform. The
 * parameterized constructor takes twenty values in a fixed order and converts only the short
 * notification type to the enum.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class UserAlarmNotificationsEntity
    {
        public int NotificationId { get; set; }

        public int ControllerId { get; set; }

        /// <summary>
        /// The length attributes on the text fields are DataAnnotations rules checked only by a
        /// validator; the constructor copies strings of any length, or null.
        /// </summary>
        [StringLength(100)]
        public string NotificationTitle { get; set; }

        [StringLength(500)]
        public string NotificationBody { get; set; }

        [StringLength(100)]
        public string CustomerName { get; set; }

        [StringLength(200)]
        public string CustomerAddress { get; set; }

        [StringLength(100)]
        public string ControllerName { get; set; }

        [StringLength(30)]
        public string ControllerSerialNo { get; set; }

        public int FacilityId { get; set; }

        public AlarmNotificationType NotificationType { get; set; }

        public DateTime GeneratedOn { get; set; }

        public bool IsSent { get; set; }

        /// <summary>
        /// SentOn and ReadOn are non-nullable, and the constructor sets them independently of
        /// IsSent and IsRead. With the parameterless constructor they stay DateTime.MinValue, so
        /// check the flags before relying on these times.
        /// </summary>
        public DateTime SentOn { get; set; }

        public bool IsRead { get; set; }

        public DateTime ReadOn { get; set; }

        public int UserId { get; set; }

        public int ContAlarmLogId { get; set; }

        public int? ContActionLogId { get; set; }

        public Guid? RequestGUID { get; set; }

        public int? ControllerPlatform { get; set; }

        public UserAlarmNotificationsEntity() { }

        public UserAlarmNotificationsEntity(int notificationId, int controllerId, string notificationTitle, string notificationBody,
            string customerName, string customerAddress, string controllerName, string controllerSerialNo,
            int facilityId, Int16 notificationType, DateTime generatedOn, bool isSent, DateTime sentOn,
            bool isRead, DateTime readOn, int userId, int contAlarmLogId, int? contActionLogId, 
            Guid? requestGUID, int? controllerPlatform)
        {
            NotificationId = notificationId;
            ControllerId = controllerId;
            NotificationTitle = notificationTitle;
            NotificationBody = notificationBody;
            CustomerName = customerName;
            CustomerAddress = customerAddress;
            ControllerName = controllerName;
            ControllerSerialNo = controllerSerialNo;
            FacilityId = facilityId;
            // An Int16 outside the defined members still casts without error.
            NotificationType = (AlarmNotificationType)notificationType;
            GeneratedOn = generatedOn;
            IsSent = isSent;
            SentOn = sentOn;
            IsRead = isRead;
            ReadOn = readOn;
            UserId = userId;
            ContAlarmLogId = contAlarmLogId;
            ContActionLogId = contActionLogId;
            RequestGUID = requestGUID;
            ControllerPlatform = controllerPlatform;
        }       
    }
}
