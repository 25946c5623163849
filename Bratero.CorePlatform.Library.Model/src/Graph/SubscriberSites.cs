/*
 * Holds a context point id with its latitude and longitude. The constructor stores the three
 * values as given, without checking the coordinate ranges.
 */
namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class SubscriberSites
    {
        public long ContextPointId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public SubscriberSites() { }
        public SubscriberSites(long contextPointId, double latitude, double longitude)
        {
            ContextPointId = contextPointId;
            Latitude = latitude;
            Longitude = longitude;
        }

    }
}
