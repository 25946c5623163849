namespace Bratero.IndustrialPlatform.Library.Model.Event
{
    /// <summary>
    /// Filter the details in ExchangerHealth page 
    /// </summary>
    public class FilterRequest
    {
        /// <summary>
        /// A null bound leaves that side of the date range open; both may be null.
        /// </summary>
        public DateTime? StartDate { get; set; }  // Start date for filtering

        public DateTime? EndDate { get; set; }    // End date for filtering

        public string? LoggedInUser { get; set; } // User performing the filter

        /// <summary>
        /// Null lists mean the filter is not applied for that field, as opposed to an empty list.
        /// </summary>
        public List<long>? CoolingTowerIds { get; set; } // IDs of cooling towers to include

        public List<long>? HeatExchangerIds { get; set; } // IDs of heat exchangers to include

        public List<string>? HeatExchangerTypes { get; set; } // Types of heat exchangers

        public List<string>? ExchangerMetallurgies { get; set; } // Metallurgies of heat exchangers
    }
}
