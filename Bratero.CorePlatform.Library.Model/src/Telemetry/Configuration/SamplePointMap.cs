namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    /// <summary>
    /// Configuration setting for sample point Type
    /// </summary>
    public class SamplePointConfigMap
    {
        /// <summary>
        /// Gets or sets the unique Id of the document
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Each entry ties a sample point id to an asset type and port type; duplicates are not
        /// rejected here.
        /// </summary>
        public List<SamplePointConfigList> Configurations { get; set; }
    }

    /// <summary>
    /// All ids are non-nullable ints, so fields missing from the document bind to 0.
    /// </summary>
    public class SamplePointConfigList
    {
        public int SamplePointId { get; set; }

        public int AssetTypeId { get; set; }

        public int PortTypeId { get; set; }
    }
}
