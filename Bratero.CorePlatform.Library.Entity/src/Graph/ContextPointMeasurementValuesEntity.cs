/*
 * Describes one measurement attached to a context point: its id, StuiId, StuiTypeId, indicator
 * type, display unit and symbol, plus optional decimal places and incoming currency. The three
 * constructors are nested: each takes the previous one's arguments plus one more field. Any field
 * a constructor does not take stays null.
 */
#nullable enable
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class ContextPointMeasurementValuesEntity
    {
        /// <summary>
        /// Context Point measurement Id
        /// </summary>
        public long MeasurementId { get; set; }
        
        public int? StuiId { get; set; }
        public short? StuiTypeId { get; set; }
        /// <summary>
        /// Typed as the IndicatorType enum despite the Id suffix, so no cast is needed. The
        /// parameterless constructor leaves it at the enum's zero value.
        /// </summary>
        public IndicatorType IndicatorTypeId { get; set; }
        public string? DisplayUnit { get; set; }      
        public string? Symbol { get; set; }
        public int? DecimalPlaces { get; set; }
        public string? IncomingCurrency { get; set; }
        public ContextPointMeasurementValuesEntity()
        {
        }
        /// <summary>
        /// DecimalPlaces and IncomingCurrency stay null on this path.
        /// </summary>
        public ContextPointMeasurementValuesEntity(long measurementId, int? stuiId, short? stuiTypeId, IndicatorType indicatorTypeId, string? displayUnit, string? symbol)
        {
            MeasurementId = measurementId;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            IndicatorTypeId = indicatorTypeId;
            DisplayUnit = displayUnit;
            Symbol = symbol;
        }

        /// <summary>
        /// Adds DecimalPlaces; IncomingCurrency still stays null.
        /// </summary>
        public ContextPointMeasurementValuesEntity(long measurementId, int? stuiId, short? stuiTypeId, IndicatorType indicatorTypeId, string? displayUnit, string? symbol, int? decimalPlaces)
        {
            MeasurementId = measurementId;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            IndicatorTypeId = indicatorTypeId;
            DisplayUnit = displayUnit;
            Symbol = symbol;
            DecimalPlaces = decimalPlaces;
        }
        /// <summary>
        /// Only overload that sets IncomingCurrency.
        /// </summary>
        public ContextPointMeasurementValuesEntity(long measurementId, int? stuiId, short? stuiTypeId, IndicatorType indicatorTypeId, string? displayUnit, string? symbol, int? decimalPlaces, string? incomingCurrency)
        {
            MeasurementId = measurementId;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            IndicatorTypeId = indicatorTypeId;
            DisplayUnit = displayUnit;
            Symbol = symbol;
            DecimalPlaces = decimalPlaces;
            IncomingCurrency = incomingCurrency;    
        }
    }
}
