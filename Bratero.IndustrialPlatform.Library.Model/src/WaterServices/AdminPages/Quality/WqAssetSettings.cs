/*
 * Holds an asset's system types and port details. Both start as empty instances, so a
 * parameterless object has no null members, but the two-argument constructor stores whatever it
 * receives, including null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqAssetSettings
    {
        public List<WqSystemType> SystemTypes { get; set; } = new List<WqSystemType>();
        public WqPort Port { get; set; } = new WqPort();

        public WqAssetSettings() { }

        public WqAssetSettings(List<WqSystemType> systemTypes, WqPort port)
        {
            SystemTypes = systemTypes;
            Port = port;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: the clone shares the same SystemTypes list and
        /// Port object, so changes to their contents show through both.
        /// </summary>
        public WqAssetSettings Clone()
        {
            return (WqAssetSettings)this.MemberwiseClone();
        }
    }
}
