namespace Bratero.CorePlatform.Library.Base.TimeSeries
{
	using System;
	using Newtonsoft.Json;

	/// <summary>
	/// One time-stamped reading: a number (null when there is none) or a text. Serialises like
	/// 022's Datum, with the short keys "id" and "val".
	/// </summary>
	public class TemporalDatum
	{
		[JsonProperty(PropertyName = "id")]
		public DateTime Identity { get; set; }

		[JsonProperty(PropertyName = "val")]
		public double? Value { get; set; }

		public string ValueText { get; set; }

		public TemporalDatum()
		{
		}

		public TemporalDatum(DateTime identity)
		{
			Identity = identity;
		}

		/// <summary>
		/// The float value is widened to double when stored.
		/// </summary>
		public TemporalDatum(DateTime identity, float value)
		{
			Identity = identity;
			Value = value;
		}

		public TemporalDatum(DateTime identity, double? value)
		{
			Identity = identity;
			Value = value;
		}
	}
}
