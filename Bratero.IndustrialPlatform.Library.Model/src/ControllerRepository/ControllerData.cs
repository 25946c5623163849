/*
 * Summarises a controller and its site, with optional measurement and reading times. Four
 * constructors differ by whether they take a site name and a latest measurement date. A field a
 * constructor does not take stays null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ControllerRepository
{
    public class ControllerData
    {
        public string? ControllerType { get; set; }
        public Int64 ControllerCpId { get; set; }
        public string? ControllerName { get; set; }
        public string? SerialNo { get; set; }
        public Int64 SiteCpId { get; set; }
        public string? SiteName { get; set; }
        public DateTime? LatestMeasurementDate { get; set; }
        public DateTime? LastReadingReceivedOn { get; set; }

        public ControllerData() { }

        /// <summary>
        /// With one DateTime argument this overload is chosen, and the date goes to
        /// LastReadingReceivedOn. LatestMeasurementDate and SiteName stay null.
        /// </summary>
        public ControllerData(string controllerType, long controllerCpId, string controllerName, string serialNo, long siteCpId, DateTime lastReadingReceivedOn)
        {
            ControllerType = controllerType;
            ControllerCpId = controllerCpId;
            ControllerName = controllerName;
            SerialNo = serialNo;
            SiteCpId = siteCpId;
            LastReadingReceivedOn = lastReadingReceivedOn;
        }

        /// <summary>
        /// Adds the site name. LatestMeasurementDate stays null.
        /// </summary>
        public ControllerData(string controllerType, long controllerCpId, string controllerName, string serialNo, long siteCpId, string siteName, DateTime lastReadingReceivedOn)
        {
            ControllerType = controllerType;
            ControllerCpId = controllerCpId;
            ControllerName = controllerName;
            SerialNo = serialNo;
            SiteCpId = siteCpId;
            SiteName = siteName;
            LastReadingReceivedOn = lastReadingReceivedOn;
        }

        /// <summary>
        /// With two DateTimes the first is the latest measurement and the second the last reading.
        /// SiteName stays null.
        /// </summary>
        public ControllerData(string controllerType, long controllerCpId, string controllerName, string serialNo, long siteCpId, DateTime latestMeasurementDate, DateTime lastReadingReceivedOn)
        {
            ControllerType = controllerType;
            ControllerCpId = controllerCpId;
            ControllerName = controllerName;
            SerialNo = serialNo;
            SiteCpId = siteCpId;
            LatestMeasurementDate = latestMeasurementDate;
            LastReadingReceivedOn = lastReadingReceivedOn;
        }

        /// <summary>
        /// Sets every property.
        /// </summary>
        public ControllerData(string controllerType, long controllerCpId, string controllerName, string serialNo, long siteCpId, string siteName, DateTime latestMeasurementDate, DateTime lastReadingReceivedOn)
        {
            ControllerType = controllerType;
            ControllerCpId = controllerCpId;
            ControllerName = controllerName;
            SerialNo = serialNo;
            SiteCpId = siteCpId;
            SiteName = siteName;
            LatestMeasurementDate = latestMeasurementDate;
            LastReadingReceivedOn = lastReadingReceivedOn;
        }

    }
}
