using Bratero.IndustrialPlatform.Library.Base.Edata;


namespace Bratero.IndustrialPlatform.Library.Model.Edata
{
    /// <summary>
    /// Image capture record; the required and nullable notes on members are not enforced by this
    /// type.
    /// </summary>
    public class RapidBioImage
    {
        public RapidBioImage()
        {

        }

        /// <summary>
        /// Not Required: Defaults to UtcDateTime
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Required: Where the measurement is taken
        /// </summary>
        public long SiteID { get; set; }

        /// <summary>
        /// Required:  ID of the user that captured the image
        /// </summary>
        public long UserID { get; set; }

        /// <summary>
        /// Required: Id of the measurement where it will be assigned
        /// </summary>
        public long MeasurementInstanceID { get; set; }

        /// <summary>
        /// Not Required: Email of User taking the image
        /// </summary>
        public string? EmailAddress { get; set; }

        /// <summary>
        /// Required: Unit of measure of RapidBio
        /// </summary>
        public string? UnitOfMeasure { get; set; }


        /// <summary>
        /// Required: used like a serial number
        /// </summary>
        public string? DeviceID { get; set; }


        /// <summary>
        /// Required:  Blob Image Target Type: [RapidBio, Bar, Combined]
        /// </summary>
        public RapidBioBlobImageType ImageType { get; set; }

        /// <summary>
        /// Nullable:  Requires Calibration Curve to see the results. Is checked at ImageReading. value between 0 and 1.
        /// </summary>
        public double? ReadingValue { get; set; }


        /// <summary>
        ///  Nullable: The AA, AB, and BA Ratio. Decimal value where 1 means low and greater than one means high values.  AA = ((A/B)I / (A/B)U)
        /// </summary>
        public double? AABRatio { get; set; }



        /// <summary>
        /// Required: Full path to the file on the Blob.
        /// </summary>
        public string? ImagePath { get; set; }

        /// <summary>
        /// NonRequired
        /// </summary>
        public bool? IsAutoCaptured { get; set; }

        /// <summary>
        /// Raw bytes held in memory alongside ImagePath; large images increase payload size when
        /// serialized.
        /// </summary>
        public byte[]? ImageBytes { get; set; }
    }
}
