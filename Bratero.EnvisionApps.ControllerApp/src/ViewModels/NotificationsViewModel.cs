/*
 * Stores the user's notifications in one ObservableCollection, created on first read.
 * AddNotifications maps the service's UserNotifications to the app's Notification model, and
 * GetNotifications hands the collection to the pages.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Prism.Mvvm;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// The app's store of the signed-in user's notifications, shared by the pages through
    /// <see cref="INotificationsViewModel"/>.
    /// </summary>
    public class NotificationsViewModel : BindableBase, INotificationsViewModel
    {
        ObservableCollection<Notification> mNotifications;

        ObservableCollection<Notification> Notifications
        {
            // Created on first read, so GetNotifications never returns null.
            get => mNotifications ?? (mNotifications = new ObservableCollection<Notification>());
            set => SetProperty(ref mNotifications, value);
        }

        public ObservableCollection<Notification> GetNotifications()
        {
            return Notifications;
        }

        /// <summary>
        /// Replaces the stored notifications with the service's list (as the controllers store
        /// does); a null or empty list leaves the current ones.
        /// </summary>
        public void AddNotifications(IList<UserNotifications> notifications)
        {
            if (notifications == null || !notifications.Any())
                return;
            // A new collection is built, so anyone holding the one from an earlier
            // GetNotifications keeps the old items. SystemNameSerial joins name and serial, e.g.
            // "Tower" and "123" give "Tower # 123"; a null name gives " # 123". NotificationType
            // is stored as its int value.
            Notifications = new ObservableCollection<Notification>(notifications.Select(n => new Notification
            {
                NotificationId = n.NotificationId,
                NotificationType = (int)n.NotificationType,
                GeneratedOn = n.GeneratedOn,
                ControllerId = n.ControllerId,
                FacilityId = n.FacilityId,
                CustomerName = n.CustomerName,
                ControllerTechId = n.ContTechId,
                SystemNameSerial = n.ControllerName + " # " + n.ControllerSerialNo,
                SerialNumber = n.ControllerSerialNo,
                IsNextGenController = n.IsNextGenController,
                IsSacController = n.IsSacController,
                ContAlarmLogId = n.ContAlarmLogId,
                AlarmNameValueUnit = n.AlarmNameValueUnit,
                AlarmTime = n.Alarmtime,
                ControllerTimeZoneName = n.ControllerTimeZoneName,
                ConfiguratorResponseType = n.ResponseType,
                RequestGUID = n.RequestGUID,
                ControllerPlatform = n.ControllerPlatform
            }));
        }
    }
}
