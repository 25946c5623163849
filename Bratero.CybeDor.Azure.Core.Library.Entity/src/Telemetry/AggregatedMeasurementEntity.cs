/*
 * Holds one aggregated value for a measurement within a context, over the span from
 * AggregationStartAt to AggregationEndBefore, with the kind of aggregation recorded as an enum.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class AggregatedMeasurementEntity
	{
		public ContextUniverse ContextUniverse { get; set; }
		public long ContextId { get; set; }
		public MeasurementUniverse MeasurementUniverse { get; set; }
		public long MeasurementId { get; set; }
		public AggregationType AggregationType { get; set; }
		public DateTime AggregationStartAt { get; set; }
		public DateTime AggregationEndBefore { get; set; }
		public double Value { get; set; }
		public AggregatedMeasurementEntity()
		{
		}
		/// <summary>
		/// Takes the three enum-typed values as ints and casts each one without a range check, so
		/// an undefined number is kept as that number. It also does not check that the start is
		/// earlier than the end.
		/// </summary>
		public AggregatedMeasurementEntity(int contextUniverse, long contextId, int measurementUniverse,
			long measurementId, int aggregationType, DateTime aggregationStartAt, DateTime aggregationEndBefore,
			double value)
		{
			ContextUniverse = (ContextUniverse) contextUniverse;
			ContextId = contextId;
			MeasurementUniverse = (MeasurementUniverse) measurementUniverse;
			MeasurementId = measurementId;
			AggregationType = (AggregationType) aggregationType;
			AggregationStartAt = aggregationStartAt;
			AggregationEndBefore = aggregationEndBefore;
			Value = value;
		}
	}
}
