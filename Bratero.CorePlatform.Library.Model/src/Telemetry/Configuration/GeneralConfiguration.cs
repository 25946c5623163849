using Bratero.CorePlatform.Library.Model.TimeZoneMap;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    /// <summary>
    /// Holds several independent mapping tables per ConfigId; each list is null when absent from
    /// the document.
    /// </summary>
    public class GeneralConfigurations
    {
        public string Id { get; set; }

        public List<GeneralConfigMap> Configurations { get; set; }
    }

    public class GeneralConfigMap
    {
        public string ConfigId { get; set; }

        /// <summary>
        /// Transcendance mappings of answer text to value
        /// </summary>
        public List<TranscendanceMapping> Mappings { get; set; }

        /// <summary>
        /// Lower-case property names in LimsCouponCorrosionMapping bind to matching JSON keys;
        /// renaming them changes the binding.
        /// </summary>
        public List<LimsCouponCorrosionMapping> CouponCorrosionMappings { get; set; }

        /// <summary>
        /// Environment wise destination message mailId , password and its active status configurations.
        /// </summary>
        public List<MsgRouteMapping> MsgRoutingToIngestionEMails { get; set; }

        /// <summary>
        /// Unit of measurement mappings.
        /// </summary>
        public List<UnitOfMeasurementMappings> UnitOfMeasurementMappings { get; set; }

        /// <summary>
        /// Read together with EnableForAllDevices; the shown code does not define which wins when
        /// both are set.
        /// </summary>
        public List<string> DeviceIds { get; set; }

        public bool EnableForAllDevices { get; set; }

        /// <summary>
        /// Device gateway timezone and asset tank timezone mapping
        /// </summary>
        public List<GatewayTimeZoneMap> TimeZoneMapping { get; set; }

        /// <summary>
        /// mapping table between sold to ship to and time zone strings
        /// </summary>
        public List<SoldToShipToTimeZoneIdMapping> SoldToShipToTimeZoneIdMappings { get; set; }

        /// <summary>
        /// Lists of source-to-target Stui id pairs; duplicate source ids are not prevented here.
        /// </summary>
        public List<StuiMapping> StuiMappings { get; set; }

        public List<EdataMappings> EdataMappings { get; set; }

        public List<BucketMappings> BucketMappings { get; set; }
    }

    public class LimsCouponCorrosionMapping
    {
        /// <summary>
        /// Property names are lower case, so renaming them changes the JSON keys they bind to.
        /// </summary>
        public string couponMetallurgyName { get; set; }

        public string metallurgyName { get; set; }

        public int stuiId { get; set; }
    }
}
