/*
 * Groups measurement definitions under one category id and name.
 */
using Bratero.CorePlatform.Library.Model.Measurements;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class MeasurementsByCategory
    {
        /// <summary>
        /// This is the only constructor, so every instance is created with all three values.
        /// </summary>
        public MeasurementsByCategory(long categoryId, string categoryName, List<Measurement> measurements)
        {
            this.CategoryId = categoryId;
            this.CategoryName = categoryName;
            this.Measurements = measurements;
        }

        public long CategoryId { get; set; }
        public string CategoryName { get; set; }
        public List<Measurement> Measurements { get; set; }
    }
}
