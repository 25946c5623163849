/*
 * Defines one configured output or virtual point, keyed by RId, ScId and Tag. Each instance gets
 * its own ConfigItem at construction.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class ConfigOutput
    {
        public int RId { get; set; }
        public int ScId { get; set; }
        public string Tag { get; set; }
        public ConfigItem ConfigItems { get; set; }
        public int? MeasureId { get; set; }
        public bool IsCalc { get; set; }

        public ConfigOutput()
        {
            ConfigItems = new ConfigItem();
        }
    }
}
