/*
 * Tree node for notification settings: Children nests further configurations of the same type, and
 * UserNotifications lists entries at this level. State, PrevState and TotalRecord are plain
 * integers set by callers.
 */
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class UserNotificationConfiguration
    {
        public long Id { get; set; }
        public string Label { get; set; }        
        public NotificationCategory Type { get; set; }
        public List<UserNotificationConfiguration> Children { get; set; }
        public List<NotificationDetails> UserNotifications { get; set; }
        public int State { get; set; }
        public int PrevState { get; set; }
        public int TotalRecord { get; set; }
    }
}
