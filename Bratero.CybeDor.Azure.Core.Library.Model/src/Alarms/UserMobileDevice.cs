/*
 * Wraps the user mobile device entity as a model type, inheriting every field and adding none.
 */
using System;
using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Alarms
{
    public class UserMobileDevice : UserMobileDeviceEntity
    {
           public UserMobileDevice()
           {
           }

           /// <summary>
           /// Passes each argument, including the device Guid, unchanged and in order to the base
           /// constructor.
           /// </summary>
           public UserMobileDevice(int deviceId, int userId, Guid deviceUUID, string deviceOS, string deviceModel, string alarmaAppVersion, DateTime createdOn)
            : base(deviceId, userId, deviceUUID, deviceOS, deviceModel, alarmaAppVersion, createdOn)
           {
           }
    }
}
