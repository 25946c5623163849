namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding sample location details
    /// </summary>
    public class SampleLocationEntity
    {
        /// <summary>
        /// Gets or sets the sample location identifier.
        /// </summary>
        /// <value>
        /// The sample location identifier.
        /// </value>
        public int SampleLocationId { get; set; }

        /// <summary>
        /// Gets or sets the name of the sample location.
        /// </summary>
        /// <value>
        /// The name of the sample location.
        /// </value>
        public string SampleLocationName { get; set; }

        /// <summary>
        /// Gets or sets the facility identifier.
        /// </summary>
        /// <value>
        /// The facility identifier.
        /// </value>
        public int FacilityId { get; set; }

        /// <summary>
        /// Gets or sets the system identifier.
        /// </summary>
        /// <value>
        /// The system identifier.
        /// </value>
        public int? SystemId { get; set; }

        /// <summary>
        /// Gets or sets the type of the unit op.
        /// </summary>
        /// <value>
        /// The type of the unit op.
        /// </value>
        public int? UnitOpTypeId { get; set; }
        /// <summary>
        /// Gets or sets the type of the port.
        /// </summary>
        /// <value>
        /// The type of the port.
        /// </value>
        public int? PortTypeId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnabled { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="SampleLocationEntity"/> class.
        /// </summary>
        public SampleLocationEntity()
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SampleLocationEntity"/> class.
        /// </summary>
        /// <param name="sampleLocationId">The sample location unique identifier.</param>
        /// <param name="sampleLocationName">Name of the sample location.</param>
        /// <param name="facilityId">The facility unique identifier.</param>
        /// <param name="systemId">The system unique identifier.</param>
        /// <param name="unitOptId">The unit option unique identifier.</param>
        /// <param name="portTypeId">The port unique identifier.</param>
        public SampleLocationEntity(int sampleLocationId, string sampleLocationName, int facilityId, int? systemId, int? unitOptId, int? portTypeId)
        {
            // The unitOptId argument is stored as UnitOpTypeId.
            SampleLocationId = sampleLocationId;
            SampleLocationName = sampleLocationName;
            SystemId = systemId;
            FacilityId = facilityId;
            UnitOpTypeId = unitOptId;
            PortTypeId = portTypeId;
            // This overload always marks the location enabled.
            IsEnabled = true;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SampleLocationEntity"/> class.
        /// </summary>
        /// <param name="systemId">The system unique identifier.</param>
        /// <param name="sampleLocationName">Name of the sample location.</param>
        /// <param name="facilityId">The facility unique identifier.</param>
        public SampleLocationEntity(int systemId, string sampleLocationName, int facilityId)
        {
            // The systemId argument is a non-null int here, and SampleLocationId stays zero.
            SystemId = systemId;
            SampleLocationName = sampleLocationName;
            // IsEnabled is not set here and stays false, unlike the fuller overload.
            FacilityId = facilityId;
        }
    }
}
