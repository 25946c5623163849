namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A "feed now" choice of a slug feed loop.
    /// </summary>
    public class FeedNow
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }

    public enum FeedNowOption
    {
        NoFeedNow = 0,
        HasFeedNow = 1
    }
}
