/*
 * Pairs an identity with a numeric value, written to JSON as "id" and "val". The float constructor
 * widens the value to double.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Base
{
	using Newtonsoft.Json;

	public class Datum<TIdent>
	{
		[JsonProperty(PropertyName = "id")]
		public TIdent Identity { get; set; }

		[JsonProperty(PropertyName = "val")]
		public double Value { get; set; }

		public Datum()
		{
		}

		public Datum(TIdent identity, float value)
		{
			Identity = identity;
			Value = value;
		}

		public Datum(TIdent identity, double value)
		{
			Identity = identity;
			Value = value;
		}
	}
}
