/*
 * Holds app-wide constants: a date-time display format chosen from the current culture, database
 * file names and their full paths under the MAUI app data directory, a support mail address, a log
 * retention count, and fixed label strings for screens and actions. The format and the paths are
 * set by static field initializers, which run once when the class is first used, so a later
 * culture or directory change does not recompute them.
 */
using System;
namespace Bratero.Industrial.Mobile.Edata.Edata
{
	public static class EdataConstants
	{
		/// <summary>
		/// Lower-case culture names or language prefixes that get the year-first format; each entry
		/// matches a culture name exactly or as a prefix followed by a hyphen.
		/// </summary>
		static readonly string[] mCultureNameWithReverseDateTimeFormat = { "ko", "zh", "ja", "en-ca" };

		private static string GetLocalizedDateTimeFormat()
		{
            // Lower-casing is needed because the array entries are lower case; for example "en-CA"
            // becomes "en-ca" and then matches exactly.
            string mCurrentCulture = System.Globalization.CultureInfo.CurrentCulture.Name.ToLower();
			// The required hyphen limits prefix matches to whole subtags: "zh-Hant-TW" matches
			// "zh" and "ja-JP" matches "ja", but "en-US" matches nothing and "kok-IN" does not
			// match "ko". An empty culture name matches nothing and falls through to the default
			// format.
			bool isCulturePresentInArray = Array.Exists(mCultureNameWithReverseDateTimeFormat, element => element == mCurrentCulture || mCurrentCulture.StartsWith(element + "-"));
			if(isCulturePresentInArray)
			{
				// Year, month number and day first, then a 12-hour time with the AM/PM designator
				// from "tt".
				return "yyyy-MM-dd hh:mm tt"; //Time Format with AM and PM - https://stackoverflow.com/questions/15839354/adding-pm-am-tt-in-datetime
			}
			else
			{
				// Day, abbreviated month name and year; the month name and the AM/PM text come
				// from the culture in effect when a value is formatted.
				return "dd-MMM-yyyy hh:mm tt";
			}
		}
		
		/// <summary>
		/// Static initializers run in textual order, so the culture array above is already set when
		/// this call reads it; moving this field above that array would make Array.Exists receive
		/// null.
		/// </summary>
		public static string EDATA_UI_DATETIME_FORMAT = GetLocalizedDateTimeFormat();

		public static readonly string EDATA_OFFLINE_DB_NAME = "Edata.db3";
		public static readonly string EDATA_EVENTLOG_DB_NAME = "EdataLog.db3";
		public static readonly string EMAIL_ATTACHMENT_TO_ADDRESS = "support@vendor.example";
		/// <summary>
		/// A plain day count, kept as an int.
		/// </summary>
		public static readonly int DAYS_SYNC_LOG_TO_RETAIN = 3;

		/// <summary>
		/// Depends on the file-name fields above being initialized first, which holds because they
		/// are declared earlier in the class.
		/// </summary>
		public static string EDATA_OFFLINE_DB_PATH = System.IO.Path.Combine(Microsoft.Maui.Storage.FileSystem.Current.AppDataDirectory, EDATA_OFFLINE_DB_NAME);
		public static string EDATA_EVENTLOG_DB_PATH = System.IO.Path.Combine(Microsoft.Maui.Storage.FileSystem.Current.AppDataDirectory, EDATA_EVENTLOG_DB_NAME);

		/// <summary>
		/// Plain label strings; renaming the text changes what callers receive under the same field
		/// name.
		/// </summary>
		public static readonly string APPD_METRIC_LANDINGPAGE_SCREEN = "Landing screen";
		public static readonly string APPD_METRIC_USERVOICE_FEEDBACK_SCREEN = "Uservoice Feedback screen";
		public static readonly string APPD_METRIC_SITES_SCREEN = "Sites screen";
		public static readonly string APPD_METRIC_PENDINGACTIONS_SCREEN = "Pending Actions screen";
		public static readonly string APPD_METRIC_CONFIGURATIONS_SCREEN = "Configurations screen";
		public static readonly string APPD_METRIC_SAMPLESENTRY_SCREEN = "SamplesEntry screen";
		public static readonly string APPD_METRIC_CAMERA_SCREEN = "Camera screen";
		public static readonly string APPD_METRIC_IMAGECROP_SCREEN = "Image Crop screen";
        public static readonly string APPD_METRIC_MANUAL_CROP_INSTRUCTIONS_SCREEN = "Manual Crop Instructions screen";
        public static readonly string APPD_METRIC_PHOTO_PROCESS_SCREEN = "Photo Process screen";
        public static readonly string APPD_METRIC_PROCESSING_FAILURE_SCREEN = "Processing Failure screen";
		public static readonly string APPD_METRIC_STRIP_FAILURE_SCREEN = "Strip Failure screen";
		public static readonly string APPD_METRIC_CLEARING_PENDING_SUBMISSIONS = "Clearing Pending Submissions";

		public static readonly string APPD_METRIC_RELOAD = "Reload data";
		public static readonly string APPD_METRIC_SAVE = "Save data";
		public static readonly string APPD_METRIC_DATETIME_CHANGED = "Date time changed";
		public static readonly string APPD_METRIC_EDATA_LOGIN = "Login";
		public static readonly string APPD_METRIC_EDATA_LOGIN_SUCCESS = "Login Successful";
		public static readonly string APPD_METRIC_EDATA_LOGOUT = "User loggedout";
		public static readonly string APPD_METRIC_EDATA_GETUSER_SUCCESS = "GetUser Successful";
		public static readonly string APPD_METRIC_MANUAL_SITE_SYNC = "Manual Site Sync";
		public static readonly string APPD_METRIC_SITE_SELECTED = "Site Selection";
		public static readonly string APPD_METRIC_SUBCONFIGURATION_SELECTED = "Subconfiguration Selection";
		public static readonly string APPD_METRIC_RBI_MEASUREMENT_SELECTED = "RBI Measurement Selection";
		public static readonly string APPD_METRIC_PENDING_ACTION_SELECTED = "Pending action Selection";
        public static readonly string APPD_METRIC_CANCEL_ACTION_SELECTED = "Cancel action Selection";
		public static readonly string APPD_METRIC_CAMERA_RETAKE = "Camera Retake";
		public static readonly string APPD_METRIC_IMAGE_MANUAL_CROP = "Image manual crop";
		public static readonly string APPD_METRIC_RBI_CALCULATION_SUCCESS = "RBI calculation successful";
		public static readonly string APPD_METRIC_RBI_CALCULATION_FAILED = "RBI calculation failed";
		public static readonly string APPD_METRIC_EDATA_SITE_SEARCH = "Site Search";
		public static readonly string APPD_METRIC_EDATA_USER_DEVICE_THEME = "User Device Theme";

		// User voice Edata App Source URL
		public static readonly string USERVOICE_MDEAPP_SOURCE_URL = "https://feedback.example/forums/e-data/filters/my_feedback";
	}
}
