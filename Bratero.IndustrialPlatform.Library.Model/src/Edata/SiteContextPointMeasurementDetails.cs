namespace Bratero.IndustrialPlatform.Library.Model.Edata
{
    /// <summary>
    /// Gas an aggregate of Cassanadra table SiteContexPoints and CionsMeasurementInstances.
    /// </summary>
    public class SiteContextPointMeasurementDetails
    {
        /// <summary>
        /// Gets or sets the data source cp identifier for the Site Context Point.
        /// </summary>
        /// <value>
        /// The data source cp identifier.
        /// </value>
        public long DatasourceCpId { get; set; }

        /// <summary>
        /// Gets or sets the data source identifier for the Site Context Point.
        /// </summary>
        /// <value>
        /// The data source identifier.
        /// </value>
        public string DatasourceId { get; set; }

        /// <summary>
        /// Gets or sets the context point type identifier Site Context Point.
        /// </summary>
        /// <value>
        /// The context point type identifier.
        /// </value>
        public int ContextPointTypeId { get; set; }

        /// <summary>
        /// Gets or sets the context point sub type identifier Site Context Point.
        /// </summary>
        /// <value>
        /// The context point sub type identifier.
        /// </value>
        public int ContextPointSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the site cp identifier Site Context Point.
        /// </summary>
        /// <value>
        /// The site cp identifier.
        /// </value>
        public long SiteCpId { get; set; }

        /// <summary>
        /// Gets or sets the name of the site Site Context Point.
        /// </summary>
        /// <value>
        /// The name of the site.
        /// </value>
        public string SiteName { get; set; }

        /// <summary>
        /// Gets or sets the street Site Context Point.
        /// </summary>
        /// <value>
        /// The street.
        /// </value>
        public string Street { get; set; }

        /// <summary>
        /// Gets or sets the city Site Context Point.
        /// </summary>
        /// <value>
        /// The city.
        /// </value>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the measurement instance identifier for CionsMeasurementInstances.
        /// </summary>
        /// <value>
        /// The measurement instance identifier.
        /// </value>
        public long MeasurementInstanceId { get; set; }

        /// <summary>
        /// Gets or sets the measurement identifier for CionsMeasurementInstances.
        /// </summary>
        /// <value>
        /// The measurement identifier.
        /// </value>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the display name of the measurement for CionsMeasurementInstances.
        /// </summary>
        /// <value>
        /// The display name of the measurement.
        /// </value>
        public string MeasurementDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the measurement date form for CionsMeasurementInstances.
        /// </summary>
        /// <value>
        /// The measurement date.
        /// </value>
        public DateTime MeasurementDate { get; set; }

        /// <summary>
        /// Gets or sets the time the measurement was entered on for CionsMeasurementInstances.
        /// </summary>
        /// <value>
        /// The entered on.
        /// </value>
        public DateTime EnteredOn { get; set; }

        /// <summary>
        /// Gets or sets the value for the measurement for CionsMeasurementInstances.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public double? Value { get; set; }

        /// <summary>
        /// Gets or sets the email address of the user for CionsMeasurementInstances.
        /// </summary>
        /// <value>
        /// The user email address.
        /// </value>
        public string UserEmailAddress { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SiteContextPointMeasurementDetails"/> class.
        /// </summary>
        public SiteContextPointMeasurementDetails()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SiteContextPointMeasurementDetails"/> class.
        /// </summary>
        /// <param name="datasourceCpId">The datasource cp identifier.</param>
        /// <param name="datasourceId">The datasource identifier.</param>
        /// <param name="contextPointTypeId">The context point type identifier.</param>
        /// <param name="contextPointSubTypeId">The context point sub type identifier.</param>
        /// <param name="siteCpId">The site cp identifier.</param>
        /// <param name="siteName">Name of the site.</param>
        /// <param name="street">The street.</param>
        /// <param name="city">The city.</param>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementDisplayName">Display name of the measurement.</param>
        /// <param name="measurementDate">The measurement date.</param>
        /// <param name="enteredOn">The entered on.</param>
        public SiteContextPointMeasurementDetails(long datasourceCpId, string datasourceId, int contextPointTypeId, int contextPointSubTypeId, long siteCpId, string siteName, string street, string city, long measurementInstanceId, long measurementId, string measurementDisplayName, DateTime measurementDate, DateTime enteredOn)
        {
            // Value and UserEmailAddress are not parameters here, so Value stays null and the
            // email address stays null until they are set separately.
            DatasourceCpId = datasourceCpId;
            DatasourceId = datasourceId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            SiteCpId = siteCpId;
            SiteName = siteName;
            Street = street;
            City = city;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementId = measurementId;
            MeasurementDisplayName = measurementDisplayName;
            // Both dates are stored as given, with their DateTimeKind left unchanged.
            MeasurementDate = measurementDate;
            EnteredOn = enteredOn;
        }
    }
}
