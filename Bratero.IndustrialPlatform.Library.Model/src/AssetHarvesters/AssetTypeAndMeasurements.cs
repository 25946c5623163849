using Bratero.IndustrialPlatform.Library.Entity.Measurements;
using Bratero.IndustrialPlatform.Library.Model.Graph;
using Bratero.IndustrialPlatform.Library.Model.Measurements;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    /// <summary>
    /// Represents the asset type and measurements.
    /// </summary>
    public class AssetTypeAndMeasurements
    {
        /// <summary>
        /// Gets or sets the context point type and sub type maps.
        /// </summary>
        /// <value>
        /// The context point type and sub type maps.
        /// </value>
        public List<ContextPointTypeAndSubTypeMap> ContextPointTypeAndSubTypeMaps { get; set; }

        /// <summary>
        /// Gets or sets the measurements.
        /// </summary>
        /// <value>
        /// The measurements.
        /// </value>
        public List<MeasurementStuiTypeStui> MeasurementStuiTypeStuis{ get; set; }

         
        /// <summary>
        /// Initializes a new instance of the <see cref="AssetTypeAndMeasurements"/> class.
        /// </summary>
        public AssetTypeAndMeasurements()
        {

        }

         /// <summary>
        /// Initializes a new instance of the <see cref="AssetTypeAndMeasurements"/> class.
        /// </summary>
        /// <param name="contextPointTypeAndSubTypeMaps">The context point type and sub type maps.</param>
        /// <param name="measurementStuiTypeStuis">The measurements.</param>
        public AssetTypeAndMeasurements(IEnumerable<ContextPointTypeAndSubTypeMap> contextPointTypeAndSubTypeMaps, IEnumerable<MeasurementStuiTypeStui> measurementStuiTypeStuis)
        {
            // Throws ArgumentNullException on a null sequence, and ToList copies the items into a
            // new list, so a lazy query is evaluated once at this point.
            ContextPointTypeAndSubTypeMaps = contextPointTypeAndSubTypeMaps.ToList();

            // The measurement sequence follows the same rule: it must not be null, and it is
            // copied into a list here.
            MeasurementStuiTypeStuis = measurementStuiTypeStuis.ToList();
        }
    }
}
