/*
 * Plain value struct carrying the current product, its dosage and both saturation ratios as text.
 */
namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// Stucture for struct
    /// </summary>
    public struct CurrentSeriesData
    {
        public string CurrentProduct { get; set; }
        public string CurrentDosage { get; set; }
        public string CalSaturationRatio { get; set; }
        public string GypSaturationRatio { get; set; }
    }
}
