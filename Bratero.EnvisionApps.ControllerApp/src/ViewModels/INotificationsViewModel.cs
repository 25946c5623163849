using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.Alarms;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Interface containing all methods of the notification interface
    /// </summary>
    public interface INotificationsViewModel
    {
        /// <summary>
        /// Get notifications
        /// </summary>
        /// <returns></returns>
        ObservableCollection<Notification> GetNotifications();

        /// <summary>
        /// Adds notifications
        /// </summary>
        /// <param name="notifications"></param>
        void AddNotifications(IList<UserNotifications> notifications);
    }
}
