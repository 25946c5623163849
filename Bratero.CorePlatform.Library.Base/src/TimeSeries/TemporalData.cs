namespace Bratero.CorePlatform.Library.Base.TimeSeries
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Several readings that share one time stamp.
	/// </summary>
	public class TemporalData
	{
		public DateTime Identity { get; set; }

		public double?[] Values { get; set; }

		public TemporalData()
		{
		}

		/// <summary>
		/// Float values are widened to double when stored.
		/// </summary>
		public TemporalData(DateTime identity, IEnumerable<float?> values)
		{
			Identity = identity;
			Values = values?.Select(x => (double?)x).ToArray();
		}

		public TemporalData(DateTime identity, IEnumerable<double?> values)
		{
			Identity = identity;
			Values = values?.ToArray();
		}

		/// <summary>
		/// Takes the caller's array itself, without a copy.
		/// </summary>
		public TemporalData(DateTime identity, ref double?[] values)
		{
			Identity = identity;
			Values = values;
		}
	}
}
