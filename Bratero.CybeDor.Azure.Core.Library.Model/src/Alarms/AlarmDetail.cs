namespace Bratero.CybeDor.Azure.Core.Library.Model.Alarms
{
    /// <summary>
    /// Extra alarm information carried by a cooked event under "alarmDetail". No code reads or
    /// writes any of its fields, so none is declared.
    /// </summary>
    public class AlarmDetail
    {
    }
}
