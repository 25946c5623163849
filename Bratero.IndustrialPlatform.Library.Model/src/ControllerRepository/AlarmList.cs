/*
 * One alarm row with its date, title, state and value, all as strings.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ControllerRepository
{
    public class AlarmList
    {
        public string? AlarmDate { get; set; }
        public string? AlarmTitle { get; set; }
        public string? State { get; set; }
        public string? AlarmValue { get; set; }
    }
}
