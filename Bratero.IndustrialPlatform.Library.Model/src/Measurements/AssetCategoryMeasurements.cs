/*
 * Groups a list of measurement ids under one asset category, identified by its id and its name.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class AssetCategoryMeasurements
    {
        public long CategoryId { get; set; }
        public string CategoryName { get; set; }
        public List<long> MeasurementIds { get; set; }
    }
}
