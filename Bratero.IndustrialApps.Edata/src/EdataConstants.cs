/*
 * Holds app-wide constant values: local database file names and their full paths under the app
 * data directory, screen and action labels, a sync log retention count, and a date-time display
 * format chosen from the current culture. The static fields are initialized in declaration order
 * the first time the class is used. Any field read by a later initializer must therefore stay
 * declared above it.
 */
using System;
using System.IO;
using System.Globalization;
using Xamarin.Essentials;

namespace Bratero.IndustrialApps.Edata
{
    public static class EdataConstants
    {
        /// <summary>
        /// Matched by exact equality against the lowercased full culture name, so "ko" matches only
        /// a culture named exactly "ko", not "ko-KR". It must stay declared before
        /// EDATA_UI_DATETIME_FORMAT, whose initializer reads it. Declared after, it would still be
        /// null when read, and Array.Exists would throw.
        /// </summary>
        private static readonly string[] mCultureNameWithReverseDateTimeFormat = new string[]{ "ko", "zh", "ja", "en-ca" };
        public static readonly string EDATA_OFFLINE_DB_NAME = "Edata.db3";
        public static readonly string EDATA_EVENTLOG_DB_NAME = "EdataLog.db3";
        /// <summary>
        /// Computed once during type initialization from the culture current at that moment. As a
        /// settable field, it does not follow later culture changes unless it is reassigned.
        /// </summary>
        public static string EDATA_UI_DATETIME_FORMAT = GetLocalizedDateTimeFormat();
        /// <summary>
        /// Relies on EDATA_OFFLINE_DB_NAME already being set, which its earlier declaration
        /// guarantees. The same holds for the event log path below.
        /// </summary>
        public static string EDATA_OFFLINE_DB_PATH = Path.Combine(FileSystem.AppDataDirectory, EDATA_OFFLINE_DB_NAME);
        public static string EDATA_EVENTLOG_DB_PATH = Path.Combine(FileSystem.AppDataDirectory, EDATA_EVENTLOG_DB_NAME);
        public static readonly string EMAIL_ATTACHMENT_TO_ADDRESS = "support@company.example";
        public static readonly int DAYS_SYNC_LOG_TO_RETAIN = 3;

        #region Appd Evenys & Events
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
        #endregion

        public static readonly string USERVOICE_MDEAPP_SOURCE_URL = "https://feedback.example/forums/923587-e-data/filters/my_feedback";

        #region Private methods
        /// <summary>
        /// Returns a year-first pattern for the listed cultures and a day-first pattern with
        /// abbreviated month and two-digit year otherwise. Both patterns use a 12-hour clock with
        /// an AM/PM designator.
        /// </summary>
        private static string GetLocalizedDateTimeFormat()
        {
            // For example, "en-CA" becomes "en-ca" and matches, giving the year-first pattern.
            // "ja-JP" matches no entry and falls back to the day-first pattern.
            string mCurrentCulture = CultureInfo.CurrentCulture.Name.ToLower();

            bool isreverseCulture =  Array.Exists(mCultureNameWithReverseDateTimeFormat, element => element == mCurrentCulture);
            if(isreverseCulture)
                return "yyyy-MM-dd hh:mm tt";
            return "dd-MMM-yy hh:mm tt";
        }
        #endregion
    }
}
