namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A feed interval choice of a timer schedule (every, every 2nd, ...).
    /// </summary>
    public class FeedInterval
    {
        public FeedInterval(int timerTypeId, string timerTypeName)
        {
            TimerTypeId = timerTypeId;
            TimerTypeName = timerTypeName;
        }

        public int TimerTypeId { get; set; }

        public string TimerTypeName { get; set; }
    }
}
