/*
 * Holds regional and display preferences for a controller as strings: country, timezone, unit of
 * measure, language, decimal, date and time formats, currency and a record number. All start null.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
	public class ControllerPreference
	{
		public string Country { get; set; }
		public string Timezone { get; set; }
		public string UOM { get; set; }
		public string Language { get; set; }
		public string DecimalFormat { get; set; }
		public string CurrencyCode { get; set; }
		public string DateFormat { get; set; }
		public string TimeFormat { get; set; }
		public string RecordNumber { get; set; }

    }
}
