/*
 * Time-stamped sets of values built on TemporalData, plus a collection that pairs an array of
 * measurement instance ids with a list of such sets. Each set constructor only forwards the
 * timestamp and the values to the base, as float values, double values or a double array passed by
 * reference.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.TimeSeries;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;

namespace Bratero.CorePlatform.Library.Model.Telemetry.TimeSeries
{
    public class MeasurementValueSet : TemporalData
    {
        #region " Constructors "
        public MeasurementValueSet()
        {
        }

        public MeasurementValueSet(DateTime identity, IEnumerable<float?> values) : base(identity, values)
        {
        }

        public MeasurementValueSet(DateTime identity, IEnumerable<double?> values) : base(identity, values)
        {
        }

        public MeasurementValueSet(DateTime identity, ref double?[] values) : base(identity, ref values)
        {
        }
        #endregion
    }

    public class MeasurementValueSetCollection
    {
        #region " Public Properties "
        public long[] MeasurementInstanceIds { get; set; }
        public List<MeasurementValueSet> Values { get; set; }
        #endregion

        #region " Constructors "
        /// <summary>
        /// Values starts as an empty list so callers can add sets right away; the id array is
        /// stored as the same reference that was passed in.
        /// </summary>
        public MeasurementValueSetCollection(long[] measurementInstanceIds)
        {
            this.MeasurementInstanceIds = measurementInstanceIds;
            this.Values = new List<MeasurementValueSet>();
        }
        #endregion
    }
}
