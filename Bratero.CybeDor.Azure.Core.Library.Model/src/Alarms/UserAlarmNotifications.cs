/*
 * Wraps the alarm notification entity as a model type by deriving from it and adding no members,
 * so every field is inherited from the base entity.
 */
using System;
using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Alarms
{
    public class UserAlarmNotifications : UserAlarmNotificationsEntity
    {
          /// <summary>
          /// Creates an empty instance; the base entity's parameterless constructor runs
          /// implicitly.
          /// </summary>
          public UserAlarmNotifications()
          {
          }

          /// <summary>
          /// Passes each argument unchanged and in the same order to the base constructor; the last
          /// three parameters accept null.
          /// </summary>
          public UserAlarmNotifications(int notificationId, int controllerId, string notificationTitle, string notificationBody, string customerName, string customerAddress, string controllerName, string controllerSerialNo, int facilityId, Int16 notificationType, DateTime generatedOn, bool isSent, DateTime sentOn, bool isRead, DateTime readOn, int userId, int contAlarmLogId, int? contActionLogId, Guid? requestGUID, int? controllerPlatform)
            : base(notificationId, controllerId, notificationTitle, notificationBody, customerName, customerAddress, controllerName, controllerSerialNo, facilityId, notificationType, generatedOn, isSent, sentOn, isRead, readOn, userId, contAlarmLogId, contActionLogId, requestGUID, controllerPlatform)
          {
          }
    }
}
