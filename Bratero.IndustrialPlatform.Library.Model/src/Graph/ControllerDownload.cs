using Bratero.CorePlatform.Library.Base.Users;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Request options for a controller data download. StartDate and EndDate are optional; when
    /// absent, callers derive the window from Duration in weeks.
    /// </summary>
    public class ControllerDownload
    {
        /// <summary>
        /// Site context point id.
        /// </summary>
        public long SiteCpId { get; set; }

        /// <summary>
        /// Data source Id
        /// </summary>
        public long DataSourceId { get; set; }

        /// <summary>
        /// Unit of Measure Type
        /// </summary>
        public UnitsOfMeasureType UnitOfMeasure { get; set; }

        /// <summary>
        /// True if all of the measurements are to be included, even if empty, otherwise only measurements with corresponding data is included in the result set..
        /// </summary>
        public bool IncludeMeasurementsHavingData { get; set; }

        /// <summary>
        /// Number of weeks Data Start to count backwards for.
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// Start Date; Optional user input, defaults to today's date and time minus Duration weeks...
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// End Date; Optional user input, defaults to today's date and time...
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// enum Added to determine what type of data to be displayed controllers screen
        /// </summary>
        public DataDownload DataDownloadType { get; set; }

        /// <summary>
        /// Bool Value Added to determine the standard values needed for Controllers with no data
        /// </summary>
        public bool Parameters24Hr { get; set; }
    }
}
