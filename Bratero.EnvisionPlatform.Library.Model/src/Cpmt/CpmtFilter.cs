using System;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.Cpmt
{
    /// <summary>
    /// Model for CpmtFilter
    /// </summary>
    public class CpmtFilter
    {
        /// <summary>
        /// contextId
        /// </summary>
        public int ContextId { get; set; }

        /// <summary>
        /// dateRange
        /// </summary>
        public List<DateTime> DateRange { get; set; }

        /// <summary>
        /// startDate
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// endDate
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// plantLoadMax
        /// </summary>
        public double? PlantLoadMax { get; set; }

        /// <summary>
        /// plantLoadMin
        /// </summary>
        public double? PlantLoadMin { get; set; }

        /// <summary>
        /// plantLoadAverage
        /// </summary>
        public double? PlantLoadAverage { get; set; }

        /// <summary>
        /// plantLoadDesign
        /// </summary>
        public double? PlantLoadDesign { get; set; }
        /// <summary>
        /// Default constructor
        /// </summary>
        public CpmtFilter()
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="contextId"></param>
        /// <param name="dateRange"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="plantLoadMax"></param>
        /// <param name="plantLoadMin"></param>
        /// <param name="plantLoadAverage"></param>
        /// <param name="plantLoadDesign"></param>
        public CpmtFilter(int contextId, List<DateTime> dateRange, DateTime startDate, DateTime endDate, double plantLoadMax, double plantLoadMin, double plantLoadAverage, double plantLoadDesign)
        {
            // The date range list and the start and end dates are stored independently. Nothing
            // here checks that they agree or that the start comes before the end.
            ContextId = contextId;
            DateRange = dateRange;
            StartDate = startDate;
            EndDate = endDate;
            // The constructor takes non-nullable loads, so values built through it are never null.
            // Only the default constructor leaves them null.
            PlantLoadMax = plantLoadMax;
            PlantLoadMin = plantLoadMin;
            PlantLoadAverage = plantLoadAverage;
            PlantLoadDesign = plantLoadDesign;
        }
    }
}
