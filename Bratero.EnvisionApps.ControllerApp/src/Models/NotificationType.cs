namespace Bratero.EnvisionApps.ControllerApp.Models
{
    // Different types pf Notification
    public enum NotificationType : short
    {
        // notification for sac response
        SacResponse = 1,
        //notification for super critical alarm
        SuperCriticalAlarm = 2,
        //notification for critical or non critical alarm
        CriticalOrNoncriticalAlarm = 3,
        // notification for device config fetch response
        ConfigFetchResponse = 4,
        // notification for device config save response
        ConfigSaveResponse = 5,
        //notification for an alarm re-assigned to the user
        ReAssignAlarmNotification = 6,
        //notification for pick config fetch response
        PickConfigGetResponseNotification = 7,
        //notification for pick config save response
        PickConfigSetResponseNotification = 8
    }
}
