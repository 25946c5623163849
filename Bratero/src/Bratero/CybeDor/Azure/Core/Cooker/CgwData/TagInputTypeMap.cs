/*
 * Pairs a tag string with an InputType, which JSON holds as the enum member's name rather than its
 * number.
 */
namespace Bratero.CybeDor.Azure.Core.Cooker.CgwData
{
	using Bratero.CybeDor.Azure.Core.Library.Base.Contextualization.Iot;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;

	public class TagInputTypeMap
	{
		public string Tag { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public InputType InputType { get; set; }
	}
}
