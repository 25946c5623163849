/*
 * Holds an aggregate for a measurement in a context over a time span, with the same fields as the
 * aggregated entity plus a ModifiedOn timestamp. The enum-typed constructor converts its enums to
 * int and delegates to the int-typed one, so all assignments happen in one place.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class AggregatingMeasurementEntity
	{
		public ContextUniverse ContextUniverse { get; set; }
		public long ContextId { get; set; }
		public MeasurementUniverse MeasurementUniverse { get; set; }
		public long MeasurementId { get; set; }
		public AggregationType AggregationType { get; set; }
		public DateTime AggregationStartAt { get; set; }
		public DateTime AggregationEndBefore { get; set; }
		public double Value { get; set; }
		public DateTime ModifiedOn { get; set; }

		public AggregatingMeasurementEntity()
		{
		}
		/// <summary>
		/// Passes default(DateTime), which is DateTime.MinValue, for ModifiedOn, so an entity built
		/// this way carries no real modification time until the property is set.
		/// </summary>
		public AggregatingMeasurementEntity(ContextUniverse contextUniverse, long contextId, MeasurementUniverse measurementUniverse,
			long measurementId, AggregationType aggregationType, DateTime aggregationStartAt, DateTime aggregationEndBefore,
			double value) 
			: this((int)contextUniverse, contextId, (int)measurementUniverse, measurementId, (int)aggregationType, aggregationStartAt, aggregationEndBefore, value, default(DateTime)) { }
		/// <summary>
		/// Casts the ints to the enums without checking that they name defined members; the start
		/// and end times are stored without checking their order.
		/// </summary>
		public AggregatingMeasurementEntity(int contextUniverse, long contextId, int measurementUniverse,
			long measurementId, int aggregationType, DateTime aggregationStartAt, DateTime aggregationEndBefore,
			double value, DateTime modifiedOn)
		{
			ContextUniverse = (ContextUniverse) contextUniverse;
			ContextId = contextId;
			MeasurementUniverse = (MeasurementUniverse) measurementUniverse;
			MeasurementId = measurementId;
			AggregationType = (AggregationType) aggregationType;
			AggregationStartAt = aggregationStartAt;
			AggregationEndBefore = aggregationEndBefore;
			Value = value;
			ModifiedOn = modifiedOn;
		}
	}
}
