namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A feed frequency choice of a timer schedule (daily, a weekday, weekday groups).
    /// </summary>
    public class FeedFrequency
    {
        public FeedFrequency(int feedFrequencyId, string feedFrequencyName)
        {
            FeedFrequencyId = feedFrequencyId;
            FeedFrequencyName = feedFrequencyName;
        }

        public int FeedFrequencyId { get; set; }

        public string FeedFrequencyName { get; set; }
    }
}
