/*
 * Carries one measure's time series for display: raw values, aggregated and daily totals, the
 * latest and current points, statistics, chart data, and axis and unit settings. Every member is a
 * settable property. The constructors decide how Values is created, and the widest one also fills
 * a fixed subset of the rest.
 */
using Bratero.CorePlatform.Library.Base.Chart;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.TimeSeries;
using Bratero.CorePlatform.Library.Model.Spc;
using System;
using System.Collections;
using System.Collections.Generic;


namespace Bratero.CorePlatform.Library.Model.MeasurementInstances
{
    public class TemporalNumericCollection
    {

        #region Properties

        public string MeasureName { get; set; }
        public long MeasureId { get; set; }

        public string VelrirelNumericsUnitOrSpecies { get; set; }

        public string UnitSymbol { get; set; }

        public ChartScaleType ChartScaleType { get; set; }

        public double? AxisLow { get; set; }

        public double? AxisHigh { get; set; }

        public double? AxisIncrement { get; set; }

        public long MappedToContextPointId { get; set; }

        public long ParameterInstanceId { get; set; }

        public string UnitLabel { get; set; }

        public UnitLabelPositionType UnitLabelPositionTypeId { get; set; }

        /// <summary>
        /// Separate from the enum above; setting one does not update the other, and the widest
        /// constructor fills only the enum.
        /// </summary>
        public string UnitLabelPositionType { get; set; }

        public TemporalDatum LatestValue { get; set; }

        public Statistic Statistic { get; set; }

        public List<MeasurementUnit> AvailableMeasurementUnits { get; set; }

        public List<TemporalDatum> AggregatedRawData { get; set; }
        public MrChartData<DateTime> MrChartData { get; set; }
        public ProcessCapabilityData<DateTime> ProcChartData { get; set; }

        /// <summary>
        /// Indicates the possible options when measurement instances mapped to two properties (Numeric and Text) at Instance Level Only
        /// </summary>
        public List<string> MeasurementOptions { get; set; }

        public List<TemporalDatum> Values { get; set; }

        public TimeSpan TimeTaken { get; set; }

        public double? AverageFlowRate { get; set; }

        public double? TotalVolume { get; set; }

        public List<TemporalDatum> DailyTotalVolume { get; set; }

        public TemporalDatum CurrentValue { get; set; }

        /// <summary>
        /// Returns data according to watson web charts
        /// </summary>
        public ArrayList HighChartValues { get; set; }
        /// <summary>
        /// ArrayList holds plain objects, so readers must cast each entry.
        /// </summary>
        public ArrayList HighChartAggegatedData { get; set; }

        #endregion

        #region Constructors

        public TemporalNumericCollection()
        {
            // Starts with an empty list, so values can be added at once.
            Values = new List<TemporalDatum>();
        }

        public TemporalNumericCollection(int capacity)
        {
            // Presizes the list; a negative capacity makes List throw ArgumentOutOfRangeException.
            Values = new List<TemporalDatum>(capacity);
        }

        public TemporalNumericCollection(IEnumerable<TemporalDatum> values)
        {
            // Copies the sequence into a new list, so later changes to the source do not show
            // here; a null sequence makes List throw ArgumentNullException.
            Values = new List<TemporalDatum>(values);
        }

        /// <summary>
        /// Leaves UnitSymbol, ChartScaleType, the axis values, the position string, the flow and
        /// volume figures, TimeTaken, CurrentValue and both ArrayLists at their defaults.
        /// </summary>
        public TemporalNumericCollection(string measureName, long measureId, string velrirelNumericsUnitOrSpecies, long mappedToContextPointId,
            long parameterInstanceId, string unitLabel, UnitLabelPositionType unitLabelPositionTypeId, TemporalDatum latestValue, Statistic statistic,
            List<MeasurementUnit> availableMeasurementUnits, MrChartData<DateTime> mrChartData, ProcessCapabilityData<DateTime> procChartData,
            List<string> measurementOptions, List<TemporalDatum> values)
        {
            MeasureName = measureName;
            MeasureId = measureId;
            VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
            MappedToContextPointId = mappedToContextPointId;
            ParameterInstanceId = parameterInstanceId;
            UnitLabel = unitLabel;
            UnitLabelPositionTypeId = unitLabelPositionTypeId;
            LatestValue = latestValue;
            Statistic = statistic;
            AvailableMeasurementUnits = availableMeasurementUnits;
            MrChartData = mrChartData;
            ProcChartData = procChartData;
            MeasurementOptions = measurementOptions;
            // Stores the caller's list itself, unlike the sequence constructor, so changes made
            // through either reference are visible to both, and a null argument leaves Values
            // null.
            Values = values;
        }
        #endregion
    }
}
