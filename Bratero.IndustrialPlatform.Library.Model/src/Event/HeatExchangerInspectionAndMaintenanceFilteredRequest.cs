namespace Bratero.IndustrialPlatform.Library.Model.Event
{
    public class HeatExchangerInspectionAndMaintenanceFilteredRequest
    {
        /// <summary>
        /// Offset and limit are nullable; null leaves paging to the caller's defaults.
        /// </summary>
        public int? OffSet { get; set; } //Offset for pagination
        public int? Limit { get; set; } //Limit for the number of records to return
        public string? SearchTerm { get; set; } //Search term for filtering
        public string? Sort { get; set; } //Sorting criteria
        public DateTime? StartDate { get; set; } //Start date for filtering
        public DateTime? EndDate { get; set; } //End date for filtering
        public bool ShowOnlyPoorGrade { get; set; } //Indicates if only records with a poor grade should be shown
        /// <summary>
        /// The same type carries the request and its paged response with the total count.
        /// </summary>
        public long TotalRecords { get; set; } //Total number of records available
        public List<HeatExchangerEventDetails> Result { get; set; } //List of filtered heat exchanger event details
        public HeatExchangerInspectionAndMaintenanceFilteredRequest()
        {
            // Result starts empty so callers can add to it without a null check.
            Result = new List<HeatExchangerEventDetails>();
        }
    }
}
