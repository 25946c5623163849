/*
 * Model-layer subclass of ContextPointMeasurementValuesEntity that adds no members and passes its
 * constructor arguments unchanged to the entity.
 */
using Bratero.CorePlatform.Library.Entity.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class ContextPointMeasurementValue : ContextPointMeasurementValuesEntity
    {
        public ContextPointMeasurementValue()
        { }

        /// <summary>
        /// Arguments reach the base constructor in the same order, unchanged.
        /// </summary>
        public ContextPointMeasurementValue(long measurementId, int? stuiId, short? stuiTypeId, CorePlatform.Library.Base.Graph.IndicatorType indicatorTypeId, string displayUnit, string symbol, int? decimalPlaces, string incomingCurrency)
            : base(measurementId, stuiId, stuiTypeId, indicatorTypeId, displayUnit, symbol, decimalPlaces, incomingCurrency)
        { }
    }
}
