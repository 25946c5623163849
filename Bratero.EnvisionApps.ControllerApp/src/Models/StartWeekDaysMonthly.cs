using System.Collections.Generic;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// The start week and day of a monthly timer schedule, with the values it had when loaded.
    /// </summary>
    public class StartWeekDaysMonthly : Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.StartWeekDaysMonthly
    {
        public StartWeekDaysMonthly()
        {
        }

        public StartWeekDaysMonthly(int everyNth, string weekDay)
        {
            EveryNth = everyNth;
            WeekDay = weekDay;
        }

        public bool IsChanged { get; set; }

        public int EveryNthOriginalValue { get; set; }

        public string WeekDayOriginalValue { get; set; }

        public List<string> WeekDaysOriginalValue { get; set; }
    }
}
