/*
 * Compact Wsi limit holding a definition id, bounds, frequency and enabled flag; the constructor
 * copies exactly these five values from a WsiFEDLimit.
 */
namespace Bratero.CorePlatform.Library.Model.Limits
{
    public class WsiLimit
    {
        public WsiLimit()
        {
        }

        public WsiLimit(WsiFEDLimit x)
        {
            DefinitionId = x.DefinitionId;
            IsEnabled = x.IsEnabled;
            MeasurementFrequency = x.MeasurementFrequency;
            LowLimit = x.LowLimit;
            HighLimit = x.HighLimit;
        }

        /// <summary>
        /// DefinitionId has no initializer and starts null.
        /// </summary>
        public string DefinitionId { get; set; }
        public double? LowLimit { get; set; }
        public double? HighLimit { get; set; }
        public double? MeasurementFrequency { get; set; }
        public bool? IsEnabled { get; set; }
    }
}
