using System;
using System.Collections.Generic;
using Bratero.CybeDor.Azure.Core.Library.Base;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Reference
{
    /// <summary>
    /// Light summary of a design holding only its id, dates, import time and load range, used for
    /// listings.
    /// </summary>
    public class CpmtDesignLite : DocumentDbBase
    {
        /// <summary>
        /// StartDate property will have the date for the configuration is active.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// End date property will have the date for the configuration is deactive.
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets the Lastmodified date
        /// </summary>
        public DateTime LastImportdate { get; set; }

        public double? MinLoad { get; set; }
        public double? MaxLoad { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CpmtDesignLite"/> class.
        /// </summary>
        public CpmtDesignLite()
        {

        }

        /// <summary>
        /// Retrieves the all cpmt design lite.
        /// </summary>
        /// <returns>List{CpmtDesignLite}.</returns>
        /// <param name="cpmtDesignList">The cpmt design list.</param>
        public static List<CpmtDesignLite> GetAllCpmtDesignLite(List<CpmtDesign> cpmtDesignList)
        {
            // An empty input returns an empty list; a null input throws in the foreach.
            var cpmtDesignLiteList = new List<CpmtDesignLite>();
            CpmtDesignLite cpmtDesignLite = null;

            foreach (CpmtDesign cpmtDesign in cpmtDesignList)
            {
                cpmtDesignLite = new CpmtDesignLite(cpmtDesign.Id, cpmtDesign.StartDate, cpmtDesign.EndDate, cpmtDesign.LastImportdate, cpmtDesign.MinLoad, cpmtDesign.MaxLoad);
                cpmtDesignLiteList.Add(cpmtDesignLite);
            }

            return cpmtDesignLiteList;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CpmtDesignLite"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="lastImportdate">The last import date.</param>
        /// <param name="plantMin">The plant minimum.</param>
        /// <param name="plantMax">The plant maximum.</param>
        public CpmtDesignLite(string id, DateTime startDate, DateTime endDate, DateTime lastImportdate, double? plantMin, double? plantMax)
        {
            Id = id;
            StartDate = startDate;
            EndDate = endDate;
            MinLoad = plantMin;
            MaxLoad = plantMax;
            LastImportdate = lastImportdate;
        }
    }
}
