/*
 * Plain description of one unit a measurement can be shown in, with its name, symbol, selection
 * and default flags, and an optional default subunit type.
 */
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Model.MeasurementInstances
{
    public class MeasurementUnit
    {
        public string UnitName { get; set; }

        public string Symbol { get; set; }

        public bool IsSelected { get; set; }

        public bool IsDefault { get; set; }

        public DefaultSubUnitType? DefaultSubUnitType { get; set; }
    }
}
