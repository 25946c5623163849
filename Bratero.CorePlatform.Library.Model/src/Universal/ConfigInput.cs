/*
 * Defines one configured input, keyed by RId, ScId and Tag. Each instance gets its own ConfigItem
 * at construction and carries optional measurement, unit, currency, pump-rate and concentration
 * values.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class ConfigInput
    {
        public int RId { get; set; }
        public int ScId { get; set; }
        public string Tag { get; set; }
        public string ControlSingnal { get; set; }
        public ConfigItem ConfigItems { get; set; }
        public int? MeasureId { get; set; }
        public int? StuiId { get; set; }
        public int? StuiTypeId { get; set; }
        public string IncomingUnit { get; set; }
        public string IncomingCurrency { get; set; }
        public int? PumpRate { get; set; }
        public float? ProductConcentration { get; set; }
        public bool IsCalc { get; set; }
        public string MeasurementSource { get; set; }
        /// <summary>
        /// Defaults to true, so an input counts as scaled unless it is explicitly set to false.
        /// </summary>
        public bool IsScaled { get; set; } = true;

        public ConfigInput()
        {
            ConfigItems = new ConfigItem();
        }
    }
}
