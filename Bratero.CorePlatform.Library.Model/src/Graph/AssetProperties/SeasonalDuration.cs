/*
 * Holds a start and end date for a seasonal range with a recurring flag. Nothing checks that
 * StartDate precedes EndDate.
 */
namespace Bratero.CorePlatform.Library.Model.Graph.AssetProperties
{
    public class SeasonalDuration
    {
        public SeasonalDuration()
        {
        }

        public SeasonalDuration(bool isRecurring, DateTime startDate, DateTime endDate)
        {
            IsRecurring = isRecurring;
            StartDate = startDate;
            EndDate = endDate;
        }

        public bool IsRecurring { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
