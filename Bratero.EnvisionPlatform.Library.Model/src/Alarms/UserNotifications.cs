using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;
using System;
using Bratero.CorePlatform.Library.Base.MultiConfig;
namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <summary>
    /// UserNotifications Model
    /// </summary>
    public class UserNotifications : UserAlarmNotifications
    { 

        /// <summary>
        /// controller technology id
        /// </summary>
        public ControllerTechnologyType ContTechId { get; set; }


        /// <summary>
        /// Controller is AppVersion 5.1 or not
        /// </summary>
        public bool IsNextGenController { get; set; }

        /// <summary>
        /// Alarm Time
        /// </summary>
        public DateTime? Alarmtime { get; set; }

        /// <summary>
        /// Alarm Name, Value and Units
        /// </summary>
        public string AlarmNameValueUnit { get; set; }

        /// <summary>
        /// Is Controller is sac controller
        /// </summary>
        public bool IsSacController { get; set; }

        /// <summary>
        /// User Badge Count
        /// </summary>
        public int Badge { get; set; }

        /// <summary>
        /// Controller Local TimeZone Name
        /// </summary>
        public string ControllerTimeZoneName { get; set; }

        /// <summary>
        /// Request Response Type
        /// </summary>
        public LiteConfigResponseType? ResponseType { get; set; }


        /// <summary>
        /// Default constructor
        /// </summary>
        public UserNotifications() { }

        /// <summary>
        /// Contructor which accepts all the parameters
        /// </summary>
        /// <param name="notificationId"></param>
        /// <param name="controllerId"></param>
        /// <param name="notificationTitle"></param>
        /// <param name="notificationBody"></param>
        /// <param name="customerName"></param>
        /// <param name="customerAddress"></param>
        /// <param name="controllerName"></param>
        /// <param name="controllerSerialNo"></param>
        /// <param name="facilityId"></param>
        /// <param name="notificationType"></param>
        /// <param name="generatedOn"></param>
        /// <param name="isSent"></param>
        /// <param name="sentOn"></param>
        /// <param name="isRead"></param>
        /// <param name="readOn"></param>
        /// <param name="userId"></param>
        /// <param name="contAlarmLogId"></param>
        /// <param name="contActionLogId"></param>
        /// <param name="contTechId"></param>
        /// <param name="alarmTime"></param>
        /// <param name="alarmNameValueUnit"></param>
        /// <param name="isSacController"></param>
        /// <param name="badge"></param>
        /// <param name="controllerTimeZoneName"></param>
        /// <param name="requestGUID"></param>
        /// <param name="responseType"></param>
        /// <param name="controllerPlatform"></param>
        public UserNotifications(int notificationId, int controllerId, string notificationTitle,
                                 string notificationBody, string customerName, string customerAddress,
                                 string controllerName, string controllerSerialNo, int facilityId,
                                 short notificationType, DateTime generatedOn, bool isSent, DateTime sentOn,
                                 bool isRead, DateTime readOn, int userId, int contAlarmLogId, int? contActionLogId,
                                 short contTechId, bool? isNextGenController, DateTime? alarmTime, string alarmNameValueUnit,
                                 bool isSacController, int badge, string controllerTimeZoneName,Guid? requestGUID,int? responseType,int? controllerPlatform):
            base(notificationId, controllerId, notificationTitle,
                                 notificationBody, customerName, customerAddress,
                                 controllerName, controllerSerialNo, facilityId,
                                 notificationType, generatedOn, isSent, sentOn,
                                 isRead, readOn, userId, contAlarmLogId, contActionLogId,
                                 requestGUID, controllerPlatform)
        {
            // Cast without a range check; an unknown technology id is kept as a raw short.
            this.ContTechId = (ControllerTechnologyType)contTechId;
          
            // A null next-gen flag is treated as false.
            this.IsNextGenController = isNextGenController.HasValue ? isNextGenController.Value : false;
            this.Alarmtime = alarmTime;
            this.AlarmNameValueUnit = alarmNameValueUnit;
            this.IsSacController = isSacController;
            this.Badge = badge;
            this.ControllerTimeZoneName = controllerTimeZoneName;
            // A null response type stays null and is not mapped to a default member.
            this.ResponseType = responseType == null ? null : (LiteConfigResponseType)responseType;
            // Set again after the base constructor, which also received controllerPlatform.
            base.ControllerPlatform = controllerPlatform;
        }
    }
}
