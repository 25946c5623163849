/*
 * Advisory categories. None is declared last, so the default value 0 is Alarm.
 */
namespace Bratero.CorePlatform.Library.Model.Notifications
{
    public enum AdvisoryType
    {
        Alarm,
        Reminder,
        Report,
        None
    }
}
